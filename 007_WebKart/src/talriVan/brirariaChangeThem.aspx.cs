/*
 * Lets a signed-in person choose a colour theme and a login type, and saves both through
 * Personels.ChangeSetting. The chosen theme name is kept in Session["Them"], which is shared with
 * Page_Load. Page_Load maps that name back to a list value on the first, non-postback request.
 * Theme values map as "1" main, "2" green and "3" orange, and any other value falls back to main.
 */
namespace WebKart.talriVan
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using WebKart.Properties;

    public class brirariaChangeThem : BasePage
    {
        protected Button btnChangeThem;
        protected DropDownList ddlThemList;
        protected Label lblError;
        protected RadioButtonList rblLoginType;

        /// <summary>
        /// The settings are saved for the current PersonnelNo using the selected list values. The
        /// label shows success or the resource error text depending on the boolean that
        /// ChangeSetting returns.
        /// </summary>
        protected void btnChangeThem_Click(object sender, EventArgs e)
        {
            if (Briraria.WebKart.Domain.Personels.ChangeSetting(PersonnelNo, this.ddlThemList.SelectedItem.Value, this.rblLoginType.SelectedItem.Value))
            {
                this.lblError.Text = talriVanResource.functionDone;
                // After a successful save, the session theme name is set and the page redirects to
                // itself. The new request is then a plain GET, so Page_Load takes its non-postback
                // branch and reselects the list from the updated session value.
                if (this.ddlThemList.SelectedItem.Value == "2")
                {
                    Session["Them"] = "brirariaGreenThem";
                    base.Response.Redirect("brirariaChangeThem.aspx");
                }
                else if (this.ddlThemList.SelectedItem.Value == "3")
                {
                    Session["Them"] = "brirariaOrangeThem";
                    base.Response.Redirect("brirariaChangeThem.aspx");
                }
                else
                {
                    Session["Them"] = "brirariaMainThem";
                    base.Response.Redirect("brirariaChangeThem.aspx");
                }
                if (Briraria.WebKart.Domain.Personels.loadSetting(PersonnelNo).ToString() == "True")
                {
                    this.rblLoginType.SelectedValue = "1";
                }
                else
                {
                    this.rblLoginType.SelectedValue = "0";
                }
            }
            else
            {
                this.lblError.Text = talriVanResource.error;
            }
        }

        /// <summary>
        /// The selectors are initialised only on the first request so that user choices made on
        /// postback are not overwritten.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.IsPostBack)
            {
                try
                {
                    // If Session["Them"] is missing, ToString throws and the catch below selects
                    // the main theme. An error from loadSetting also lands there, which leaves the
                    // login type at its markup default.
                    if (Session["Them"].ToString() == "brirariaMainThem")
                    {
                        this.ddlThemList.SelectedValue = "1";
                    }
                    else if (Session["Them"].ToString() == "brirariaOrangeThem")
                    {
                        this.ddlThemList.SelectedValue = "3";
                    }
                    else if (Session["Them"].ToString() == "brirariaGreenThem")
                    {
                        this.ddlThemList.SelectedValue = "2";
                    }
                    else
                    {
                        this.ddlThemList.SelectedValue = "1";
                    }
                    // The stored login setting is compared through its string form, so only a
                    // value printing as "True" selects "1".
                    if (Briraria.WebKart.Domain.Personels.loadSetting(PersonnelNo).ToString() == "True")
                    {
                        this.rblLoginType.SelectedValue = "1";
                    }
                    else
                    {
                        this.rblLoginType.SelectedValue = "0";
                    }
                }
                catch
                {
                    this.ddlThemList.SelectedValue = "1";
                }
            }
        }
    }
}
