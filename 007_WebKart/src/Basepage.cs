/*
 * Base page for the site's pages that enforces session, password and page-level access rules on
 * every load. OnLoad first checks for a personnel number in session. Without one, only the config
 * page and requests with a valid Active Directory login get through; everyone else is signed out.
 * With one, it clears per-page filter values on a first load, forces a password change when policy
 * requires it, and runs checkAccess. checkAccess looks the page up in pageAccess.pageList and
 * grants entry by admin, manager or employee role combined with flags from the person's own and
 * manager permission strings. The class also holds session-backed filter properties shared between
 * pages and a serialised log helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Briraria.Diagnostics;

namespace WebKart
{
    public class BasePage : Page
    {
        protected override void OnLoad(EventArgs e)
        {
            // A missing or empty "perno" session value means nobody has signed in during this
            // session.
            if (Session["perno"] == null || Session["perno"].ToString() == string.Empty)
            {
                Log("BasePage OnLoad perno Error");

                // The config page must stay reachable without a signed-in user; on any other page
                // only an Active Directory login avoids sign-out.
                if(!HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.ToLower().EndsWith("/config.aspx"))
                {
                    Log("BasePage OnLoad perno SignOut");
                    if (HasActiveDirectory())
                    {
                        // With a valid domain login the page loads even though the session holds
                        // no personnel number, and neither checkAccess nor the password checks run
                        // on this path.
                        base.OnLoad(e);
                    }
                    else
                    {
                        SignOut();
                    }   
                }
                else

                    base.OnLoad(e);
            }
            else
            {                
                // On a fresh GET, filter values left over from another page are dropped so the new
                // page starts from its defaults; postbacks keep them so the page's own selections
                // survive.
                if (!IsPostBack)
                {
                    Session.Remove(_selectedPages);
                    Session.Remove(_selectedVacationType);
                    Session.Remove(_selectedMissionType);
                    Session.Remove(_selectedSection);
                    Session.Remove(_selectedAdminStatus);
                    Session.Remove(_selectedBeginPeriodDate);
                    Session.Remove(_selectedEndPeriodDate);
                    Session.Remove(_showDetails);
                    Session.Remove(_year);
                }

                // Refreshes the static Lock from application state on every load;
                // checkSpecialPermissions reads Lock for the custom report pages, so it has to be
                // set before checkAccess runs.
                Lock = (ApplicationLockManager)Application["appLockManager"];

                // The person's permission string becomes a flag array indexed by position; index
                // 24 is the flag that also gates changepass.aspx in checkSpecialPermissions.
                bool[] permision = Personels.permissionToBooleanArray(Personels.GetPersonPermission(PersonnelNo));
                // Redirects to the change-password page when the password has expired, or for a
                // non-admin on first login who has flag 24 and no domain login. The config and
                // change-password pages are excluded, so the redirect cannot loop, and passing
                // true ends the response, so checkAccess and base.OnLoad do not run afterwards.
                if (((HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.ToLower().EndsWith("/config.aspx")) == false) && ((((isWebKartAdmin(PersonnelNo) == false) && (SecurityPolicy.IsFirstLogin(PersonnelNo) && permision[24] && !HasActiveDirectory())) || SecurityPolicy.ExpiredPassword(PersonnelNo))) && (HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.ToLower().EndsWith("/changepass.aspx") == false))
                    HttpContext.Current.Response.Redirect("~/talriVan/changePass.aspx", true);

                // checkAccess either returns or redirects to the access-denied page with the
                // response ended, so base.OnLoad runs only for permitted pages.
                checkAccess();

                base.OnLoad(e);
            }
        }

        /// <summary>
        /// The theme can only be set in PreInit. The "Them" session value is written at sign-in,
        /// and when it is missing or empty the main theme is used.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (this.Session != null && this.Session["Them"] != null &&
            this.Session["Them"].ToString() != string.Empty)
                this.Page.Theme = this.Session["Them"].ToString();
            else
                this.Page.Theme = "brirariaMainThem";
            base.OnPreInit(e);
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
        }

        /// <summary>
        /// Shared by all requests in the process and reset when the application restarts; Log
        /// increments it under logLock so each line gets its own id.
        /// </summary>
        private static int eid = 0;
        private static object logLock = new object();

        /// <summary>
        /// Session keys for the filter properties below; OnLoad removes every one of them on a
        /// non-postback load.
        /// </summary>
        private const string _selectedPages = "selectedPages";
        private const string _selectedVacationType = "selectedVacationType";
        private const string _selectedMissionType = "selectedMissionType";
        private const string _selectedSection = "selectedSection";
        private const string _selectedAdminStatus = "selectedAdminStatus";
        private const string _selectedBeginPeriodDate = "selectedBeginPeriodDate";
        private const string _selectedEndPeriodDate = "selectedEndPeriodDate";
        private const string _showDetails = "showDetails";
        private const string _year = "year";

        /// <summary>
        /// Static, so it is shared by all requests; OnLoad assigns it from application state before
        /// checkAccess uses it.
        /// </summary>
        public static ApplicationLockManager Lock;

        /// <summary>
        /// Returns true only when the application lock enables domain login, a domain name is
        /// configured, and the LOGON_USER server variable yields a user name that Personels
        /// recognises as a domain login.
        /// </summary>
        public bool HasActiveDirectory()
        {
            ApplicationLockManager Lock = (ApplicationLockManager)Application["appLockManager"];
            if (Lock.WebKartLockAdaptor.HasActiveDirectoryLogin && !string.IsNullOrEmpty(WebSetting.ReadWebKartSetting().ActiveDirectoryName.Trim()))
            {
                string username = Request.ServerVariables["LOGON_USER"].Split('\\').Last().Trim();
                if (string.IsNullOrEmpty(username))
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(Personels.IsValidDomainLoginName(username)))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Always ends with a redirect to the access-denied page. Without createCookie, an existing
        /// "IsValidPreUrlReferrer" cookie is removed; with createCookie, an existing one is renewed
        /// for one minute, and a missing one is created to live twenty seconds.
        /// </summary>
        public static void transferPage(bool createCookie = false)
        {
            bool isValidPreUrlReferrer = HttpContext.Current.Request.Cookies["IsValidPreUrlReferrer"] != null;

            if (isValidPreUrlReferrer && !createCookie)
            {
                // Setting an expiry date in the past makes the browser delete the cookie.
                HttpContext.Current.Response.Cookies["IsValidPreUrlReferrer"].Expires = DateTime.Now.AddDays(-1);
            }

            if (createCookie)
            {
                if (isValidPreUrlReferrer) //Alert
                {
                    HttpContext.Current.Response.Cookies["IsValidPreUrlReferrer"].Expires = DateTime.Now.AddMinutes(1);
                    HttpContext.Current.Response.Cookies["IsValidPreUrlReferrer"].Value = true.ToString();
                }
                else //Transfer
                {
                    var IsValidPreUrlReferrerCookie = new HttpCookie("IsValidPreUrlReferrer");
                    IsValidPreUrlReferrerCookie.Value = true.ToString();
                    IsValidPreUrlReferrerCookie.Expires = DateTime.Now.AddSeconds(20);
                    HttpContext.Current.Response.Cookies.Add(IsValidPreUrlReferrerCookie);
                }
            }

            // Passing true ends the response by aborting the thread, so no code after a
            // transferPage call runs for this request.
            HttpContext.Current.Response.Redirect("~/AccessDenied.aspx", true);
        }

        /// <summary>
        /// Pages outside this list need no extra flag and are allowed at once. For listed pages,
        /// the person's own permission flags are checked first; if none of those branches matches,
        /// each of the person's manager permission arrays is checked in turn.
        /// </summary>
        private static bool checkSpecialPermissions(pageAccess.pageItem drPage)
        {
            bool accessAllowed;

            // Matching is exact against drPage.Url, which checkAccess found by comparing it with
            // the lower-cased request path.
            if (!new[]
                { "eosioinfo.aspx", "eosioinfocurrent.aspx", "mergeioindates.aspx", 
                  "mergeio.aspx", "addvacation.aspx", "addmission.aspx", "addioinfo.aspx", 
                  "addextraworkrequest.aspx", "vacationlist.aspx", "missionlist.aspx", 
                  "iolist.aspx", "extraworkreqlist.aspx", "changepass.aspx", "eoschangethem.aspx", 
                  "eosdaywork.aspx", "eosperiodwork.aspx", "eosmonthwork.aspx", "eosmoghayerat.aspx", 
                  "eospresent.aspx", "ioinfoindate.aspx", "personelioinfo.aspx", "personeldaywork.aspx", 
                  "personelmonthwork.aspx", "personelperiodwork.aspx", "personelsshow.aspx", 
                  "personelmoghayerat.aspx","eosabsence.aspx","uncompleteio.aspx",
                  "addextraworkgrouprequest.aspx","mergeioindate.aspx","personelmergeio.aspx","eostotal.aspx",
                  "vacationrequest.aspx", "missionrequest.aspx","iorequest.aspx", "extraworkrequest.aspx",
                  "aprovedvacation.aspx", "approvedmission.aspx", "approvedextrawork.aspx",
                  "viewpersonelvacation.aspx", "viewpersonmission.aspx", "viewpersonio.aspx",
                  "viewpersonextrawork.aspx","outbox.aspx","sendmessage.aspx", "customreport.aspx" ,"rppersonneldetailword.aspx " 
                 ,"admininfo.aspx","customreports.aspx","customreportview.aspx","especificextraworkrequest.aspx","addespecificextrawork.aspx","especificextraworkrequest.aspx ","specificextraworklist.aspx"  
                }.Contains(drPage.Url))
                accessAllowed = true;

            else
            {   //reset access rights
                // The person's details are loaded fresh on every check, so changes to permissions
                // apply on the next page load without a new session.
                var p = Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
                var permision = Personels.permissionToBooleanArray(p.Permission);
                
                // Builds one flag array per manager permission row; a manager with two rows gets
                // two arrays, and a flag set in either one is enough.
                var adminPermissionsList = new List<bool[]>();

                (from DataRow x in p.AdminPermission.Tables[0].Rows select x["adminPermission"].ToString()).
                ToList().ForEach( x => adminPermissionsList.Add(Personels.permissionToBooleanArray(x)));                
                    
                // Each branch pairs one page with one index in the person's own flag array; the
                // add and list pages also require CheckEmployementDate. The custom report pages
                // instead require the embedded report generator in the lock, at least one custom
                // report in the database, and report access for this person.
                if (drPage.Url == "eosioinfo.aspx" && permision[6])
                    accessAllowed = true;


                else if (drPage.Url == "eosioinfocurrent.aspx" && permision[17])
                    accessAllowed = true;

                else if (drPage.Url == "mergeioindates.aspx" && permision[23])
                    accessAllowed = true;

                else if (drPage.Url == "mergeio.aspx" && permision[22])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "addvacation.aspx" && permision[1])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "addmission.aspx" && permision[2])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "addioinfo.aspx" && permision[3])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "addextraworkrequest.aspx" && permision[4])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "vacationlist.aspx" && permision[1])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "missionlist.aspx" && permision[2])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "iolist.aspx" && permision[3])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "extraworkreqlist.aspx" && permision[4])
                    accessAllowed = true;

                else if (Personels.CheckEmployementDate() && drPage.Url == "specificextraworklist.aspx" && permision[26])
                    accessAllowed = true;
                
                else if ((drPage.Url == "customreports.aspx") && Lock.WebKartLockAdaptor.RepGenTypeOrdered == Briraria.LockAdaptor.RepGen.EmbeddedCR && DataBase.HasCustomReport() && ReportPermission.HasReportAccess(PersonnelNo))
                    accessAllowed = true;

                else if (drPage.Url == "customreportview.aspx" && Lock.WebKartLockAdaptor.RepGenTypeOrdered == Briraria.LockAdaptor.RepGen.EmbeddedCR && DataBase.HasCustomReport() && ReportPermission.HasReportAccess(PersonnelNo))
                    accessAllowed = true;

                else if (drPage.Url == "changepass.aspx" && permision[24])
                    accessAllowed = true;

                else if (drPage.Url == "eoschangethem.aspx" && permision[25])
                    accessAllowed = true;

                else if (drPage.Url == "eosdaywork.aspx" && permision[7])
                    accessAllowed = true;

                else if (drPage.Url == "eosperiodwork.aspx" && permision[9])
                    accessAllowed = true;

                else if (drPage.Url == "eosmonthwork.aspx" && permision[8])
                    accessAllowed = true;

                else if (drPage.Url == "eosmoghayerat.aspx" && permision[18])
                    accessAllowed = true;


                else
                {   //revise all manager permissions
                    // Reached for listed pages that none of the personal branches allowed; access
                    // starts denied and is then tried against each manager flag array.
                    accessAllowed = false;
                    foreach (var clist in adminPermissionsList)
                    {
                        // Each branch checks one index in the current array; admininfo.aspx opens
                        // with any of flags 5, 7, 9, 10 or 63, and a page that no branch names
                        // stays denied.
                        if (drPage.Url == "eospresent.aspx" && clist[12])
                            accessAllowed = true;

                        else if (drPage.Url == "ioinfoindate.aspx" && clist[11])
                            accessAllowed = true;

                        else if (drPage.Url == "personelioinfo.aspx" && clist[16])
                            accessAllowed = true;

                        else if (drPage.Url == "personeldaywork.aspx" && clist[13])
                            accessAllowed = true;

                        else if (drPage.Url == "personelmonthwork.aspx" && clist[14])
                            accessAllowed = true;

                        else if (drPage.Url == "personelperiodwork.aspx" && clist[15])
                            accessAllowed = true;

                        else if (drPage.Url == "personelsshow.aspx" && clist[45])
                            accessAllowed = true;

                        else if (drPage.Url == "personelmoghayerat.aspx" && clist[49])
                            accessAllowed = true;

                        else if (drPage.Url == "eosabsence.aspx" && clist[17])
                            accessAllowed = true;

                        else if (drPage.Url == "uncompleteio.aspx" && clist[42])
                            accessAllowed = true;

                        else if (drPage.Url == "addextraworkgrouprequest.aspx" && clist[51])
                            accessAllowed = true;

                        else if (drPage.Url == "mergeioindate.aspx" && clist[52])
                            accessAllowed = true;

                        else if (drPage.Url == "personelmergeio.aspx" && clist[53])
                            accessAllowed = true;

                        else if (drPage.Url == "eostotal.aspx" && clist[60])
                            accessAllowed = true;


                        // PersonelProducts
                        else if (drPage.Url == "vacationrequest.aspx" && clist[5])
                            accessAllowed = true;

                        else if (drPage.Url == "missionrequest.aspx" && clist[7])
                            accessAllowed = true;

                        else if (drPage.Url == "iorequest.aspx" && clist[9])
                            accessAllowed = true;

                        else if (drPage.Url == "admininfo.aspx" && ( clist[9] || clist[7] || clist[5] || clist[10] || clist[63]))
                            accessAllowed = true;

                        else if (drPage.Url == "extraworkrequest.aspx" && clist[10])
                            accessAllowed = true;

                        else if (drPage.Url == "aprovedvacation.aspx" && clist[18])
                            accessAllowed = true;

                        else if (drPage.Url == "approvedmission.aspx" && clist[19])
                            accessAllowed = true;

                        else if (drPage.Url == "approvedextrawork.aspx" && clist[22])
                            accessAllowed = true;

                        else if (drPage.Url == "viewpersonelvacation.aspx" && clist[54])
                            accessAllowed = true;

                        else if (drPage.Url == "viewpersonmission.aspx" && clist[55])
                            accessAllowed = true;

                        else if (drPage.Url == "viewpersonio.aspx" && clist[56])
                            accessAllowed = true;

                        else if (drPage.Url == "viewpersonextrawork.aspx" && clist[57])
                            accessAllowed = true;

                        else if (drPage.Url == "outbox.aspx" && clist[59])
                            accessAllowed = true;

                        else if (drPage.Url == "sendmessage.aspx" && clist[59])
                            accessAllowed = true;

                        else if (drPage.Url == "customreport.aspx" && clist[61])
                            accessAllowed = true;

                        else if (drPage.Url == "customreport.aspx" && clist[61])
                            accessAllowed = true;

                        else if (drPage.Url == "addespecificextrawork.aspx" && clist[63])
                            accessAllowed = true;

                        else if (drPage.Url == "especificextraworkrequest.aspx" && clist[64])
                            accessAllowed = true;

                        else accessAllowed = false;

                        // Stops at the first array that grants access; when none does, the final
                        // value is false.
                        if (accessAllowed)
                            break;
                    }
                }
            }
           
            return accessAllowed;
        }

        /// <summary>
        /// Only paths under "~/talrivan/" are checked; all other paths return at once. For example
        /// "~/talrivan/iolist.aspx" becomes "iolist.aspx" and must match exactly one pageAccess
        /// entry. Admins get in only where AdminAllowAccess is set. Anyone else gets in through the
        /// manager role or the employee role, and each role needs both the page's role flag and
        /// checkSpecialPermissions.
        /// </summary>
        private static void checkAccess()
        {
            var path = HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.ToLower();
            
            if (path.IndexOf("~/talrivan/") == -1) return;
            // Any "/" left in the remaining path becomes "\"; SingleOrDefault returns null when
            // nothing matches and throws if two entries share the same Url.
            var drPage = pageAccess.pageList.Where(x => x.Url == path.Replace("~/talrivan/", string.Empty).Replace("/", "\\")).SingleOrDefault();
                        
            // transferPage ends the response, so drPage is non-null after this point.
            if (drPage == null)
                transferPage();

            if (PersonnelNo == "000" && path == "~/config.aspx")
                return;

            // An admin never falls through to the manager or employee checks, because transferPage
            // ends the request.
            if (isWebKartAdmin())
            {
                if (drPage.AdminAllowAccess)
                    return;
                transferPage();
            }
            // A manager who fails the manager check still gets the employee check below.
            if (isManager() && drPage.ManagerAllowAccess)
                if (checkSpecialPermissions(drPage))
                    return;

            if (drPage.EmployeeAllowAccess)
                if (checkSpecialPermissions(drPage))
                    return;

            transferPage();
        }

        /// <summary>
        /// Created on first use and kept in session, so items callers add to the returned list
        /// persist across postbacks; OnLoad removes it on a non-postback load.
        /// </summary>
        protected System.Collections.ArrayList SelectedPages
        {
            get
            {
                var sessionVar = HttpContext.Current.Session[_selectedPages] as ArrayList;
                if (sessionVar == null)
                {
                    sessionVar = new ArrayList();
                    HttpContext.Current.Session[_selectedPages] = sessionVar;
                }
                return sessionVar;
            }
        }
        /// <summary>
        /// Like the other string filters below, a missing value is stored as an empty string and
        /// returned, so the getter never returns null.
        /// </summary>
        protected static string VacationType
        {
            get
            {
                if (HttpContext.Current.Session[_selectedVacationType] == null)
                {
                    HttpContext.Current.Session[_selectedVacationType] = string.Empty;
                }
                return HttpContext.Current.Session[_selectedVacationType].ToString();
            }
            set
            {
                HttpContext.Current.Session[_selectedVacationType] = value;
            }
        }
        /// <summary>
        /// The value lasts until the next non-postback load of any page derived from this class.
        /// </summary>
        protected static string MissionType
        {
            get
            {
                if (HttpContext.Current.Session[_selectedMissionType] == null)
                {
                    HttpContext.Current.Session[_selectedMissionType] = string.Empty;
                }
                return HttpContext.Current.Session[_selectedMissionType].ToString();
            }
            set
            {
                HttpContext.Current.Session[_selectedMissionType] = value;
            }
        }
        protected static string Section
        {
            get
            {
                if (HttpContext.Current.Session[_selectedSection] == null)
                {
                    HttpContext.Current.Session[_selectedSection] = string.Empty;
                }
                return HttpContext.Current.Session[_selectedSection].ToString();
            }
            set
            {
                HttpContext.Current.Session[_selectedSection] = value;
            }
        }
        protected static string AdminStatus
        {
            get
            {
                if (HttpContext.Current.Session[_selectedAdminStatus] == null)
                {
                    HttpContext.Current.Session[_selectedAdminStatus] = string.Empty;
                }
                return HttpContext.Current.Session[_selectedAdminStatus].ToString();
            }
            set
            {
                HttpContext.Current.Session[_selectedAdminStatus] = value;
            }
        }
        /// <summary>
        /// Stored and returned as plain text; nothing here parses or validates a date, so callers
        /// must read back the format they wrote.
        /// </summary>
        protected static string BeginPeriodDate
        {
            get
            {
                if (HttpContext.Current.Session[_selectedBeginPeriodDate] == null)
                {
                    HttpContext.Current.Session[_selectedBeginPeriodDate] = string.Empty;
                }
                return HttpContext.Current.Session[_selectedBeginPeriodDate].ToString();
            }
            set
            {
                HttpContext.Current.Session[_selectedBeginPeriodDate] = value;
            }
        }
        protected static string EndPeriodDate
        {
            get
            {
                if (HttpContext.Current.Session[_selectedEndPeriodDate] == null)
                {
                    HttpContext.Current.Session[_selectedEndPeriodDate] = string.Empty;
                }
                return HttpContext.Current.Session[_selectedEndPeriodDate].ToString();
            }
            set
            {
                HttpContext.Current.Session[_selectedEndPeriodDate] = value;
            }
        }
        /// <summary>
        /// Defaults to false; the stored bool goes through ToString and bool.Parse, so "True" and
        /// "False" read back as the matching bool.
        /// </summary>
        protected static bool ShowDetail
        {
            get
            {
                if (HttpContext.Current.Session[_showDetails] == null)
                {
                    HttpContext.Current.Session[_showDetails] = false;
                }
                return bool.Parse(HttpContext.Current.Session[_showDetails].ToString());
            }
            set
            {
                HttpContext.Current.Session[_showDetails] = value;
            }
        }
        protected static string Year
        {
            get
            {
                if (HttpContext.Current.Session[_year] == null)
                {
                    HttpContext.Current.Session[_year] = string.Empty;
                }
                return HttpContext.Current.Session[_year].ToString();
            }
            set
            {
                HttpContext.Current.Session[_year] = value;
            }
        }


        /// <summary>
        /// Static pass-throughs to Personels, so static members such as checkAccess and Log can
        /// read the current user without a page instance.
        /// </summary>
        public static string PersonnelNo
        {
            get
            {
                return Personels.PersonnelNo;
            }
        }

        public static bool isWebKartAdmin(string perno)
        {
            return Personels.isWebKartAdmin(perno);
        }
        public static bool isWebKartAdmin()
        {
            return Personels.isWebKartAdmin();
        }
        public static bool isManager(string perno)
        {
            return Personels.isManager(perno);
        }
        public static bool isManager()
        {
            return Personels.isManager();
        }

        /// <summary>
        /// Delegates to the domain layer's BasePage.SignOut, not to the master page's SignOut.
        /// </summary>
        public static void SignOut()
        {
            Briraria.WebKart.Domain.BasePage.SignOut();
        }

        private static ILogProvider _logProvider;

        /// <summary>
        /// Created lazily on first access; the GetLogger result is not stored.
        /// </summary>
        public static ILogProvider LogProvider
        {
            get
            {
                if (_logProvider == null)
                {
                    _logProvider = new TraceSourceLogProvider();
                    _logProvider.GetLogger("DefaultLogger");
                }
                return _logProvider;
            }
        }

        /// <summary>
        /// Every message is logged at Error level as "Id=n PerNo=... MSG=text"; holding the lock
        /// keeps each id and its increment together when requests log at the same time.
        /// </summary>
        public static void Log(string txt)
        {
            lock (logLock)
            {
                LogProvider.Log(String.Format("Id={0} PerNo={1} MSG={2}", eid, PersonnelNo, txt), LogLevel.Error);
                eid++;
            }
        }
    }
}
