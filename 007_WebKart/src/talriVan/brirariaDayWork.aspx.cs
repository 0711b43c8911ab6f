/*
 * Shows a person's day-by-day work records between two dates in a RadGrid, along with a panel of
 * totals. It also offers a print link and lets a row click open a per-day detail page. Dates are
 * typed or picked in the Persian calendar and written as year/month/day text. Page_Load sets perno
 * and restores the last range from Session["beginDate"] and Session["endDate"], which
 * btnSubmit_Click saves. Whenever both date boxes hold text, loadGridView binds the grid first and
 * then loadTotalPanel reads the grid's item count. That order matters because the totals panel is
 * hidden when the grid has no items.
 */
namespace WebKart.talriVan
{
    using AjaxControlToolkit;
    using Briraria.WebKart.Domain;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    using WebKart.Properties;

    public class brirariaDayWork : BasePage
    {
        protected Button btnSubmit;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected HyperLink hlPrint;
        protected System.Web.UI.WebControls.Image imgKarkarddetail;
        protected Label lblError;
        protected Label lblSelectedDay;
        protected Label lblTotalEzafeKar;
        protected Label lblTotalKasrKar;
        protected Label lblTotalMission;
        protected Label lblTotalMorakhasi;
        protected Label lblTotalWork;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected Panel pnlBeginDate;
        protected Panel pnlEndDate;
        protected Panel pnlTotal;
        /// <summary>
        /// Holds the personnel number for the current request. Page_Load copies it from
        /// BasePage.PersonnelNo on every request, before any control event handler runs.
        /// </summary>
        private string perno = string.Empty;
        protected MaskedEditExtender MaskedEditExtender1;
        protected MaskedEditExtender MaskedEditExtender2;
        protected PopupControlExtender PopupControlExtender1;
        protected PopupControlExtender PopupControlExtender2;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;
        protected RadGrid grdWorkDetail;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtbeginDate;
        protected TextBox txtEndDate;
        protected UpdatePanel UpdatePanel1;
        protected UpdatePanel UpdatePanel2;

