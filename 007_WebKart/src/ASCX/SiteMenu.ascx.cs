/*
 * Sets up the site navigation panel for the signed-in person on the first request of a page.
 * Administrators (isWebKartAdmin) stop early and keep the visibility from markup. Everyone else
 * gets sections shown or hidden from three sources: their own permission string of '0'/'1'
 * characters, flags on the application lock manager, and a merged string built by OR-ing every row
 * of their administrator permissions. Approval items get a pending-count badge appended to their
 * text, and the public Set…BtnText methods rebuild those labels later. Add-on modules are appended
 * last, after the fixed indexes 0 to 14, which all the code here addresses by position.
 */
using System;

using System.Web;
using System.Data;
using System.Configuration;



using System.Linq;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using Briraria.WebKart.Domain.LockControl;
using System.IO;
using Briraria.WebKart.AddOnsProvider;

namespace WebKart.ASCX
{
    public class SiteMenu : BaseControl
    {
        /// <summary>
        /// Top-level items are reached by fixed index (0 to 14) and children by index too, so the
        /// item order in the markup must match these indexes exactly.
        /// </summary>
        protected RadPanelBar siteMenu;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the initial request; on postbacks none of this runs, and badge counts
            // are refreshed through the Set…BtnText methods instead.
            if (IsPostBack)
                return;

            // Picks one of two wordings for children 1 and 3 of item 1, depending on IsMonth for
            // the current personnel number. It runs before the admin check, so administrators get
            // these labels too.
            if (BrirariaUtility.IsMonth(BaseControl.PersonnelNo) == false)
            {
                ((ControlItem)(siteMenu.Items[1].Items[1])).Text = "ورود و خروج در دوره";
                ((ControlItem)(siteMenu.Items[1].Items[3])).Text = "گزارش کامل تردد ها در دوره";
            }
            else
            {
                ((ControlItem)(siteMenu.Items[1].Items[1])).Text = "ورود و خروج در ماه";
                ((ControlItem)(siteMenu.Items[1].Items[3])).Text = "گزارش کامل تردد ها در ماه";
            }

           

            
            // Administrators leave here, before any permission checks and before add-on items are
            // loaded.
            if (isWebKartAdmin())
                return;

