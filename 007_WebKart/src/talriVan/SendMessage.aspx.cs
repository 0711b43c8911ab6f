/*
 * Lets a user send a message to selected personnel. The first request fills a section dropdown and
 * a personnel grid. Administrators see every section and others only the sections returned for
 * them. The grid lists section administrators plus the people this user may reach, minus the user.
 * Choosing a section selects its members' grid rows, and the send button creates one message per
 * selected row.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using Personels = Briraria.WebKart.Domain.Personels;

namespace WebKart.talriVan
{
    public class SendMessage : BasePage
    {
        /// <summary>
        /// Parsed from the EnableSystemMessages app setting on the first request; it only sets
        /// whether the second rblIsForces option is enabled.
        /// </summary>
        private bool _enabledSystemMessages;

        protected Label lblError;
        protected Panel pnlSend;
        protected TextBox txtSubject;
        protected RequiredFieldValidator rfvSubject;
        protected TextBox txtMessage;
        protected RequiredFieldValidator rfvMessage;
        protected RadioButtonList rblIsForces;
        protected Button btnSendTop;
        protected DropDownList drpSections;
        protected RadGrid grdPersonel;
        protected Button btnSendMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) return;
            // If the setting is missing or is not a valid boolean, that option keeps its current
            // enabled state.
            if(Boolean.TryParse(ConfigurationManager.AppSettings["EnableSystemMessages"],out _enabledSystemMessages))
            {
                rblIsForces.Items[1].Enabled = _enabledSystemMessages;
            }
            drpSections.Items.Add("");
            if (isWebKartAdmin())
                drpSections.DataSource = Sections.AllSection();
            else
            {
                // A non-admin with no rows here is redirected to default.aspx; a first row whose
                // CODE is "-1" gives that user every section.
                DataSet ds = Sections.AdminDedicatedSection(PersonnelNo, 60);
                if (ds.Tables[0].Rows.Count == 0)
                    Response.Redirect("default.aspx");
                if (ds.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                    drpSections.DataSource = Sections.AllSection();
                else
                    drpSections.DataSource =
                        ds.Tables[0].Rows.OfType<DataRow>()
                            .Select(x => new
                                             {
                                                 CODE = x["Code"].ToString(),
                                                 NAME = x["Name"].ToString()
                                             }).ToList();

            }
            
            drpSections.DataBind();
            // Recipients are the web section administrators followed by the people this user can
            // access; the two lists are concatenated as they are.
            var q = Sections.WebSectionsAdmins("")
                .Tables[0].Rows.OfType<DataRow>()
                .Select(x => new
                                 {
                                     perNo = x["perno"].ToString(),
                                     personName = x["personName"].ToString(),

                                 }).ToList()
                .Concat(Personels.AccessPersonList(PersonnelNo, 60).Tables[0].Rows.OfType<DataRow>().Select(x => new
                                                                                                  {
                                                                                                      perNo = x["perno"].ToString(),
                                                                                                      personName = x["JustName"].ToString(),

                                                                                                  }).ToList());

            // The current user's own number is filtered out before the section lookup.
            var data = Briraria.WebKart.Domain.Personels.getPersonelsSection(q.Where(x => x.perNo != PersonnelNo).Select(x => x.perNo).ToArray());

            if (!isWebKartAdmin())
            {
                // Non-admins get a pseudo-entry for the web admin at the top of the grid and a
                // matching section item at index 1, after the blank item. Both use the value
                // "brirariaWebKartAdmin", which drpSections_SelectedIndexChanged recognises.
                data.Insert(0, new Briraria.WebKart.Domain.Personels() { Perno = "مدیر وب کارت", PersonName = "مدیر وب کارت",SectionName = "مدیر وب کارت",Section = "brirariaWebKartAdmin" });
                drpSections.Items.Insert(1,new ListItem("مدیر وب کارت", "brirariaWebKartAdmin" ));
            }

            grdPersonel.DataSource = data;
            grdPersonel.DataBind();
        }

        /// <summary>
        /// Clears the current selection, then selects each grid row whose PerNo key equals a member
        /// number of the chosen section converted to Farsi digits; the blank item only clears.
        /// </summary>
        protected void drpSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            grdPersonel.SelectedItems.OfType<GridDataItem>().ToList().ForEach(x => x.Selected = false);
            var drpValue = drpSections.SelectedValue;
            if (drpValue == string.Empty) return;

            IEnumerable<DataRow> dsPersonels;

            // The web admin pseudo-section has no member rows, so a one-row table is built whose
            // perno is the same text used as the pseudo-entry's number in the grid.
            if (drpValue == "brirariaWebKartAdmin")
            {
                var ds = new DataSet();
                ds.Tables.Add().Columns.Add("perno", typeof(string));
                ds.Tables[0].Rows.Add(new[] { "مدیر وب کارت" });
                dsPersonels = ds.Tables[0].Rows.OfType<DataRow>();
            }
            else
                dsPersonels = Personels.AllPersonInSection(drpValue).Tables[0].Rows.OfType<DataRow>();
            
                grdPersonel.MasterTableView.Items.OfType<GridDataItem>().Where(x => dsPersonels.Select(x1 => BrirariaUtility.ConevertLatinNumberToFarsi(x1["perno"].ToString())).Contains((x.GetDataKeyValue("PerNo").ToString()))).ToList().ForEach(x => x.Selected = true);
            
        }

        /// <summary>
        /// Sends one message per selected row from the current user, with trimmed subject and body,
        /// passing whether the second rblIsForces option is chosen. Any exception shows a generic
        /// error, and messages sent before it stay sent. On success the send panel is hidden.
        /// </summary>
        protected void btnSendMessage_Click(object sender, EventArgs e)
        {
            try
            {
                if (grdPersonel.SelectedItems.Count == 0)
                {
                    lblError.Text = "حداقل یک پرسنل باید انتخاب شود.";
                    return;
                }
                grdPersonel.SelectedItems.OfType<GridDataItem>().ToList().Select(
                                                                            x =>
                                                                            grdPersonel.MasterTableView.DataKeyValues[
                                                                                x.ItemIndex][
                                                                                    "PerNo"].ToString()
                          ).ToList().ForEach(x => MessageClass.NewMessage(PersonnelNo, x, txtSubject.Text.Trim(),
                                                                     txtMessage.Text.Trim(), rblIsForces.SelectedIndex == 1));
                lblError.Text = "پیام با موفقیت ارسال شد";
                pnlSend.Visible = false;
            }
            catch(Exception )
            {
                lblError.Text = "خطا در هنگام ارسال پیام";
            }

        }
    }
}
