/*
 * On first load only, binds a checkbox list to Personels.AccessPersonList for the current
 * PersonnelNo and the fixed argument 52. Postbacks skip the rebind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Briraria.WebKart.Domain;

namespace WebKart.ASCX
{
    public class SelectPerson : BaseControl
    {
        protected CheckBoxList chkPersonelList;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            chkPersonelList.DataSource = Personels.AccessPersonList(PersonnelNo, 52);   
            chkPersonelList.DataBind();
        }
    }
}