            // With no personnel record, nothing below runs, including the add-on menu.
            Personels personel = Personels.BrirariaPersonelDetail(BaseControl.PersonnelNo, null, null);
            if (personel != null)
            {
                string permission = personel.Permission;
                DataSet administratorsPermission = personel.AdminPermission;

                // The string is read by position, and the highest position read is 26, so a
                // non-empty string must be at least 27 characters long. An empty string skips all
                // permission logic, but add-ons are still loaded.
                if (permission.Length > 0)
                {
                    // The section is shown when any of positions 6, 17, 22 or 23 grants one of
                    // its child items.
                    if (permission[6].ToString() == "1" || permission[17].ToString() == "1" || permission[22].ToString() == "1" || permission[23].ToString() == "1")
                        siteMenu.Items[1].Visible = true;
                    else
                        siteMenu.Items[1].Visible = false;

                    // Positions map to children out of order: 23 drives child 2 and 22 drives
                    // child 3.
                    siteMenu.Items[1].Items[0].Visible = (permission[6].ToString() == "1");
                    siteMenu.Items[1].Items[1].Visible = (permission[17].ToString() == "1");
                    siteMenu.Items[1].Items[2].Visible = (permission[23].ToString() == "1");
                    siteMenu.Items[1].Items[3].Visible = (permission[22].ToString() == "1");

                    // These tests use != "0", so any character other than '0' shows the item,
                    // unlike the == "1" tests used for child items.
                    siteMenu.Items[6].Visible = (permission[24].ToString() != "0"); // Nobet
                    siteMenu.Items[9].Visible = (permission[25].ToString() != "0"); // Tatil


                    // When any of the three positions is not '0', the section is shown and each
                    // child is decided on its own. A character that is neither '0' nor '1' would
                    // leave the section visible with that child hidden.
                    if (permission[7].ToString() == "0" && permission[8].ToString() == "0" && permission[9].ToString() == "0")
                        siteMenu.Items[2].Visible = false;
                    else
                    {
                        siteMenu.Items[2].Visible = true;
                        // Position 8 drives child 2 and position 9 drives child 1, crossed
                        // relative to the index order.
                        if (permission[7].ToString() == "1")
                            siteMenu.Items[2].Items[0].Visible = true;
                        else
                            siteMenu.Items[2].Items[0].Visible = false;

                        if (permission[8].ToString() == "1")
                            siteMenu.Items[2].Items[2].Visible = true;
                        else
                            siteMenu.Items[2].Items[2].Visible = false;

                        if (permission[9].ToString() == "1")
                            siteMenu.Items[2].Items[1].Visible = true;
                        else
                            siteMenu.Items[2].Items[1].Visible = false;

                    }

                    // Taken from application state under "appLockManager". It is used here, in the
                    // report check and in the Work region.
                    ApplicationLockManager lcm = (ApplicationLockManager)Application["appLockManager"];
                    // When CheckEmployementDate returns false, section 3 is hidden outright and
                    // none of its children are evaluated.
                    if (Personels.CheckEmployementDate())
                    {
                      


                        // The section is hidden only when positions 1 to 4 are all '0' and the
                        // lock flag is false. The flag alone keeps it visible, even when no child
                        // is granted.
                        if (
                            permission[1].ToString() == "0" &&
                            permission[2].ToString() == "0" &&
                            permission[3].ToString() == "0" &&
                            permission[4].ToString() == "0" &&
                            lcm.WebKartLockAdaptor.HasMorkhasiMamooriat == false)
                        {
                            siteMenu.Items[3].Visible = false;
                        }
                        else
                        {
                            siteMenu.Items[3].Visible = true;

                            // Each of positions 1 to 4 controls a pair of children, n-1 and n+3.
                            // For example, position 2 drives children 1 and 5.
                            if (permission[1].ToString() == "0")
                            {
                                siteMenu.Items[3].Items[0].Visible = false;
                                siteMenu.Items[3].Items[4].Visible = false;
                            }
                            else
                            {
                                siteMenu.Items[3].Items[0].Visible = true;
                                siteMenu.Items[3].Items[4].Visible = true;
                            }

                            if (permission[2].ToString() == "0")
                            {
                                siteMenu.Items[3].Items[1].Visible = false;
                                siteMenu.Items[3].Items[5].Visible = false;
                            }
                            else
                            {
                                siteMenu.Items[3].Items[1].Visible = true;
                                siteMenu.Items[3].Items[5].Visible = true;
                            }


                            if (permission[3].ToString() == "0")
                            {
                                siteMenu.Items[3].Items[2].Visible = false;
                                siteMenu.Items[3].Items[6].Visible = false;
                            }
                            else
                            {
                                siteMenu.Items[3].Items[2].Visible = true;
                                siteMenu.Items[3].Items[6].Visible = true;
                            }

                            if (permission[4].ToString() == "0")
                            {
                                siteMenu.Items[3].Items[3].Visible = false;
                                siteMenu.Items[3].Items[7].Visible = false;
                            }
                            else
                            {
                                siteMenu.Items[3].Items[3].Visible = true;
                                siteMenu.Items[3].Items[7].Visible = true;
                            }


                            // Position 26 alone controls child 8. It is the highest permission
                            // position read in this method.
                            if (permission[26].ToString() == "0")
                            {
                                siteMenu.Items[3].Items[8].Visible = false;
                            }
                            else
                            {
                                siteMenu.Items[3].Items[8].Visible = true;
                            }

                        }

                       
                    }
                    else
                    {
                        siteMenu.Items[3].Visible = false;
                    }





                    // Item 11 is only ever made visible here, never hidden. All three conditions
                    // are needed: the Crystal report generator type, a custom report in the
                    // database, and report access for this person.
                    if (lcm.WebKartLockAdaptor.RepGenTypeOrdered == Briraria.LockAdaptor.RepGen.BrirariaCrystalReport)
                    {
                        if (DataBase.HasCustomReport() && ReportPermission.HasReportAccess(BaseControl.PersonnelNo))
                        {
                            this.siteMenu.Items[11].Visible = true;
                        }
                    }



                    siteMenu.Items[4].Visible = (permission[10].ToString() != "0");
                    siteMenu.Items[5].Visible = (permission[18].ToString() != "0");



                    // Each row of table 0 carries a permission string in column 1. No rows means
                    // the person administers nothing, so both admin sections are hidden.
                    if (administratorsPermission.Tables[0].Rows.Count.Equals(0))
                    {
                        siteMenu.Items[7].Visible = false;
                        siteMenu.Items[8].Visible = false;
                    }
                    else
                    {
                        // These are set visible for now. The child scans at the end of this branch
                        // decide their final state.
                        siteMenu.Items[7].Visible = true;
                        siteMenu.Items[8].Visible = true;


                        // Just for calculation

                        char[] total = new char[100];




                        // Starts every position at '0' so the OR below yields '1' only where some
                        // row grants it.
                        for (int i = 0; i < 100; i++)
                        {
                            total[i] = '0';
                        }

                        // Characters are OR-ed bitwise: '0' is 0x30 and '1' is 0x31, so '0'|'1'
                        // gives '1' and '0'|'0' stays '0'. Rows "01…" and "10…" merge to "11…".
                        // Every row's string must be at least 100 characters long.
                        for (int id = 0; id < administratorsPermission.Tables[0].Rows.Count; id++)
                        {
                            string admin = administratorsPermission.Tables[0].Rows[id][1].ToString();

                            for (int itemIndex = 0; itemIndex < 100; itemIndex++)
                            {
                                total[itemIndex] = (char)(total[itemIndex] | admin[itemIndex]);
                            }
                        }


                        if (total[59] == '1')
                        {
                            // Found by value rather than index. These items are only shown here,
                            // never hidden, so their default comes from markup.
                            siteMenu.FindItemByValue("messageOutbox").Visible = true;
                            siteMenu.FindItemByValue("messageSent").Visible = true;
                        }

                        siteMenu.FindItemByValue("brirariaTotal").Visible = (total[60] == '1');

                        #region   Definition



                        // This region only switches children on, so a child visible in markup
                        // stays visible. The scan over item 7's children later hides the section
                        // if none end up visible.
                        if (total[12] == '1')
                            siteMenu.Items[7].Items[0].Visible = true;

                        if (total[11] == '1')
                            siteMenu.Items[7].Items[1].Visible = true;

                        if (total[16] == '1')
                            siteMenu.Items[7].Items[2].Visible = true;

                        if (total[13] == '1')
                            siteMenu.Items[7].Items[3].Visible = true;

                        if (total[14] == '1')
                            siteMenu.Items[7].Items[4].Visible = true;

                        if (total[15] == '1')
                            siteMenu.Items[7].Items[5].Visible = true;

                        if (total[45] == '1')
                            siteMenu.Items[7].Items[6].Visible = true;

                        if (total[49] == '1')
                            siteMenu.Items[7].Items[7].Visible = true;

                        if (total[17] == '1')
                            siteMenu.Items[7].Items[8].Visible = true;

                        if (total[42] == '1')
                            siteMenu.Items[7].Items[9].Visible = true;

                        if (total[51] == '1')
                            siteMenu.Items[7].Items[10].Visible = true;

                        if (total[52] == '1')
                            siteMenu.Items[7].Items[11].Visible = true;

                        if (total[53] == '1')
                            siteMenu.Items[7].Items[12].Visible = true;


                        #endregion Definition



                        #region Work

                        // Item 8's visibility is set again after the scan of its children, so this
                        // hide holds only if none of its children are visible.
                        if (lcm.WebKartLockAdaptor.HasMorkhasiMamooriat == false)
                        {
                            siteMenu.Items[8].Visible = false;
                        }
                        else
                        {
                            if (total[5] == '1')
                            {
                                siteMenu.Items[8].Items[0].Visible = true;
                                siteMenu.Items[8].Items[0].Text = "مرخصی ها";
                                // The base label is assigned before the badge is appended, so the
                                // count is never doubled. The count comes from
                                // CountVacationListForAdmins for this person and is shown in Farsi
                                // digits.
                                siteMenu.Items[8].Items[0].Text += "<span  style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(Vacation.CountVacationListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
                            }

                            if (total[7] == '1')
                            {
                                siteMenu.Items[8].Items[1].Visible = true;
                                siteMenu.Items[8].Items[1].Text = "ماموریت ها";
                                siteMenu.Items[8].Items[1].Text += "<span style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(Mission.CountMissionListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
                            }

                            if (total[9] == '1')
                            {
                                siteMenu.Items[8].Items[2].Visible = true;
                                siteMenu.Items[8].Items[2].Text = "ورود و خروج ها";
                                siteMenu.Items[8].Items[2].Text += "<span style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(IoInfo.CountIoListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
                            }

                            if (total[10] == '1')
                            {
                                siteMenu.Items[8].Items[3].Visible = true;
                                siteMenu.Items[8].Items[3].Text = "مجوز های اضافه کار";
                                siteMenu.Items[8].Items[3].Text += "<span style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(ExtraWork.CountExtraWorkListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
                            }

                            if (total[18] == '1')
                                siteMenu.Items[8].Items[4].Visible = true;

                            if (total[19] == '1')
                                siteMenu.Items[8].Items[5].Visible = true;


                            if (total[22] == '1')
                                siteMenu.Items[8].Items[6].Visible = true;

                            if (total[54] == '1')
                                siteMenu.Items[8].Items[7].Visible = true;

                            if (total[55] == '1')
                                siteMenu.Items[8].Items[8].Visible = true;

                            if (total[56] == '1')
                                siteMenu.Items[8].Items[9].Visible = true;

                            if (total[57] == '1')
                                siteMenu.Items[8].Items[10].Visible = true;

                            // Child 11 is shown when any of the four approval positions (5, 7, 9,
                            // 10) is granted.
                            if (total[5] == '1' || total[7] == '1' || total[9] == '1' || total[10] == '1')
                            {
                                siteMenu.Items[8].Items[11].Visible = true;
                                siteMenu.Items[8].Items[11].Text = "سطوح تایید مدیر";
                            }

                            if (total[63] == '1')
                                siteMenu.Items[8].Items[12].Visible = true;

                            if (total[64] == '1')
                            {
                                siteMenu.Items[8].Items[13].Visible = true;
                                siteMenu.Items[8].Items[13].Text = "اضافه کارهای ویژه";
                                siteMenu.Items[8].Items[13].Text += "<span style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(EspecificExtraWork.CountEspesificExtraWorkListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";

                            }

                        }
                        #endregion Work




                        #region WebkartPlus


                        string customReportPath = Server.MapPath("~/talriVan/reports/customreport");

                        // Item 13 needs position 61, an existing folder and at least one .mrt file
                        // in it. It is shown even when no file is named customreport.mrt, and in
                        // that case it has no sub-item from here.
                        if (total[61] == '1')
                        {
                            if (Directory.Exists(customReportPath))
                            {
                                FileInfo[] ReportsList = new DirectoryInfo(customReportPath).GetFiles("*.mrt");
                                if (ReportsList.Count() > 0)
                                {
                                    siteMenu.Items[13].Visible = true;
                                    
                                        // The default string comparison makes the name match
                                        // case-sensitive.
                                        if (ReportsList.Select(p => p.Name).Contains("customreport.mrt"))
                                        {
                                            RadPanelItem customReportItem = new RadPanelItem("شرکت نمونه", "~/talriVan/CustomReport.aspx");
                                            siteMenu.Items[13].Items.Add(customReportItem);
                                        }
                                    
                                }
                            }
                        }


                        if (total[62] == '1')
                        {
                            siteMenu.Items[14].Visible = true;
                            // Reads the URL from appSettings; if the key is missing, the URL is
                            // set to null.
                            siteMenu.Items[14].NavigateUrl = ConfigurationManager.AppSettings["UrlOfWebkart+"];
                        }

                        #endregion WebkartPlus


                        // A section stays visible only if at least one of its children is visible
                        // after the rules above.
                        bool isVisible = false;

                        foreach (RadPanelItem node in siteMenu.Items[7].Items)
                        {
                            if (node.Visible)
                            {
                                isVisible = true;
                                break;
                            }
                        }
                        siteMenu.Items[7].Visible = isVisible;


                        isVisible = false;

                        foreach (RadPanelItem node in siteMenu.Items[8].Items)
                        {
                            if (node.Visible)
                            {
                                isVisible = true;
                                break;
                            }
                        }
                        siteMenu.Items[8].Visible = isVisible;
                    }
                }
                // This runs after all fixed indexes have been used, so appending items cannot
                // shift them.
                LoadAddOnsUserLevelMenuItems();
            }
        }

