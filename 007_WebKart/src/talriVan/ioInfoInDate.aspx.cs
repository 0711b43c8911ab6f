/*
 * Lists clock records for one date and one section, and the sections offered depend on the
 * viewer's admin rights. On first load the date box is filled and the section list is built. The
 * submit button, a sort and a section change all rerun loadGrdPresent. It binds the grid from the
 * date box and the selected section, then may reveal a print link that carries the same two
 * values. The calendar popup writes the picked day back as Persian-calendar year/month/day text.
 */
#region

using Briraria.WebKart.Domain;
using System;
using System.Data;
using KingOf.Net.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.UI.WebControls;

#endregion

namespace WebKart.talriVan
{
    public class ioInfoInDate : BasePage
    {
        protected System.Web.UI.WebControls.Image Image1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected Panel pnlBeginDate;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected PersianCalendar beginDateCalander;
        protected DropDownList ddlSections;
        protected Button btnSubmit;
        protected RadGrid grdIOInfo;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;
        protected HyperLink hlPrint;

        #region methods



        /// <summary>
        /// Web-kart admins get a fixed first entry with value 0 followed by every section. Other
        /// users get the sections returned for their personnel number. If the first row of that
        /// result has code -1, it is replaced by all sections behind a first entry with value -1.
        /// The non-admin path reads Rows[0], so it expects at least one row.
        /// </summary>
        private void loadSectionList()
        {
            if (BasePage.isWebKartAdmin())
            {
                var ds = Sections.AllSection();
                var item = new ListItem();
                item.Text = @"تمام قسمت ها";
                item.Value = "0";
                ddlSections.Items.Add(item);

                foreach (DataRow r in ds.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
            }
            else
            {
                var ds = Sections.AdminDedicatedSection(BasePage.PersonnelNo, 12);
                if (ds.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    ds = Sections.AllSection();
                    var item = new ListItem();
                    item.Text = @"تمام قسمت ها";
                    item.Value = "-1";
                    ddlSections.Items.Add(item);
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
                    }
                }
                else
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
                }
            }

        }



        /// <summary>
        /// Binds the grid first and then decides on the print link. Admins always get it. Other
        /// users get it only when the second column of the first permission row has '1' at
        /// zero-based position 50. Only the first row is examined, because the loop breaks after
        /// it.
        /// </summary>
        private void loadGrdPresent()
        {
            grdIOInfo.DataSource = IoInfo.IoInfoInDate(txtbeginDate.Text, ddlSections.SelectedItem.Value, BasePage.PersonnelNo);
            grdIOInfo.DataBind();
            if (!BasePage.isWebKartAdmin())
            {
                var ds = Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).AdminPermission;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    if (r[1].ToString().Substring(50, 1) == "1")
                        GetPrintUrl();
                    break;
                }
            }
            else
            {
                GetPrintUrl();
            }
        }

        /// <summary>
        /// The URL repeats the current date text and section code as BD and SC, so the report
        /// receives the same values the grid was bound with.
        /// </summary>
        protected void GetPrintUrl()
        {
            hlPrint.Visible = true;

            var printUrl ="reports/rpIOInDate.aspx?BD=" + txtbeginDate.Text + "&SC=" +
                                  ddlSections.SelectedItem.Value + "";
            hlPrint.NavigateUrl = printUrl;
        }
        #endregion

        #region events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                // The entry at index 3 of TodayDate becomes the initial date text. The section
                // list is built only on first load, so postbacks do not append the same entries
                // again.
                txtbeginDate.Text = BrirariaUtility.TodayDate()[3].ToString();

                loadSectionList();
            }

        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            loadGrdPresent();

        }
        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGrdPresent();
        }

        /// <summary>
        /// Splits the picked DateTime into Persian-calendar year, month and day. Only month and day
        /// pass through To2Digit, and the year is used as is. Commit writes the joined text to the
        /// popup's target control.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            String Value;
            System.Globalization.PersianCalendar cal = new System.Globalization.PersianCalendar();
            DateTime selDate = beginDateCalander.SelectedDate;


            String month, day;

            day = BrirariaUtility.To2Digit(cal.GetDayOfMonth(selDate).ToString());
            month = BrirariaUtility.To2Digit(cal.GetMonth(selDate).ToString());

            Value = cal.GetYear(selDate) + "/" + month + "/" + day;
            PopupControlExtender1.Commit(Value);

        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadGrdPresent();
        }
        #endregion


    }
}
