/*
 * Lists clock data from PersonIoInfoClockDump for one person over a chosen date range, in a
 * pageable, sortable grid that can be exported to Excel or Word. Page_Load resolves the person
 * from the PID query value, falling back to the current user. On the first visit it seeds both
 * date boxes with today, and whenever both boxes hold text it binds through loadGridView.
 * loadGridView validates the dates and maps the CompareDates result code to either a data load or
 * an error message. Calendar popups write the chosen dates back as Persian-calendar text.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebKart.Properties;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class brirariaIOdump : BasePage
    {
        /// <summary>
        /// Person whose records are shown; Page_Load sets it on every request before any event
        /// handler runs.
        /// </summary>
        private string perno = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any failure here falls back to BasePage.PersonnelNo, including a missing PID value,
            // which makes ToString throw.
            try
            {
                perno = Personels.AddressedPerson(Briraria.WebKart.Domain.BrirariaUtility.DecodeContent(Request.QueryString["PID"].ToString()));
            }
            catch
            {
                perno = BasePage.PersonnelNo;
            }

            // Only the first visit seeds the dates, so the user's own entries survive postbacks;
            // element 3 of TodayDate is used for both boxes.
            if (!IsPostBack)
            {
                txtbeginDate.Text = Briraria.WebKart.Domain.BrirariaUtility.TodayDate()[3].ToString();
                txtEndDate.Text = Briraria.WebKart.Domain.BrirariaUtility.TodayDate()[3].ToString();
            }

            if (!String.IsNullOrEmpty(txtbeginDate.Text) && !String.IsNullOrEmpty(txtEndDate.Text))
            {
                loadGridView();
            }
        }

        private void loadGridView()
        {
            // Invalid dates clear the grid and show the wrongDate message.
            if (Briraria.WebKart.Domain.BrirariaUtility.CheckInputDate(txtbeginDate.Text) && Briraria.WebKart.Domain.BrirariaUtility.CheckInputDate(txtEndDate.Text))
            {
                // CompareDates result codes: 1 loads the data, while 2 and 3 show their resource
                // messages and clear the grid. Any other value leaves the label and grid as they
                // were.
                int dateDifference = Briraria.WebKart.Domain.BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                if (dateDifference == 2)
                {
                    lblError.Text = talriVanResource.CompareDates;
                    grdIODump.DataSource = null;
                    grdIODump.DataBind();
                }
                else if (dateDifference == 1)
                {
                    lblError.Text = string.Empty;
                    grdIODump.DataSource = Briraria.WebKart.Domain.IoInfo.PersonIoInfoClockDump(perno, txtbeginDate.Text, txtEndDate.Text);
                    grdIODump.DataBind();
                }
                else if (dateDifference == 3)
                {
                    lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                    grdIODump.DataSource = null;
                    grdIODump.DataBind();
                }

            }
            else
            {
                lblError.Text = talriVanResource.wrongDate;
                grdIODump.DataSource = null;
                grdIODump.DataBind();
            }
        }

        /// <summary>
        /// Converts the picked DateTime with System.Globalization.PersianCalendar into
        /// year/month/day text, with month and day passed through To2Digit, and hands it to
        /// PopupControlExtender1 via Commit.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string DateText;
            string Day;
            string Month;
            System.Globalization.PersianCalendar PC = new System.Globalization.PersianCalendar();

            System.DateTime Z;
            Z = beginDateCalander.SelectedDate;
            Day = Briraria.WebKart.Domain.BrirariaUtility.To2Digit(PC.GetDayOfMonth(Z).ToString());
            Month = Briraria.WebKart.Domain.BrirariaUtility.To2Digit(PC.GetMonth(Z).ToString());

            DateText = PC.GetYear(Z) + "/" + Month + "/" + Day;
            PopupControlExtender1.Commit(DateText);
        }

        /// <summary>
        /// Same as the begin-date handler, for the end date and PopupControlExtender2.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string DateText;
            string Day;
            string Month;
            System.Globalization.PersianCalendar PC = new System.Globalization.PersianCalendar();

            System.DateTime Z;
            Z = endDateCalander.SelectedDate;
            Day = Briraria.WebKart.Domain.BrirariaUtility.To2Digit(PC.GetDayOfMonth(Z).ToString());
            Month = Briraria.WebKart.Domain.BrirariaUtility.To2Digit(PC.GetMonth(Z).ToString());

            DateText = PC.GetYear(Z) + "/" + Month + "/" + Day;
            PopupControlExtender2.Commit(DateText);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            loadGridView();
        }

        protected void btnExportExcel_Click(object sender, EventArgs e)
        {
            // Paging is switched off and PageSize raised past the current item count before
            // rebinding, so the export covers the whole range rather than the visible page.
            // Headers are then cleared and caching set to private before ExportToExcel writes the
            // response.
            grdIODump.MasterTableView.AllowPaging = false;
            grdIODump.PageSize = grdIODump.Items.Count + 1;
            loadGridView();
            grdIODump.ExportSettings.IgnorePaging = true;
            grdIODump.ExportSettings.OpenInNewWindow = true;
            grdIODump.ExportSettings.ExportOnlyData = true;
            grdIODump.Page.Response.ClearHeaders();
            grdIODump.Page.Response.Cache.SetCacheability(HttpCacheability.Private);
            grdIODump.MasterTableView.ExportToExcel();
        }

        protected void btnExportWord_Click(object sender, EventArgs e)
        {
            // Same sequence as the Excel export, ending in ExportToWord.
            grdIODump.MasterTableView.AllowPaging = false;
            grdIODump.PageSize = grdIODump.Items.Count + 1;
            loadGridView();
            grdIODump.ExportSettings.IgnorePaging = true;
            grdIODump.ExportSettings.OpenInNewWindow = true;
            grdIODump.ExportSettings.ExportOnlyData = true;
            grdIODump.Page.Response.ClearHeaders();
            grdIODump.Page.Response.Cache.SetCacheability(HttpCacheability.Private);
            grdIODump.MasterTableView.ExportToWord();
        }

        /// <summary>
        /// Paging, sorting and page-size changes each rebind from the current date boxes, so the
        /// grid has data for the new view.
        /// </summary>
        protected void grdIODump_PageIndexChanged(object source, Telerik.Web.UI.GridPageChangedEventArgs e)
        {
            loadGridView();
        }

        protected void grdIODump_SortCommand(object source, Telerik.Web.UI.GridSortCommandEventArgs e)
        {
            loadGridView();
        }

        protected void grdIODump_PageSizeChanged(object source, Telerik.Web.UI.GridPageSizeChangedEventArgs e)
        {
            loadGridView();
        }
    }
}
