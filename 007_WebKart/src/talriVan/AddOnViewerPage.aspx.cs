/*
 * Reads an add-on name from query key P1 and a code from P2, builds an AddOnControlViewer with
 * null as its third argument, and adds it into Panel1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebKart.ASCX;


namespace WebKart.talriVan
{
    public partial class AddOnViewerPage : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string addOnName = Request.QueryString["P1"];
            string mcCode = Request.QueryString["P2"];
            AddOnControlViewer aocv = new AddOnControlViewer(addOnName, mcCode, null);
            Panel1.Controls.Add(aocv);
        }
    }
}
