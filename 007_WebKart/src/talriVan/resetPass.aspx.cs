/*
 * Lets a user reset, set, activate or deactivate another person's login password. The target comes
 * from the person-number text box when it is filled, otherwise from the person combo, and
 * FindListedPerson resolves it before any change. The "m" query value decides which buttons show
 * on the first request. A postback carrying changePassClicked=true runs the password change from
 * Page_Load rather than from a button handler.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using WebKart.Properties;

namespace WebKart.talriVan
{
    public class resetPass : BasePage
    {
        /// <summary>
        /// Compared against the "m" query value: 1 shows the activate and deactivate buttons, any
        /// other value shows the reset branch.
        /// </summary>
        public enum PageMode
        {
            Active = 1,
            Reset = 2
        }
        private string perno = string.Empty;

        protected Label lblError;
        protected RadComboBox ddlPersons;
        protected TextBox txtPerno;
        protected Button btnResetPassWord;
        protected Button btnActive;
        protected Button btnDeActive;
        protected Button btnChangePass;

        public resetPass()
        {
        }

        /// <summary>
        /// Rebuilds the new password from the encryptedNewPass form field. The string is encoded as
        /// UTF-16 little-endian, only the even-indexed bytes (each character's low byte) are kept,
        /// and those bytes are decoded with Windows code page 1256. For example "a" gives bytes 61
        /// 00, keeps 61 and yields "a"; a character above U+00FF loses its high byte.
        /// </summary>
        private string Password
        {
            get
            {
                var pass =
                    Encoding.GetEncoding(1256).GetString(
                        Encoding.Unicode.GetBytes(Request.Form["encryptedNewPass"]).Where((t, i) => i%2 == 0).
                            ToArray());
                return pass;
            }
        }
        /// <summary>
        /// True only when the changePassClicked form field parses as true; a missing or malformed
        /// field yields false.
        /// </summary>
        private bool ChangePassClicked
        {
            get
            {
                bool clicked;
                if (
                    bool.TryParse(Context.Request.Form["changePassClicked"],out clicked )
                     )
                
                {
                    return clicked ;
                }
                return false;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!IsPostBack)
            {
                // A missing "m" converts to 0 and lands in the reset branch; a non-numeric value
                // throws.
                var modeQuery = Convert.ToInt32(Request.QueryString["m"]);
                if (modeQuery == (int) PageMode.Active)
                {
                    btnResetPassWord.Visible = false;
                    btnDeActive.Visible = true;
                    btnActive.Visible = true ;
                }
                else
                {
                    // The reset button appears only while the security policy is inactive.
                    btnResetPassWord.Visible = !SecurityPolicy.IsActvieSecurity();
                    btnDeActive.Visible = false;
                    btnActive.Visible = false;
                }
                // The combo is filled once, and FindListedPerson checks against its items on later
                // postbacks.
                loadPersonList();
            }
            else
            {
                // Runs during Load, before any postback button event is raised.
                if (ChangePassClicked)
                {
                    ChangePass();
                }
            }
        }

        private void loadPersonList()
        {
            ddlPersons.DataSource = Personels.AccessPersonList(PersonnelNo, 48);
            ddlPersons.DataBind();
        }

        /// <summary>
        /// Finds the person by name or number. Anyone outside this user's person list is
        /// not found, except for the web administrator.
        /// </summary>
        private string FindListedPerson(string personNo)
        {
            personNo = Personels.BrirariaFindPersonByNameORperno(personNo);
            if (!isWebKartAdmin() && !string.IsNullOrEmpty(personNo) && ddlPersons.FindItemByValue(personNo) == null)
                return string.Empty;
            return personNo;
        }

        /// <summary>
        /// Unlike the button handlers, this trims the text box before choosing between text box and
        /// combo and before the empty check.
        /// </summary>
        private void ChangePass()
        {
            string personNo = string.Empty;
            if (string.IsNullOrEmpty(txtPerno.Text.Trim()))
                personNo = ddlPersons.SelectedValue;
            else
                personNo = txtPerno.Text;

            if (string.IsNullOrEmpty(personNo.Trim()))
            {
                lblError.Text = "لطفا فرد مورد نظر خود را انتخاب نمایید";
                return;
            }

            personNo = FindListedPerson(personNo);
            if (!string.IsNullOrEmpty(personNo))
            {
                var activeSecurity = SecurityPolicy.IsActvieSecurity();
                // Loads the password rules into PasswordSetting before MaxRepeatPassCount and
                // MaxPassChangePerDay are read.
                PasswordSetting.GetPasswordParam();
                try
                {
                    // Any exception here, including one from reading Password, shows the generic
                    // error text.
                    Personels.BrirariaChangePassword ( personNo, Password, PasswordSetting.MaxRepeatPassCount,
                                              activeSecurity, PasswordSetting.MaxPassChangePerDay);
                    lblError.Text = talriVanResource.functionDone;
                }
                catch
                {
                    lblError.Text=talriVanResource .error ;
                }
            }
            else
                lblError.Text = talriVanResource.SelectedPersonNotFound;



        }

        /// <summary>
        /// Sets the person's password to their own trimmed person number and passes false as the
        /// third argument; btnActive_Click does the same with true.
        /// </summary>
        protected void btnResetPassWord_Click(object sender, EventArgs e)
        {
            string personNo = string.Empty;
            if (string.IsNullOrEmpty(txtPerno.Text))
                personNo = ddlPersons.SelectedValue ;
            else
                personNo = txtPerno.Text;

            if (string.IsNullOrEmpty(personNo))
            {
                lblError.Text = "لطفا فرد مورد نظر خود را انتخاب نمایید";
                return;
            }
            

            personNo = FindListedPerson(personNo);
            if (!string.IsNullOrEmpty(personNo))
            {
                var password = personNo.Trim();
                Personels.BrirariaChangePassword ( personNo, password, false);
                lblError.Text = talriVanResource.functionDone;
            }
            else
                lblError.Text = talriVanResource.SelectedPersonNotFound;


           
        }

       

        /// <summary>
        /// Uses the same lookup as btnResetPassWord_Click but shows its own success message.
        /// </summary>
        protected void btnActive_Click(object sender, EventArgs e)
        {
            string personNo = string.Empty;
            if (string.IsNullOrEmpty(txtPerno.Text))
                personNo = ddlPersons.SelectedValue;
            else
                personNo = txtPerno.Text;

            if (string.IsNullOrEmpty(personNo))
            {
                lblError.Text = "لطفا فرد مورد نظر خود را انتخاب نمایید";
                return;
            }


            personNo = FindListedPerson(personNo);

            if (!string.IsNullOrEmpty(personNo))
            {
                var password = personNo.Trim();
                Personels.BrirariaChangePassword ( personNo, password, true);
                lblError.Text = "عملیات فعال سازی با موفقیت انجام شد";
            }
            else
                lblError.Text = talriVanResource.SelectedPersonNotFound;

 
        }

        /// <summary>
        /// Deactivates the resolved person by calling DeActive with -2; no password is changed.
        /// </summary>
        protected void btnDeActive_Click(object sender, EventArgs e)
        {
            string personNo = string.Empty;
            if (string.IsNullOrEmpty(txtPerno.Text))
                personNo = ddlPersons.SelectedValue;
            else
                personNo = txtPerno.Text;

            if (string.IsNullOrEmpty(personNo))
            {
                lblError.Text = "لطفا فرد مورد نظر خود را انتخاب نمایید";
                return;
            }


            personNo = FindListedPerson(personNo);

            if (!string.IsNullOrEmpty(personNo))
            {
                Personels.DeActive(personNo, -2);
                lblError.Text = "عملیات غیر فعال سازی با موفقیت انجام شد";
            }
            else
                lblError.Text = talriVanResource.SelectedPersonNotFound;


            
        }
    }
}
