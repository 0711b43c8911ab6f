/*
 * Runs the setup and maintenance page: it edits database and lock settings in Web.config, applies
 * SQL scripts from ~/DBupdate to the main database and to each yearly database, activates or
 * deactivates the license lock, and edits page access rights in a grid. Page_Load sends the user
 * away unless the personnel number is "000" or the database cannot be reached. Button handlers
 * work through the Dongle kept in Application["Dongle"], while the public *FromApi methods and
 * AutoUpdate, changeDb, changeYearDb and ChangeTable repeat the same flows without UI messages,
 * building a temporary ApplicationLockManager from appSettings. initVars must run before any
 * script is applied, because it fills the database name and personnel number length used for
 * substitution. Lock activation and deactivation are two-step flows that pass the lock adaptor
 * between postbacks through Session.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using Briraria.LockAdaptor;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Telerik.Web.UI;
using ApplicationLockManager=Briraria.WebKart.Domain.LockControl.ApplicationLockManager;
using System.Data;
using WebKart.Properties;

namespace WebKart
{
    public partial class Config : BasePage
    {
        /// <summary>
        /// Each member names a script: UpdateSQL formats the member name into
        /// ~/DBupdate/{name}.sql, so renaming a member changes which file is loaded.
        /// </summary>
        private enum files : byte
        {
            pageAccess,
            adminPermission,
            alterPerson,
            alterRepGen_Report,
            AlterWinkart,
            askAbsence,
            askMission,
            ClockDmp,
            CreateMorTypeApprove,
            CreateMamTypeApprove,
            dedicatePassword,
            brirariaPermission,
            getPeriod,
            IOInfo,
            message,
            missionHour,
            pageLog,
            Pattern,
            PatternDetail,
            RepGenAdminAccess,
            RepGenPersonelAccess,
            System,
            webClockDmp,
            webExtraWorkREquest,
            webKartSetting,
            webSection,
            webSectionDetail,
            PasswordStorage,
            ReportPermission,
            WebSelectedPerson,
            WebSpecificExtraWork,
            Person,
        }
        /// <summary>
        /// Takes the posted "encryptedPass" field as UTF-16 bytes and keeps only the even-indexed
        /// (low) bytes, then decodes them as code page 1256. For example, "ab" gives bytes 61 00 62
        /// 00, keeps 61 62, and yields "ab" again.
        /// </summary>
        private string Password
        {
            get { return Encoding.GetEncoding(1256).GetString(Encoding.Unicode.GetBytes(Request.Form["encryptedPass"]).Where((t, i) => i % 2 == 0).ToArray()); }
        }
        /// <summary>
        /// Reads the posted "saveConfig" flag. A missing or unparsable value counts as false, so a
        /// postback saves settings only when the flag is exactly a valid true value.
        /// </summary>
        private bool SaveConfig
        {
            get 
            {
                bool rs;
                if (bool.TryParse(Context.Request.Form["saveConfig"], out rs))
                    return rs;
                return false;
            }

        }
        /// <summary>
        /// Set from Application["Dongle"] by the lock handlers before they use it.
        /// </summary>
        private Dongle _dongle;
        /// <summary>
        /// Filled by initVars and substituted into every SQL script by UpdateSQL; it stays null
        /// until initVars has run in the same request.
        /// </summary>
        string pernoLenght;
        string dBName;
        /// <summary>
        /// Receives the out value of every VerifyAndGetLockData, ActiveLicense and DeactiveLicense
        /// call, so each of those calls replaces what an earlier call left here.
        /// </summary>
        Briraria.LockAdaptor.LockAdaptor lockAdaptor;
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // The ASP.NET theme can only be assigned during PreInit, which is why it is set here
            // and not in Page_Load.
            Page.Theme = "admin";
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The non-short-circuit & evaluates both sides. The redirect happens only when the
            // database is reachable and the user is not "000", so while the connection test fails
            // the page stays open.
            var canConnect = BrirariaDbConnection.BrirariaTestConnection();
            if (PersonnelNo != "000" & canConnect) Response.Redirect("~");
            // SetPromptFail and SetPromptSuccess append to this text, so it is cleared at the
            // start of every request to keep messages from piling up.
            tipPrompt.Text = string.Empty;
            tipPrompt.ToolTip = string.Empty;
            tipPrompt.VisibleOnPageLoad = false;
            btnExit.Visible = canConnect;
            // Other postbacks are handled by control events; this branch only saves when the
            // form's save flag is set.
            if (IsPostBack)
            {
                if (SaveConfig)
                {
                    UpdateConfig();
                }
            }
            else
            {
                // On first load, the DB settings tab is shown, and the lock and DB-update subtabs
                // are disabled while there is no connection.
                selectConfigTab();
                ((RadTab) radTabs.Tabs.FindTabByValue("Config").Tabs.FindTabByValue("LockConfig")).Enabled = canConnect;
                ((RadTab) radTabs.Tabs.FindTabByValue("Update").Tabs.FindTabByValue("DBUpdate")).Enabled = canConnect;
                // Activation and deactivation tabs are enabled according to the current lock
                // state, independent of the connection.
                updateLockTabs(canConnect);
            }

        }
        /// <summary>
        /// Same tab, subtab and page-view selection as the "Config" case in tabsClick. It is also
        /// used to return to settings after a failed lock check.
        /// </summary>
        private void selectConfigTab()
        {
            radTabs.Tabs.FindTabByValue("Config").Selected = true;
            radTabs.Tabs.FindTabByValue("Config").Tabs.FindTabByValue("DBConfig").Selected = true;
            radMultiPage.FindPageViewByID("pvDBConfig").Selected = true;
            loadConfig();
        }
        /// <summary>
        /// Messages are appended as HTML fragments, each starting with a line break. The prompt is
        /// inserted as is, so callers pass markup-ready text.
        /// </summary>
        private void SetPromptFail(string prompt)
        {
            tipPrompt.Text += string.Format("<br/><font color='red'>{0}</font>", prompt);
            tipPrompt.VisibleOnPageLoad = true;
        }
        private void SetPromptSuccess(string prompt)
        {
            tipPrompt.Text += string.Format("<br/><font color='green'>{0}</font>", prompt);
            tipPrompt.VisibleOnPageLoad = true;
        }
        protected void radTabs_TabClick(object sender, RadTabStripEventArgs e)
        {
            tabsClick(e.Tab);
        }
        protected void btnExit_Click(object sender, EventArgs e)
        {
            SignOut();
        }
        /// <summary>
        /// Top-level values also select their first subtab and page view. Subtab values only load
        /// their data, and any value not listed here does nothing.
        /// </summary>
        private void tabsClick(RadTab tab)
        {
            switch (tab.Value)
            {
                case "Config":
                    radTabs.Tabs.FindTabByValue("Config").Selected = true;
                    radTabs.Tabs.FindTabByValue("Config").Tabs.FindTabByValue("DBConfig").Selected = true;
                    radMultiPage.FindPageViewByID("pvDBConfig").Selected = true;
                    loadConfig();
                    break;
                case "Update":
                    radTabs.Tabs.FindTabByValue("Update").Selected = true;
                    radTabs.Tabs.FindTabByValue("Update").Tabs.FindTabByValue("DBUpdate").Selected = true;
                    radMultiPage.FindPageViewByID("pvDBUpdate").Selected = true;
                    loadYears();
                    break;
                case "DBConfig":
                    loadConfig();
                    break;
                case "DBUpdate":
                    loadYears();
                    break;
                case "LockConfig":
                    loadConfig();
                    break;
                case "LockActivation":
                    loadLockActivation();
                    break;
                case "LockDeactivation":
                    loadLockDeactivation();
                    break;
                case "PageAccess":
                    grdPages.Visible = true;
                    grdPages.Rebind();
                    break;
            }
        }
        /// <summary>
        /// The Update tab stays usable if any of its subtabs could work: when there is a
        /// connection, or when the lock can be activated or deactivated.
        /// </summary>
        private void updateLockTabs(bool canConnect)
        {
            var canActive = canActiveLock();
            var canDeactive = canDeactiveLock();
            ((RadTab)radTabs.Tabs.FindTabByValue("Update").Tabs.FindTabByValue("LockActivation")).Enabled = canActive;
            ((RadTab)radTabs.Tabs.FindTabByValue("Update").Tabs.FindTabByValue("LockDeactivation")).Enabled = canDeactive;
            ((RadTab)radTabs.Tabs.FindTabByValue("Update")).Enabled = canConnect | canActive | canDeactive;
        }
        /// <summary>
        /// Treats remote file created, license expiry, connection failure and a weekly normal
        /// license as activatable, as well as a successful check on a BASIC version. Every other
        /// result gives false. The check overwrites the lockAdaptor field.
        /// </summary>
        private bool canActiveLock()
        {
            var result = ((Dongle)Application["Dongle"]).VerifyAndGetLockData(out lockAdaptor);
            switch (result)
            {

                case DongleErrorType.REMOTE_FILE_CREATED:
                case DongleErrorType.LICENSE_EXPIRE:
                case DongleErrorType.CONNECTION_FAILED:
                case DongleErrorType.WEEKLY_NORMAL_LICENSE:
                    return true;
                // The && short-circuits, so lockAdaptor.VersionType is read only after a SUCCESS
                // result.
                default: return result == DongleErrorType.SUCCESS && lockAdaptor.VersionType == VersionType.BASIC;
            }
        }

        /// <summary>
        /// Same decision as canActiveLock, but made against a new ApplicationLockManager built from
        /// the decoded lockServerName and lockServerPort settings, not the application-wide Dongle.
        /// </summary>
        public bool canActiveLockFromApi()
        {
            string serverNameEnc = ConfigurationManager.AppSettings["lockServerName"];
            string serverPortEnc = ConfigurationManager.AppSettings["lockServerPort"];

            var serverName = BrirariaUtility.DecodeContent(serverNameEnc);
            var serverPort = BrirariaUtility.DecodeContent(serverPortEnc);

            // Empty decoded values fall back to the local host and port 17590. A non-empty port
            // that is not numeric makes int.Parse throw.
            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            var lockManager_temp = new ApplicationLockManager(serverName, int.Parse(serverPort), true);

            var dongle = lockManager_temp._dongle;

            var result = dongle.VerifyAndGetLockData(out lockAdaptor);
            switch (result)
            {

                case DongleErrorType.REMOTE_FILE_CREATED:
                case DongleErrorType.LICENSE_EXPIRE:
                case DongleErrorType.CONNECTION_FAILED:
                case DongleErrorType.WEEKLY_NORMAL_LICENSE:
                    return true;
                default: return result == DongleErrorType.SUCCESS && lockAdaptor.VersionType == VersionType.BASIC;
            }
        }
        /// <summary>
        /// Depends only on the adaptor that VerifyAndGetLockData returns: true only when it is
        /// non-null and its version is ACTIVE, whatever error code comes back.
        /// </summary>
        public bool IsLockActive()
        {
            string serverNameEnc = ConfigurationManager.AppSettings["lockServerName"];
            string serverPortEnc = ConfigurationManager.AppSettings["lockServerPort"];

            var serverName = BrirariaUtility.DecodeContent(serverNameEnc);
            var serverPort = BrirariaUtility.DecodeContent(serverPortEnc);

            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            var lockManager_temp = new ApplicationLockManager(serverName, int.Parse(serverPort), true);

            var dongle = lockManager_temp._dongle;

            dongle.VerifyAndGetLockData(out lockAdaptor);
            if (lockAdaptor != null && lockAdaptor.VersionType == VersionType.ACTIVE) return true;
            return false;
        }
        /// <summary>
        /// Deactivation is offered only when the lock check succeeds or reports LICENSE_INVALID.
        /// </summary>
        private bool canDeactiveLock()
        {
            var result = ((Dongle)Application["Dongle"]).VerifyAndGetLockData(out lockAdaptor);
            return result == DongleErrorType.SUCCESS || result == DongleErrorType.LICENSE_INVALID;
        }
        /// <summary>
        /// Same rule as canDeactiveLock, made against a temporary lock manager built from
        /// appSettings.
        /// </summary>
        public bool canDeactiveLockFromApi()
        {
            string serverNameEnc = ConfigurationManager.AppSettings["lockServerName"];
            string serverPortEnc = ConfigurationManager.AppSettings["lockServerPort"];

            var serverName = BrirariaUtility.DecodeContent(serverNameEnc);
            var serverPort = BrirariaUtility.DecodeContent(serverPortEnc);

            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            var lockManager_temp = new ApplicationLockManager(serverName, int.Parse(serverPort), true);

            var dongle = lockManager_temp._dongle;

            var result = dongle.VerifyAndGetLockData(out lockAdaptor);
            return result == DongleErrorType.SUCCESS || result == DongleErrorType.LICENSE_INVALID;
        }
        /// <summary>
        /// Fills the form from the settings in Web.config, including the stored passwords, so
        /// UpdateConfig can compare blank inputs with them.
        /// </summary>
        private void loadConfig()
        {
            var config = BrirariaDbConnection.loadConfig(Server.MapPath(@"~/Web.config"));
            txtServerName.Text = config.ServerName;
            txtDBName.Text = config.DBName;
            txtDBUserName.Text = config.DBUserName;
            txtDBPassWord.Text = config.DBPassWord;
            txtWinPrsDBName.Text = config.WinPrsDBName;
            txtWinPrsUserName.Text = config.WinPrsUserName;
            txtWinPrsPassword.Text = config.WinPrsPassword;
            txtLockServer.Text = config.LockServer;
            txtLockPort.Text = config.LockPort;
        }
        /// <summary>
        /// Runs in order: fill passwords that are null, then update passwords, then encrypt the
        /// admin password. ChangeDB calls it after the schema scripts.
        /// </summary>
        public void UpdatePassword()
        {
            Personels.UpdateNullPassword();
            Personels.UpdatePassword();
            WebSetting.EncryptAdminPassword();
        }
        private void DeletePermissionForManagementWithMultiSectionInHierarchy()
        {
            // Reports the outcome of the hierarchy permission cleanup as a success or failure
            // prompt.
            if (DataBase.DeletePermissionForManagementWithMultiSectionInHierarchy()) SetPromptSuccess("جدول WebSectionDetail با موفقیت  به روز رسانی شد. "); else SetPromptFail(string.Format("خطا در بروز رسانی جدول WebSectionDetail"));
        }
        /// <summary>
        /// Writes the form back to Web.config. A blank WinPrs password keeps the stored one, and
        /// the DB password textbox is used only when the DBConfig subtab is selected; otherwise the
        /// stored DB password is kept.
        /// </summary>
        private void UpdateConfig()
        {
            var rs = string.Empty;
            var config = BrirariaDbConnection.loadConfig(Server.MapPath(@"~/Web.config"));
            var winPrspass = string.IsNullOrEmpty(txtWinPrsPassword.Text.Trim()) ? config.WinPrsPassword : txtWinPrsPassword.Text;
            bool saved = BrirariaDbConnection.saveConfig(Server.MapPath(@"~/Web.config"), HttpContext.Current,
                                        txtServerName.Text, txtDBName.Text, txtDBUserName.Text, 
                                        radTabs.Tabs.FindTabByValue("Config").Tabs.FindTabByValue("DBConfig").Selected ? txtDBPassWord.Text : config.DBPassWord,
                                        txtWinPrsDBName.Text, txtWinPrsUserName.Text, winPrspass,
                                        txtLockServer.Text, txtLockPort.Text, Password, out rs);
            // On success the redirect ends the response at once. On failure a message is shown
            // only if saveConfig returned text in rs.
            if (saved)
            {
                Response.Redirect("~", true);
            }
            else if (rs != string.Empty)
            {
                SetPromptFail(rs);
            }

        }
        private void loadYears()
        {
            // An "all years" entry is inserted at index 0 and has no numeric value. ChangeYearDB
            // relies on that to tell it apart from real years.
            var dateList = BrirariaUtility.BrirariaYears();
            dateList.Insert(0, "کلیه سالها");
            cmbYears.DataSource = dateList;
            cmbYears.DataBind();
            // The default selection is element 4 of TodayDate's result as text. If no item matches
            // it, the selection stays on the first item.
            cmbYears.SelectedValue = BrirariaUtility.TodayDate()[4].ToString();
        }
        /// <summary>
        /// Index 0 is the all-years entry, so ChangeYearDB updates every numeric year.
        /// ChangeTable() here resolves to the public parameterless overload, which runs with
        /// fromApi true and so adds no table prompts.
        /// </summary>
        protected void btnAutoUpdate_Click(object sender, EventArgs e)
        {
            cmbYears.SelectedIndex = 0;
            initVars();
            ChangeDB(false);
            ChangeYearDB(false);
            ChangeTable();
        }
        /// <summary>
        /// Non-UI version of the full update: every step runs with fromApi true, and years come
        /// from BrirariaYears instead of the combo box.
        /// </summary>
        public void AutoUpdate()
        {
            initVars();
            ChangeDB(true);
            ChangeYearDB(true);
            ChangeTable(true);
        }
        protected void btnChangeDB_Click(object sender, EventArgs e)
        {
            initVars();
            ChangeDB(false);
        }
        /// <summary>
        /// Public entry for the main-database scripts without UI messages.
        /// </summary>
        public void changeDb()
        {
            initVars();
            ChangeDB(true);
        }
        protected void btnChangeYearDB_Click(object sender, EventArgs e)
        {
            initVars();
            ChangeYearDB(false);
        }
        /// <summary>
        /// Public entry for the yearly scripts over every year from BrirariaYears.
        /// </summary>
        public void changeYearDb()
        {
            initVars();
            ChangeYearDB(true);
        }
        protected void btnChangeTable_Click(object sender, EventArgs e)
        {
            initVars();
            ChangeTable();
        }
        /// <summary>
        /// C# prefers this overload over ChangeTable(bool) with its default value when called with
        /// no arguments. It refreshes initVars and then runs the table updates silently.
        /// </summary>
        public void ChangeTable()
        {
            initVars();
            ChangeTable(true);
        }
        /// <summary>
        /// Failures are caught. With fromApi true both the success and the failure message are
        /// suppressed, so API callers get no sign of the outcome.
        /// </summary>
        private void UpdateAdminPermission(bool fromApi = false)
        {
            try
            {
                DataBase.UpdateAdminPermission();

                if (!fromApi)
                    SetPromptSuccess("جدول AdminPermission با موفقیت  به روز رسانی شد. ");
            }
            catch (Exception ex)
            {
                if (!fromApi)
                    SetPromptFail(string.Format("خطا در بروز رسانی جدول AdminPermission: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Same catch-and-report pattern as UpdateAdminPermission, applied to the vacation limit
        /// update.
        /// </summary>
        private void UpdateMaxVacation(bool fromApi = false)
        {
            try
            {
                DataBase.UpdateMaxVacation();
                
                if (!fromApi)
                    SetPromptSuccess("جدول WebKartSetting با موفقیت  به روز رسانی شد. ");
            }
            catch (Exception ex)
            {
                if (!fromApi)
                    SetPromptFail(string.Format("خطا در بروز رسانی جدول WebKartSetting: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Same catch-and-report pattern, applied to the permission table update.
        /// </summary>
        private void UpdateBrirariaPermission(bool fromApi = false)
        {
            try
            {
                DataBase.UpdateBrirariaPermission();

                if (!fromApi)
                    SetPromptSuccess("جدول brirariaPermission با موفقیت  به روز رسانی شد. ");
            }
            catch (Exception ex)
            {
                if (!fromApi)
                    SetPromptFail(string.Format("خطا در بروز رسانی جدول brirariaPermission: {0}", ex.Message));
            }
        }
        /// <summary>
        /// The select runs outside the try, so a failure while reading the person table reaches the
        /// caller instead of becoming a prompt.
        /// </summary>
        private void UpdatePerson(bool fromApi = false)
        {
            DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(string.Format("select perno,pwdp from {0}..person", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname));
            try
            {
                for (var i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Rows that already have a pwdp value are skipped, so running this again
                    // changes only rows that are still empty.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i]["pwdp"].ToString())) continue;
                    var perno = ds.Tables[0].Rows[i]["perno"].ToString();
                    // The password is set to the trimmed personnel number, and single quotes are
                    // doubled in both values. For example, perno "12 " gives pwdp '12' where
                    // perno='12 '.
                    var command = string.Format("update {0}..person set pwdp = '{1}' where perno='{2}'",
                        BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, perno.Trim().Replace("'", "''"), perno.Replace("'", "''"));
                    BrirariaDbConnection.BrirariaExecuteNonQuery(command);
                }
                if (!fromApi)
                    SetPromptSuccess("جدول person با موفقیت  به روز رسانی شد. ");
            }
            catch (Exception ex)
            {
                if (!fromApi)
                    SetPromptFail(string.Format("خطا در بروز رسانی جدول person: {0}", ex.Message));
            }
        }
        private void initVars()
        {
            pernoLenght=DataBase.PernoLenghtInWinkart();
            dBName=BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        }
        /// <summary>
        /// UpdateSQL catches its own errors, so one failed script does not stop later ones. This
        /// try only covers the 10P conversion, the password update and the automatic update that
        /// follow the script list.
        /// </summary>
        private void ChangeDB(bool fromApi = false)
        {
            try
            {
                UpdateSQL(files.pageAccess, fromApi);
                UpdateSQL(files.alterPerson, fromApi);
                UpdateSQL(files.webKartSetting, fromApi);
                UpdateSQL(files.getPeriod, fromApi);
                UpdateSQL(files.brirariaPermission, fromApi);
                UpdateSQL(files.adminPermission, fromApi);
                UpdateSQL(files.webSection, fromApi);
                UpdateSQL(files.System, fromApi);
                UpdateSQL(files.CreateMorTypeApprove, fromApi);
                UpdateSQL(files.CreateMamTypeApprove, fromApi);
                UpdateSQL(files.webClockDmp, fromApi);
                UpdateSQL(files.webSectionDetail, fromApi);
                UpdateSQL(files.message, fromApi);
                UpdateSQL(files.Pattern, fromApi);
                UpdateSQL(files.PatternDetail, fromApi);
                UpdateSQL(files.PasswordStorage, fromApi);
                UpdateSQL(files.ReportPermission, fromApi);
                UpdateSQL(files.WebSelectedPerson, fromApi);
                UpdateSQL(files.Person, fromApi);
                UpdateSQL(files.ClockDmp, fromApi);

                DataBase.ChangeDBto10P();
                UpdatePassword();

                brirariaWinkartClass.DatabaseAutomaticUpdate.BeginUpdate(true);
            }
            catch (Exception ex)
            {
                if (!fromApi)
                    SetPromptFail(string.Format("خطا در بروز رسانی پایگاه داده: {0}", ex.Message));
            }
        }
        /// <summary>
        /// The API branch applies the yearly scripts to every year from BrirariaYears, passing each
        /// year to UpdateSQL explicitly.
        /// </summary>
        private void ChangeYearDB(bool fromApi = false)
        {
            if (fromApi)
            {
                var yearList = BrirariaUtility.BrirariaYears();
                foreach (var year in yearList)
                {
                    UpdateSQL(files.askAbsence, true, year.ToString());
                    UpdateSQL(files.askMission, true, year.ToString());
                    UpdateSQL(files.pageLog, true, year.ToString());
                    UpdateSQL(files.missionHour, true, year.ToString());
                    UpdateSQL(files.webExtraWorkREquest, true, year.ToString());
                    UpdateSQL(files.AlterWinkart, true, year.ToString());
                    UpdateSQL(files.WebSpecificExtraWork, true, year.ToString());
                    UpdateSQL(files.IOInfo, true, year.ToString());
                    DataBase.ChangeYearDBto10P(year.ToString());
                }
            }
            else
            {
                // A numeric selection picks just that item. Otherwise every item with a numeric
                // value is picked, which leaves out the all-years entry. For example, with items
                // all-years, Y1 and Y2 and the first one selected, the result is [Y1, Y2].
                var annualArray =
                    (from RadComboBoxItem x in cmbYears.Items where (BrirariaUtility.IsNumber(cmbYears.SelectedValue) ? x.Value == cmbYears.SelectedValue : BrirariaUtility.IsNumber(x.Value)) select x.Value).ToArray();
                foreach (var annual in annualArray)
                {
                    // The selection is moved to each year because UpdateSQL in UI mode reads the
                    // year database name from cmbYears.SelectedValue. The last year stays selected
                    // afterwards.
                    cmbYears.SelectedValue = annual;
                    UpdateSQL(files.askAbsence);
                    UpdateSQL(files.askMission);
                    UpdateSQL(files.pageLog);
                    UpdateSQL(files.missionHour);
                    UpdateSQL(files.webExtraWorkREquest);
                    UpdateSQL(files.AlterWinkart);
                    UpdateSQL(files.WebSpecificExtraWork);
                    UpdateSQL(files.IOInfo);
                    DataBase.ChangeYearDBto10P(annual);
                }
            }
        }

        /// <summary>
        /// Applies the person password fill, then admin permissions, the vacation limit and the
        /// other permissions, each catching its own errors.
        /// </summary>
        private void ChangeTable(bool fromApi = false)
        {
            UpdatePerson(fromApi);
            UpdateAdminPermission(fromApi);
            UpdateMaxVacation(fromApi);
            UpdateBrirariaPermission(fromApi);
        }
        /// <summary>
        /// Loads the script named after the enum member, substitutes the placeholders and runs it.
        /// updateYear is used only when fromApi is true; otherwise the combo box selection supplies
        /// the year.
        /// </summary>
        private void UpdateSQL(files file, bool fromApi = false, string updateYear = "0")
        {
            try
            {
                string sqlText;
                using (var r = File.OpenText(Server.MapPath(String.Format(@"~/DBupdate/{0}.sql", file))))
                {
                    // @DBNAMEYEAR must be replaced before @DBNAME, because @DBNAME is its prefix.
                    // In the reverse order "@DBNAMEYEAR" would become the database name followed
                    // by "YEAR".
                    if(fromApi) 
                        sqlText = r.ReadToEnd().Replace("@DBNAMEYEAR", BrirariaDbConnection.CreatedWinkartDbYearName(updateYear)).Replace("@DBNAME", dBName).Replace("@pernoLenght", pernoLenght);
                    else
                        sqlText=r.ReadToEnd().Replace("@DBNAMEYEAR", BrirariaDbConnection.CreatedWinkartDbYearName(cmbYears.SelectedValue)).Replace("@DBNAME", dBName).Replace("@pernoLenght", pernoLenght);
                }
                DataBase.updateDb(sqlText);
                if (!fromApi) SetPromptSuccess(String.Format("جدول {0} با موفقیت  به روز رسانی شد. ", file));
            }
            catch (Exception ex)
            {
                // Missing files and SQL errors both land here and are reported with the enum name
                // as the table name.
                if (!fromApi) SetPromptFail(String.Format("خطا در بروز رسانی جدول {0}: {1}", file, ex.Message));
            }
        }
        /// <summary>
        /// Checks the lock, then asks it for activation data and keeps the adaptor in
        /// Session["LockAdaptor"] for btnActive_Click on the next postback.
        /// </summary>
        private void loadLockActivation()
        {
            _dongle = (Dongle)Application["Dongle"];
            //در ابتدا اعتبار قفل بررسی بشه
            var result = _dongle.VerifyAndGetLockData(out lockAdaptor);
            // canActiveLock runs its own verify and replaces lockAdaptor. On failure the form is
            // hidden and the view goes back to the settings tab.
            if (!canActiveLock())
            {
                SetPromptFail("خطای تشخیص قفل! قفل معتبر نمی باشد.");
                FromPanel.Visible = false;
                selectConfigTab();
                return;
            }
            result = _dongle.ActiveLicense(out lockAdaptor);
            Session.Add("LockAdaptor", lockAdaptor);
            // A version type not listed below throws, so a new VersionType member needs a case
            // here.
            switch (lockAdaptor.VersionType)
            {
                case VersionType.UNDEFINED:
                    SetPromptSuccess("نوع قفل نامشخص است.");
                    break;
                case VersionType.BASIC:
                    SetPromptSuccess("قفل نسخه پایه است");
                    break;
                case VersionType.INVALID:
                    SetPromptFail("قفل نا معتبر است");
                    break;
                case VersionType.ACTIVE:
                    SetPromptSuccess("قفل فعال است");
                    break;
                case VersionType.NOt_ACTIVE:
                    SetPromptFail("قفل غیر فعال است");
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            lblSystemNameActive.Text = "وب کارت";
            // Only a NOT_ACTIVE result shows a computer id and the activate button.
            if (result == DongleErrorType.NOT_ACTIVE)
            {
                // Farsi digits are turned into Latin ones, then the first 25 characters are split
                // into five dash-separated groups of five, e.g. "0123456789…" becomes
                // "01234-56789-…". A shorter id makes Substring throw.
                var serialKey = lockAdaptor.ComputerId.ConevertFarsiNumberToLatin();
                lblComputerIdActive.Text = serialKey.Substring(0, 5) + "-" + serialKey.Substring(5, 5) + "-" + serialKey.Substring(10, 5) + "-" + serialKey.Substring(15, 5) + "-" + serialKey.Substring(20, 5);
                btnActive.Visible = true;
            }
            else
            {
                btnActive.Visible = false;
                lblComputerIdActive.Text = "نا مشخص";
            }
        }
        /// <summary>
        /// Returns null when the lock cannot be activated; otherwise returns a one-row table with
        /// the status text and the formatted computer id.
        /// </summary>
        public DataTable loadLockAvtivationFromApi()
        {
            if (!canActiveLockFromApi()) return null;

            string lockStatus = "";
            string computerId;

            string serverNameEnc = ConfigurationManager.AppSettings["lockServerName"];
            string serverPortEnc = ConfigurationManager.AppSettings["lockServerPort"];

            var serverName = BrirariaUtility.DecodeContent(serverNameEnc);
            var serverPort = BrirariaUtility.DecodeContent(serverPortEnc);

            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            var lockManager_temp = new ApplicationLockManager(serverName, int.Parse(serverPort), true);

            var dongle = lockManager_temp._dongle;

            // This local shadows the field. The status below comes from the verify result, while
            // the computer id comes from the field that ActiveLicense fills.
            Briraria.LockAdaptor.LockAdaptor lockAdaptor;
            dongle.VerifyAndGetLockData(out lockAdaptor);
            var result = dongle.ActiveLicense(out this.lockAdaptor);

            // Unlisted version types leave the status empty instead of throwing, unlike
            // loadLockActivation.
            switch (lockAdaptor.VersionType)
            {
                case VersionType.UNDEFINED:
                    lockStatus = "نوع قفل نامشخص است.";
                    break;
                case VersionType.BASIC:
                    lockStatus = "قفل نسخه پایه است";
                    break;
                case VersionType.INVALID:
                    lockStatus = "قفل نا معتبر است";
                    break;
                case VersionType.ACTIVE:
                    lockStatus = "قفل فعال است";
                    break;
                case VersionType.NOt_ACTIVE:
                    lockStatus = "قفل غیر فعال است";
                    break;
            }

            if (result == DongleErrorType.NOT_ACTIVE)
            {
                var serialKey = this.lockAdaptor.ComputerId.ConevertFarsiNumberToLatin();
                computerId = serialKey.Substring(0, 5) + "-" + serialKey.Substring(5, 5) + "-" + serialKey.Substring(10, 5) + "-" + serialKey.Substring(15, 5) + "-" + serialKey.Substring(20, 5);
            }
            else
            {
                computerId = "نا مشخص";
            }

            var dt = new DataTable();
            dt.Columns.Add("lockVersionType");
            dt.Columns.Add("computerId");

            var row = dt.NewRow();
            row[0] = lockStatus;
            row[1] = computerId;

            dt.Rows.Add(row);
            return dt;
        }
        /// <summary>
        /// Mode "1" activates over the internet with the product code, and any other mode uses the
        /// uploaded file. Missing input, or an error while reading the file, returns without a
        /// message.
        /// </summary>
        protected void btnActive_Click(object sender, EventArgs e)
        {
            if (rblActivationMode.SelectedItem == null) return;
            _dongle = (Dongle)Application["Dongle"];
            string index = rblActivationMode.SelectedItem.Value;
            DongleErrorType result;
            // The adaptor that loadLockActivation stored in Session is passed by ref, so the
            // activation call can update it.
            var lockAdaptor = (Briraria.LockAdaptor.LockAdaptor)Session["LockAdaptor"];
            if (index.Equals("1"))  // فعالسازی از طریق اینترنت 
            {
                if (!string.IsNullOrEmpty(txtProductCodeActive.Text))
                {
                    result = _dongle.SetActiveByNet(ref lockAdaptor, txtProductCodeActive.Text);
                }
                else return;
            }
            else    // فعالسازی از طریق فایل 
            {
                if (!string.IsNullOrEmpty(FileUpload.PostedFile.FileName))
                {
                    try
                    {
                        Stream stream = FileUpload.PostedFile.InputStream;
                        BinaryReader reader = new BinaryReader(stream);
                        // The whole upload is read into memory and sent as Base64 text.
                        Byte[] file = reader.ReadBytes(Convert.ToInt32(stream.Length));
                        string filename = Convert.ToBase64String(file);
                        result = _dongle.SetActiveByFile(ref lockAdaptor, filename);
                    }
                    catch
                    {
                        return;
                    }
                }
                else return;
            }
                        // The message is looked up in the resource file under the name of the
                        // result value.
                        SetPromptSuccess(talriVanResource.ResourceManager.GetString(result.ToString()));
            if (result == DongleErrorType.LICENSE_INVALID)
            {
                // For LICENSE_INVALID the support period is added, with both dates converted and
                // the first element of each conversion shown.
                SetPromptSuccess("<br />کاربر گرامی: اعتبار تاریخ پشتیبانی از " + Convert.ToDateTime(lockAdaptor.SupportBeginTime).ConvertMiladiToShamsi()[0] + " تا " + Convert.ToDateTime(lockAdaptor.SupportEndTime).ConvertMiladiToShamsi()[0] + " می باشد");
            }
            // Clears every session value, not only the adaptor, and then restarts the shared lock
            // manager so it picks up the new license state.
            Session.RemoveAll();
            var lockManager = (ApplicationLockManager)Application["appLockManager"];
            lockManager.Stop();
            lockManager.Start();
            FromPanel.Visible = false;
        }
        /// <summary>
        /// Fills lockAdaptor through ActiveLicense, then activates over the network with the given
        /// product number, restarts the temporary manager and returns the result's name.
        /// </summary>
        public string ActiveLockFromApi(string productNo)
        {
            string serverNameEnc = ConfigurationManager.AppSettings["lockServerName"];
            string serverPortEnc = ConfigurationManager.AppSettings["lockServerPort"];
            var serverName = BrirariaUtility.DecodeContent(serverNameEnc);
            var serverPort = BrirariaUtility.DecodeContent(serverPortEnc);

            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            var lockManager_temp = new ApplicationLockManager(serverName, int.Parse(serverPort), true);
            var dongle = lockManager_temp._dongle;
            dongle.ActiveLicense(out lockAdaptor);
            var result = dongle.SetActiveByNet(ref lockAdaptor, productNo);

            lockManager_temp.Stop();
            lockManager_temp.Start();
            return result.ToString();
        }
        /// <summary>
        /// File-based counterpart of ActiveLockFromApi: the posted file is read whole and passed as
        /// Base64 before the temporary manager is restarted.
        /// </summary>
        public string ActiveLockFromApiByFile(HttpPostedFile File)
        {
            string serverNameEnc = ConfigurationManager.AppSettings["lockServerName"];
            string serverPortEnc = ConfigurationManager.AppSettings["lockServerPort"];
            var serverName = BrirariaUtility.DecodeContent(serverNameEnc);
            var serverPort = BrirariaUtility.DecodeContent(serverPortEnc);

            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            var lockManager_temp = new ApplicationLockManager(serverName, int.Parse(serverPort), true);
            var dongle = lockManager_temp._dongle;
            dongle.ActiveLicense(out lockAdaptor);
            Stream stream = File.InputStream;
            BinaryReader reader = new BinaryReader(stream);
            Byte[] file = reader.ReadBytes(Convert.ToInt32(stream.Length));
            string filename = Convert.ToBase64String(file);
            var result = dongle.SetActiveByFile(ref lockAdaptor, filename);

            lockManager_temp.Stop();
            lockManager_temp.Start();
            return result.ToString();
        }
        /// <summary>
        /// "1" shows the internet panel and "2" the file panel. Any other value leaves both panels
        /// unchanged.
        /// </summary>
        protected void rblActivationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string index = rblActivationMode.SelectedItem.Value;
            if (index.Equals("1")) // فعالسازی از طریق اینترنت
            {
                pnlFile.Visible = false;
                pnlInternet.Visible = true;
            }
            else if (index.Equals("2"))  // فعالسازی از طریق فایل 
            {
                pnlFile.Visible = true;
                pnlInternet.Visible = false;
            }
        }
        /// <summary>
        /// Step one of deactivation: show only the warning panel when deactivation is allowed;
        /// otherwise report that it cannot be done.
        /// </summary>
        private void loadLockDeactivation()
        {
            pnlDeactivation.Visible = false;
            if (canDeactiveLock()) pnlAlarm.Visible = true;
            else
            {
                SetPromptFail(talriVanResource.CanNotDeactiveLock);
                pnlAlarm.Visible = false;
            }
        }
        /// <summary>
        /// Step two, after the warning is confirmed. A NOT_ACTIVE result fills in the deactivation
        /// code and ids and keeps the adaptor in Session for btnSendBriraria_Click. Any exception
        /// is swallowed without a message.
        /// </summary>
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                _dongle = (Dongle)Application["Dongle"];
                var result = _dongle.VerifyAndGetLockData(out lockAdaptor);
                pnlDeactivation.Visible = true;
                pnlAlarm.Visible = false;
                result = _dongle.DeactiveLicense(out lockAdaptor);
                Session.Add("lockAdaptor", lockAdaptor);
                if (result == DongleErrorType.NOT_ACTIVE)
                {
                    btnSendBriraria.Visible = true;
                    txtDeActiveCode.Text = lockAdaptor.FileSerial;
                    lblSystemNameDeactive.Text = talriVanResource.SystemName;
                    lblComputerIdDeactive.Text = lockAdaptor.ComputerId;
                    txtProductCodeDeactive.Text = lockAdaptor.ProductId;
                }
                else
                {
                    SetPromptFail("غیر فعال سازی قفل با خطا مواجه شد.");
                    btnSendBriraria.Visible = false;
                    pnlAlarm.Visible = false;
                    pnlDeactivation.Visible = false;
                }
                // The shared lock manager is restarted and the tabs are re-evaluated, because the
                // lock state may have changed.
                var lockManager = (ApplicationLockManager)Application["appLockManager"];
                lockManager.Stop();
                lockManager.Start();
                updateLockTabs(BrirariaDbConnection.BrirariaTestConnection());
            }
            catch { }
        }
        /// <summary>
        /// SetDeactive is called only when DeactiveLicense returns NOT_ACTIVE. The method then
        /// returns true whatever SetDeactive returns.
        /// </summary>
        public bool DeactiveLockFromApi()
        {
            string serverNameEnc = ConfigurationManager.AppSettings["lockServerName"];
            string serverPortEnc = ConfigurationManager.AppSettings["lockServerPort"];
            var serverName = BrirariaUtility.DecodeContent(serverNameEnc);
            var serverPort = BrirariaUtility.DecodeContent(serverPortEnc);

            if (string.IsNullOrEmpty(serverName)) serverName = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "17590";

            var lockManager_temp = new ApplicationLockManager(serverName, int.Parse(serverPort), true);
            var dongle = lockManager_temp._dongle;
            var result = dongle.DeactiveLicense(out lockAdaptor);
            if (result == DongleErrorType.NOT_ACTIVE)
            {
                var la = lockAdaptor;
                dongle.SetDeactive(ref la);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Finishes deactivation with the adaptor saved in btnContinue_Click, then abandons the
        /// session and unloads the app domain so the application restarts before the redirect.
        /// </summary>
        protected void btnSendBriraria_Click(object sender, EventArgs e)
        {
            _dongle = (Dongle)Application["Dongle"];
            var lockAdaptor = (Briraria.LockAdaptor.LockAdaptor)Session["lockAdaptor"];
            DongleErrorType result = _dongle.SetDeactive(ref lockAdaptor);
            SetPromptSuccess(talriVanResource.ResourceManager.GetString(result.ToString()));
            Session.Abandon();
            Server.ClearError();
            HttpRuntime.UnloadAppDomain();
            Response.Redirect("~");
        }
        protected void grdPages_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The grid always binds to the current page list, so Rebind reflects inserts and
            // updates.
            grdPages.DataSource = pageAccess.pageList;
        }
        protected void grdPages_EditCommand(object source, GridCommandEventArgs e)
        {
            grdPages.Visible = false;
            pnlEditPage.Visible = true;
            // Finds the entry by the row's pageAccessId key. First throws if the list no longer
            // contains it.
            var page = pageAccess.pageList.Where(x => x.pageAccessId == Convert.ToInt32(e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["pageAccessId"])).First();
            // The id travels to btnUpdate_Click in the button's CommandArgument across the
            // postback.
            btnUpdate.CommandArgument = page.pageAccessId.ToString();
            ltrUrl.Text = page.Url;
            txtTitle.Text = page.Title;
            chkAdminAllowAccess.Checked = page.AdminAllowAccess;
            chkEmployeeAllowAccess.Checked = page.EmployeeAllowAccess;
            chkManagerAllowAccess.Checked = page.ManagerAllowAccess;
        }
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // At least one role must keep access; otherwise the validator fails and nothing is
            // saved.
            if (!chkAdminAllowAccess.Checked && !chkEmployeeAllowAccess.Checked && !chkManagerAllowAccess.Checked)
                cvAccess.IsValid = false;
            if (!IsValid) return;
            // Arguments go in the order admin, manager, employee, which differs from the order of
            // the checkbox assignments in the edit handler.
            if (pageAccess.updatePage(Convert.ToInt32(btnUpdate.CommandArgument), txtTitle.Text.Trim(),
                chkAdminAllowAccess.Checked, chkManagerAllowAccess.Checked, chkEmployeeAllowAccess.Checked))
            {
                SetPromptSuccess("دسترسی صفحه به روزآوری گردید.");
                resetPageGrid();
            }
            else
                SetPromptFail("امکان بروز رسانی وجود ندارد.");
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            resetPageGrid();
        }
        protected void btnRefreshPage_Click(object sender, EventArgs e)
        {
            // Every .aspx file under ~/talriVan, subfolders included, is registered with its
            // lower-case path relative to that folder, a fixed title, and access off for all three
            // roles.
            foreach (var filePath in Directory.GetFiles(Server.MapPath("~/talriVan/"), "*.aspx", SearchOption.AllDirectories))
            {
                pageAccess.insertPage(filePath.Replace(Server.MapPath("~/talriVan/"), string.Empty).ToLower(), @".:سیستم کنترل کارکرد تحت وب - شرکت نمونه:.", false, false, false);
            }
            SetPromptSuccess("صفحات سایت به روزآوری گردیدند.");
            resetPageGrid();
        }
        /// <summary>
        /// Clears sorting, grouping, paging, filtering and edit state before rebinding, then hides
        /// the edit panel.
        /// </summary>
        private void resetPageGrid()
        {
            grdPages.Visible = true;
            grdPages.MasterTableView.SortExpressions.Clear();
            grdPages.MasterTableView.GroupByExpressions.Clear();
            grdPages.CurrentPageIndex = 0;
            grdPages.MasterTableView.FilterExpression = "";
            grdPages.EditIndexes.Clear();
            grdPages.MasterTableView.IsItemInserted = false;
            grdPages.Rebind();
            pnlEditPage.Visible = false;
        }
    }
}
