/*
 * Edits the portal access settings. The first request fills the text boxes from WebSetting,
 * decoding the stored user name and password. The save button encodes both again and writes them
 * with the home page, the error page and the selected mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Briraria.WebKart.Domain;
using WebKart.Properties;

namespace WebKart.talriVan
{
    public partial class PortalConfig : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack == false)
            {
                LoadPortalAccess();

            }
        }
        private void LoadPortalAccess()
        {
            WebSetting webSetting = WebSetting.ReadWebKartSetting();
            this.txtPortalUserName.Text = BrirariaUtility.DecodeContent(webSetting.AccessPortalUsername);
            this.txtPortalPassword.Text = BrirariaUtility.DecodeContent(webSetting.AccessPortalPassword);
            this.txtPortalHomePage.Text = webSetting.PortalHomePage;
            this.txtPortalErrorPage.Text = webSetting.PortalErrorPage;
        }

        protected void btnChangeSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // Int16.Parse throws if no mode is selected. That error and any failure of the
                // update land in the catch, which shows the generic error text.
                WebSetting.UpdateportalAccess(BrirariaUtility.EncodeContent(this.txtPortalUserName.Text), BrirariaUtility.EncodeContent(this.txtPortalPassword.Text), txtPortalHomePage.Text.Trim(), txtPortalErrorPage.Text, Int16.Parse(this.rblMode.SelectedItem.Value));
                lblError.Text = talriVanResource.functionDone;
            }
            catch
            {
                lblError.Text = talriVanResource.error;
            }
        }
    }
}
