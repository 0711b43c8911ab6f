/*
 * Builds the admin home page on every load, postbacks included: it sets a fixed release label,
 * binds the user's unread inbox and hides its panel when empty, then shows any expiry warning.
 */
using System;
using Briraria.WebKart.Domain;
using WebKart.brirariaWinkartClass;
using WebKart.Properties;

namespace WebKart.talriVan
{
    public partial class adminDefault : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            lblRealeaseDate.Text = "1401/06/23 (2022/09/14)";

            grdMessages.DataSource = MessageClass.GetUnreadInbox(BasePage.PersonnelNo);
            grdMessages.DataBind();
            this.pnlMessages.Visible = this.grdMessages.Rows.Count != 0;

            SetExpireAlarm();
        }

        public void SetExpireAlarm()
        {
            string message;
            // The warning panel is shown only when GetAlarmExpire returns true, with its out
            // message.
            if (SecurityPolicy.GetAlarmExpire(PersonnelNo, out message))
            {
                expirePanel.Visible = true;
                lblExpire.Text = message;
            }
            else
                expirePanel.Visible = false;
        }
    }
}
