/*
 * Changes the password of the logged-in user or the site admin, then signs them out. Both
 * passwords come from hidden form fields and are converted by the Password and OldPassword
 * getters. Every postback runs ChangePass from Page_Load unless the cancel button caused it, which
 * is why the change-button handlers are empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;


namespace WebKart.talriVan
{
    public class changePass : BasePage
    {
        protected Label lblError;
        protected Button btnCancle;
        protected Button btnChangePass;

        private string Password
        {
            get
            {
                // Takes the UTF-16 bytes of the form value, keeps each even-indexed byte (the low
                // byte of each code unit) and decodes those bytes as code page 1256. For example,
                // "a" gives bytes 0x61 0x00, and only 0x61 is kept.
                var arr = Encoding.Unicode.GetBytes(Request.Form["encryptedNewPass"])
                    .Where((t, i) => i % 2 == 0).ToArray();
                var txt = Encoding.GetEncoding(1256).GetString(arr);
                return txt;
            }
        }

        private string OldPassword
        {
            get
            {
                var arr = Encoding.Unicode.GetBytes(Request.Form["encryptedOldPass"])
                    .Where((t, i) => i % 2 == 0).ToArray();
                var txt = Encoding.GetEncoding(1256).GetString(arr);
                return txt;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Cancel is detected from the posted form, either as the button's value or as
                // __EVENTTARGET. In that case the password change is skipped so that
                // btnCancle_Click can redirect.
                if (Request.Form[btnCancle.UniqueID] == null && Request.Form["__EVENTTARGET"] != btnCancle.UniqueID)
                    ChangePass();
            }
            else
            {
                if(SecurityPolicy.ExpiredPassword(PersonnelNo))
                    lblError.Text = "مدت اعتبار این کاربر منقضی شده است";

                
            }
        }
        //تغيير رمز عبور کاربر

        /// <summary>
        /// متد تغییر کلمه عبور
        /// </summary>
        private void ChangePass()
        {            
            try
            {
                
                bool isActvieSecurity = SecurityPolicy.IsActvieSecurity();
                // Loads the password policy first, so that the MaxRepeatPassCount and
                // MaxPassChangePerDay values read below are current.
                PasswordSetting.GetPasswordParam();
                if (isWebKartAdmin()) // تغيير رمز عبور مدير سايت
                {
                    // The admin's old password is checked against the fixed "Admin" login. Only a
                    // successful change signs out; a failed one shows the generic error.
                    if (BrirariaDbConnection.BrirariaWebAdminLogin("Admin", OldPassword))
                    {
                        if (BrirariaDbConnection.BrirariaChangeAdminPassword(Password, PasswordSetting.MaxRepeatPassCount, isActvieSecurity, PasswordSetting.MaxPassChangePerDay))
                        {
                            SignOut();
                        }
                        else
                        {
                            lblError.Text = Properties.talriVanResource.error;
                        }
                    }
                    else
                    {
                        lblError.Text = Properties.talriVanResource.wrongOldPassword;
                    }
                }
                else
                {                    
                    // A regular user must pass Eoslogin with the old password. The result of
                    // BrirariaChangePassword is not checked before signing out.
                    if (Personels.Eoslogin(PersonnelNo, OldPassword))
                    {
                        Personels.BrirariaChangePassword(PersonnelNo, Password, PasswordSetting.MaxRepeatPassCount, isActvieSecurity, PasswordSetting.MaxPassChangePerDay);
                        FormsAuthentication.SetAuthCookie("users", false);
                        SignOut();
                    }
                    else
                    {
                        lblError.Text = Properties.talriVanResource.wrongOldPassword;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged under code "M200", and the user sees only the generic
                // error message.
                BrirariaLog.Log(exception, "M200");
                lblError.Text = Properties.talriVanResource.error;
            }
        }

        protected void btnChangePass_Click(object sender, EventArgs e)
        {
            
        }

        protected void btnCancle_Click(object sender, EventArgs e)
        {
            if (isWebKartAdmin())
            {
                Response.Redirect("adminDefault.aspx");
            }
            else
                Response.Redirect("Default.aspx");
        }

        protected void btnChangePass_Click1(object sender, EventArgs e)
        {
        }
    }
}