        /// <summary>
        /// Hands sign-out to BasePage.SignOut.
        /// </summary>
        public void signout()
        {          
            Briraria.WebKart.Domain.BasePage.SignOut();
        }


        /// <summary>
        /// Each exported add-on module becomes a new top-level item, with one child per user-level
        /// control. Each child links to the viewer page with the module's DLL file name and the
        /// control's full name. Any exception ends loading silently, and modules already appended
        /// stay in the menu.
        /// </summary>
        private void LoadAddOnsUserLevelMenuItems() 
        {
            try
            {
                var addOns = Global.AddOnsManager.Container.GetExports<IAddOnModule>();

                foreach (Lazy<IAddOnModule> addOnLazy in addOns)
                {
                    var addOnModule = addOnLazy.Value;
                    var dllPath = Path.GetFileName(addOnModule.GetType().Assembly.CodeBase);
                    RadPanelItem rnodeModule = new RadPanelItem(addOnModule.ModuleFarsiName);
                    foreach (var control in addOnModule.ModuleUserLevelControls)
                    {
                        RadPanelItem rnodeControl = new RadPanelItem(control.Name);
                        rnodeControl.NavigateUrl = 
                            string.Format(
                            "~/talriVan/AddOnViewerPage.aspx?p1=~/App_Resource/{0}&p2={1}", 
                            dllPath, 
                            control.FullControlName);
                        rnodeModule.Items.Add(rnodeControl);
                    }
                    siteMenu.Items.Add(rnodeModule);
                }
            }
            catch
            {
            }
        }


