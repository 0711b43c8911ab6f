/*
 * Reads an add-on name (query key P1), a code (P2) and page arguments (P3), passes all three to a
 * new AddOnControlViewer and adds it into Panel1 on every request, postbacks included.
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
    public partial class AddOnViewerPageBlank : BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            string addOnName = Request.QueryString["P1"];
            string mcCode = Request.QueryString["P2"];
            string pageArguments = Request.QueryString["P3"];
            AddOnControlViewer aocv = new AddOnControlViewer(addOnName, mcCode, pageArguments);
            Panel1.Controls.Add(aocv);
        }
    }
}