        /// <summary>
        /// Converts the picked DateTime into Persian year, month and day. Month and day go through
        /// To2Digit, and the parts are joined with "/". Commit then passes the text to the
        /// extender's target control.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar calendar = new System.Globalization.PersianCalendar();
            DateTime selectedDate = this.beginDateCalander.SelectedDate;
            string str = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(selectedDate).ToString());
            string str2 = BrirariaUtility.To2Digit(calendar.GetMonth(selectedDate).ToString());
            this.PopupControlExtender1.Commit(calendar.GetYear(selectedDate).ToString() + "/" + str2 + "/" + str);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Session.Add replaces any earlier value under the same key. Returning to this page
            // later therefore restores the last submitted range in Page_Load.
            base.Session.Add("beginDate", this.txtbeginDate.Text);
            base.Session.Add("endDate", this.txtEndDate.Text);
            this.loadGridView();
            this.loadTotalPanel();
        }

        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar calendar = new System.Globalization.PersianCalendar();
            DateTime selectedDate = this.endDateCalander.SelectedDate;
            string str = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(selectedDate).ToString());
            string str2 = BrirariaUtility.To2Digit(calendar.GetMonth(selectedDate).ToString());
            this.PopupControlExtender2.Commit(calendar.GetYear(selectedDate).ToString() + "/" + str2 + "/" + str);
        }

        /// <summary>
        /// Builds the print link from the raw text of the date boxes as bd and ed query values. It
        /// also stores the person in Session["SelectedPerno"] for the report page to read.
        /// </summary>
        protected void GetPrintUrl()
        {
            this.hlPrint.Visible = true;
            base.Session["SelectedPerno"] = PersonnelNo;
            string str = "reports/rpPersonelsDayWork.aspx?bd=" + this.txtbeginDate.Text + "&ed=" + this.txtEndDate.Text;
            this.hlPrint.NavigateUrl = str;
        }

        protected void grdWorkDetail_ItemCommand(object source, GridCommandEventArgs e)
        {
            // Only a row click on a data row acts. The row's DDate cell text has its Farsi digits
            // converted to Latin, is encoded, and is passed as DT. The encoded person number goes
            // into Session["pid"].
            if ((e.CommandName == "RowClick") && (e.Item is GridDataItem))
            {
                e.Item.Selected = true;
                base.Session["pid"] = BrirariaUtility.EncodeContent(this.perno);
                string str = BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)this.grdWorkDetail.Items[e.Item.DataSetIndex])["DDate"].Text);
                base.Response.Redirect("brirariaDayWorkDetail.aspx?DT=" + BrirariaUtility.EncodeContent(str));
            }
        }

        protected void grdWorkDetail_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                DataRowView dataItem = (DataRowView)e.Item.DataItem;
                // A HOLIDAY value of "1" or "2" colours the row. The absence check runs after it,
                // so a day that is both holiday and absent ends up LightCoral. Convert.ToString
                // turns a DBNull into an empty string, which matches neither check.
                if ((Convert.ToString(dataItem["HOLIDAY"]) == "1") || (Convert.ToString(dataItem["HOLIDAY"]) == "2"))
                {
                    e.Item.BackColor = Color.OliveDrab;
                }
                if (Convert.ToString(dataItem["DAILYABSENCE"]) == "1")
                {
                    e.Item.BackColor = Color.LightCoral;
                }
            }
        }

        protected void grdWorkDetail_SortCommand(object source, GridSortCommandEventArgs e)
        {
            this.loadGridView();
        }

        private void loadGridView()
        {
            // CompareDates is only reached when both texts pass CheckInputDate. A result of 2 or 3
            // shows a message and unbinds the grid, and 1 binds the records. Any other result
            // leaves the grid and the label as they were.
            if (BrirariaUtility.CheckInputDate(this.txtbeginDate.Text) && BrirariaUtility.CheckInputDate(this.txtEndDate.Text))
            {
                int num = BrirariaUtility.CompareDates(this.txtbeginDate.Text, this.txtEndDate.Text);
                if (num == 2)
                {
                    this.lblError.Text = talriVanResource.CompareDates;
                    this.grdWorkDetail.DataSource = null;
                    this.grdWorkDetail.DataBind();
                }
                else if (num == 1)
                {
                    this.lblError.Text = string.Empty;
                    this.grdWorkDetail.DataSource = DayWork.PersonDayWorks(this.perno, this.txtbeginDate.Text, this.txtEndDate.Text);
                    this.grdWorkDetail.DataBind();
                    // Admins always get the print link. Other users get it either from the
                    // AdminPermission table or, failing that, from their Permission string.
                    if (BasePage.isWebKartAdmin())
                    {
                        this.GetPrintUrl();
                    }
                    else
                    {
                        bool flag = false;
                        // The unconditional break means only the first row is examined. Its second
                        // column must be non-empty before the character at index 50 is read, and
                        // "1" there grants the print link.
                        foreach (DataRow row in Personels.BrirariaPersonelDetail(PersonnelNo, null, null).AdminPermission.Tables[0].Rows)
                        {
                            if (!string.IsNullOrEmpty(row[1].ToString()) && (row[1].ToString().Substring(50, 1) == "1"))
                            {
                                this.GetPrintUrl();
                                flag = true;
                            }
                            break;
                        }
                        if (!flag)
                        {
                            string permission = Personels.BrirariaPersonelDetail(PersonnelNo, null, null).Permission;
                            // This check runs only when the first-row check did not grant the
                            // link. It reads the single character at index 0x13 (19) of the
                            // Permission string.
                            if (permission.Substring(0x13, 1) == "1")
                            {
                                this.GetPrintUrl();
                            }
                        }
                    }
                }
                else if (num == 3)
                {
                    this.lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                    this.grdWorkDetail.DataSource = null;
                    this.grdWorkDetail.DataBind();
                }
            }
            else
            {
                this.lblError.Text = talriVanResource.wrongDate;
                this.grdWorkDetail.DataSource = null;
                this.grdWorkDetail.DataBind();
            }
        }

        private void loadTotalPanel()
        {
            // This relies on loadGridView having just bound the grid, since the item count decides
            // whether totals are fetched at all.
            if (this.grdWorkDetail.Items.Count != 0)
            {
                this.pnlTotal.Visible = true;
                ArrayList list = new ArrayList();
                list = DayWork.TotalPersonDayWorks(this.perno, this.txtbeginDate.Text, this.txtEndDate.Text);
                // The list is read by position and not in label order. Index 1 goes to
                // lblTotalMission and index 2 to lblTotalKasrKar.
                this.lblTotalEzafeKar.Text = list[0].ToString();
                this.lblTotalKasrKar.Text = list[2].ToString();
                this.lblTotalMission.Text = list[1].ToString();
                this.lblTotalMorakhasi.Text = list[3].ToString();
                this.lblTotalWork.Text = list[4].ToString();
                // The bound row count is shown in Farsi digits, followed by a fixed suffix.
                this.lblSelectedDay.Text = BrirariaUtility.ConevertLatinNumberToFarsi(this.grdWorkDetail.Items.Count.ToString()) + "  \x0631\x0648\x0632 ";
            }
            else
            {
                this.pnlTotal.Visible = false;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.perno = BasePage.PersonnelNo;
            if (!base.IsPostBack)
            {
                try
                {
                    // If either session key is missing, ToString throws and the catch fills both
                    // boxes with TodayDate()[3]. Keys that exist but hold empty strings leave the
                    // boxes empty, so nothing is loaded below.
                    if (!string.IsNullOrEmpty(base.Session["beginDate"].ToString()) && !string.IsNullOrEmpty(base.Session["endDate"].ToString()))
                    {
                        this.txtbeginDate.Text = base.Session["beginDate"].ToString();
                        this.txtEndDate.Text = base.Session["endDate"].ToString();
                    }
                }
                catch
                {
                    this.txtbeginDate.Text = BrirariaUtility.TodayDate()[3].ToString();
                    this.txtEndDate.Text = BrirariaUtility.TodayDate()[3].ToString();
                }
            }
            // This runs on postbacks too. A submit click therefore binds here with the posted text
            // first, and then again in btnSubmit_Click.
            if (!string.IsNullOrEmpty(this.txtbeginDate.Text) && !string.IsNullOrEmpty(this.txtEndDate.Text))
            {
                this.loadGridView();
                this.loadTotalPanel();
            }
        }
    }
}
