/*
 * Builds the manager's side menu in a Telerik RadPanelBar, on first load only. It first points the
 * Password group's Active and Reset items at resetPass.aspx with modes 1 and 2. It then appends
 * one root item per exported add-on module, with a child item linking each admin-level control to
 * AddOnViewerPage.aspx. Next it shows the Report item under Permissions when the licensed report
 * generator is the TS one and a custom report exists. Finally it shows the Active item only when
 * security is active.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Briraria.WebKart.Domain;
using Briraria.WebKart.AddOnsProvider;
using System.IO;
using Telerik.Web.UI;

namespace WebKart.ASCX
{
    public class managerMenu : BaseControl
    {
        protected RadPanelBar siteMenu;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            
            LoadAddOnsAdminLevelMenuItems();

            // The lock manager is read from application state under the key appLockManager.
            var applicationLockManager = (Briraria.WebKart.Domain.LockControl.ApplicationLockManager)Application["appLockManager"];
            // اگر مجوز نســخه تی اس مجنرام داشته باشد و پرسنل نیز مجوزهای گزارش گیر داشته باشد

            if (applicationLockManager.WebKartLockAdaptor.RepGenTypeOrdered == Briraria.LockAdaptor.RepGen.TSReportGenerator)
                if (DataBase.HasCustomReport())
                {
                    var alternateReportItem = siteMenu.Items.FindItemByValue("Permissions").Items.
                                                 FindItemByValue("Report");
                    alternateReportItem.Visible = true;
                }
            ShowActiveMenu();
        }

        public void ShowActiveMenu()
        {
            var activeItem = siteMenu.Items.FindItemByValue("Password").Items.FindItemByValue("Active");
            activeItem.Visible = SecurityPolicy.IsActvieSecurity();
        }

        void LoadAddOnsAdminLevelMenuItems()
        {
            // Any exception in this block is swallowed. Items added before the failure stay in the
            // menu, and Page_Load continues.
            try
            {
                var activeItem = siteMenu.Items.FindItemByValue("Password").Items.FindItemByValue("Active");
                activeItem.NavigateUrl = "~/talriVan/resetPass.aspx?m=1";
                var resetItem = siteMenu.Items.FindItemByValue("Password").Items.FindItemByValue("Reset");
                resetItem.NavigateUrl = "~/talriVan/resetPass.aspx?m=2";

                var modules = Global.AddOnsManager.Container.GetExports<IAddOnModule>();
                // add menu item for each module in root
                foreach (var module in modules)
                {
                    var addonModule = module.Value;
                    // The assembly's file name, such as Addon.dll taken from its CodeBase, becomes
                    // the segment after ~/App_Resource/ in the p1 parameter.
                    var assemblyFileName = Path.GetFileName(addonModule.GetType().Assembly.CodeBase);
                    var rootmenuItem = new RadPanelItem(addonModule.ModuleFarsiName);
                    // add menu item for each admin level usercontrol
                    foreach (var item in addonModule.ModuleAdminLevelControls)
                    {
                        var menuItem = new RadPanelItem(item.Name);
                        // p2 carries the control's full name, so each link names both the assembly
                        // and the control.
                        menuItem.NavigateUrl = string.Format("~/talriVan/AddOnViewerPage.aspx?p1=~/App_Resource/{0}&p2={1}",
                            assemblyFileName, item.FullControlName);
                        rootmenuItem.Items.Add(menuItem);
                    }

                    siteMenu.Items.Add(rootmenuItem);
                }
            }
            catch
            {}
        }
    }
}
