/*
 * Lets an administrator tick which admin reports the personnel number in the encoded "perno" query
 * value may use. On first load, and only when the lock manager reports report generation as
 * enabled, every admin report is bound as a checkbox and the stored permissions are ticked. Saving
 * deletes all existing permissions for that number and re-adds one per ticked item, so the saved
 * set is replaced, not merged.
 */
using System;
using WebKart.brirariaWinkartClass;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
namespace WebKart.talriVan
{
    public partial class AdminAccessToReport : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The lock manager is read from Application state under "appLockManager" and cast
                // directly, so that entry must already be stored there.
                ApplicationLockManager _lockManager = (ApplicationLockManager)Application["appLockManager"];
                if (_lockManager.WebKartLockAdaptor.RepGenType == Briraria.LockAdaptor.RepGen.Enable)
                {
                    LoadReports();
                }
            }

        }
        private void LoadReports()
        {
            chkReports.DataSource = ReportGenerator.LoadAllAdminReports();
            chkReports.DataBind();
            // Must follow DataBind, because permissions are ticked by finding existing items by
            // value.
            LoadPermission();
        }
        private void LoadPermission()
        {
            string perno = BrirariaUtility.DecodeContent(Request.QueryString["perno"]);
            ReportGenerator rg = new ReportGenerator();
            var res = rg.LoadAdminPermission(perno).Tables[0].Rows;
            foreach (System.Data.DataRow pernoRow in res)
            {
                // Column 1 of each permission row is matched against the checkbox item values.
                chkReports.Items.FindByValue(pernoRow[1].ToString()).Selected = true;
            }
        }

        protected void btnSetpermission_Click(object sender, EventArgs e)
        {
            string perno = BrirariaUtility.DecodeContent(Request.QueryString["perno"]);
            ReportGenerator rg = new ReportGenerator();
            rg.RemoveAdminPermission(perno);
            foreach (System.Web.UI.WebControls.ListItem li in chkReports.Items)
            {
                if (li.Selected)
                    rg.AssignReprtToAdmin(perno,int.Parse(li.Value));
            }
        }
    }
}