        protected void siteMenu_ItemClick(object sender, RadPanelBarEventArgs e)
        {
            // The match is on the item's display text. When it matches, the decoded session
            // "perno" is added to LogoutList, at most once, and the user is sent to the login
            // page.
            if (e.Item.Text.Equals("خروج"))
            {
                if (!brirariaLogin.LogoutList.Contains(BrirariaUtility.DecodeContent(System.Web.HttpContext.Current.Session["perno"].ToString())))
                    brirariaLogin.LogoutList.Add(BrirariaUtility.DecodeContent(System.Web.HttpContext.Current.Session["perno"].ToString()));

                Response.Redirect("~/brirariaLogin.aspx");
            }
        }


        /// <summary>
        /// Rebuilds the label and badge the same way Page_Load does. Resetting the base text first
        /// means repeated calls replace the count instead of appending another one. Visibility is
        /// not changed.
        /// </summary>
        public void SetVacationsBtnText()
        {
            siteMenu.Items[8].Items[0].Text = "مرخصی ها";
            siteMenu.Items[8].Items[0].Text += "<span  style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(Vacation.CountVacationListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
        }


        /// <summary>
        /// Same pattern for the missions child, using CountMissionListForAdmins.
        /// </summary>
        public void SetMissionBtnText()
        {
            siteMenu.Items[8].Items[1].Text = "ماموریت ها";
            siteMenu.Items[8].Items[1].Text += "<span style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(Mission.CountMissionListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
        }


        /// <summary>
        /// Same pattern for the entry/exit child, using CountIoListForAdmins.
        /// </summary>
        public void SetIoRequestsBtnText()
        {
            siteMenu.Items[8].Items[2].Text = "ورود و خروج ها";
            siteMenu.Items[8].Items[2].Text += "<span style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(IoInfo.CountIoListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
        }


        /// <summary>
        /// Same pattern for the overtime-permission child, using CountExtraWorkListForAdmins.
        /// </summary>
        public void SetExtrawrokPermissionsBtnText()
        {
            siteMenu.Items[8].Items[3].Text = "مجوز های اضافه کار";
            siteMenu.Items[8].Items[3].Text += "<span style=\"color: #ff7800;font-family: Arial;font-weight: bold;font-size: 9pt\"> (" + BrirariaUtility.ConevertLatinNumberToFarsi(ExtraWork.CountExtraWorkListForAdmins(BaseControl.PersonnelNo).ToString()) + ")</span>";
        }

    }
}
