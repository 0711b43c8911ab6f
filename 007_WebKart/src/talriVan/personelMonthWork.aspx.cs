/*
 * Shows a monthly work summary in grdPersonelMonthWork for a chosen section, year and month;
 * clicking a row opens that person's detail page. On the first request the page builds the section
 * list from the user's rights, fills years and months, and preselects the current year.
 * loadGrdMonthWork queries MonthWork.PersonelMonthWork, remembers the three selections in
 * ViewState, and may show a print link built by GetPrintUrl. Changing the year only refills months
 * and clears the grid, while the show button, a section change and sorting reload it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using Telerik.Web.UI;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class personelMonthWork : BasePage
    {




        protected void Page_Load(object sender, EventArgs e)
        {

            var emp = Personels.BrirariaPersonelDetail(PersonnelNo);

            if (!IsPostBack)
            {

                loadSectionList();

                ddlYears.DataSource = BrirariaUtility.BrirariaYears();
                ddlYears.DataBind();

                // TodayDate()[4] is used as the year value. fillMonthList compares the same index
                // to decide whether to preselect the current month.
                ddlYears.SelectedValue = BrirariaUtility.TodayDate()[4].ToString();

                fillMonthList();

                // Any exception while restoring selections or loading the grid is ignored, leaving
                // the page with whatever was already set.
                try
                {
                    if (this.ViewState["selectedSectionForMonthWork"] != null)
                        ddlSections.SelectedValue = Convert.ToString(this.ViewState["selectedSectionForMonthWork"]);
                    if (this.ViewState["selectedMonthForMonthWork"] != null)
                        ddlMonth.SelectedValue = Convert.ToString(this.ViewState["selectedMonthForMonthWork"]);
                    if (this.ViewState["selectedYearForMonthWork"] != null)
                        ddlYears.SelectedValue = Convert.ToString(this.ViewState["selectedYearForMonthWork"]);



                    fillMonthList();
                    loadGrdMonthWork();
                }
                catch
                {

                }
            }
        }

        #region custom method
        /// <summary>
        /// Admins get a placeholder with value "0" followed by every section. Other users get their
        /// dedicated sections. If the first dedicated row has code "-1", they instead get an
        /// all-sections entry with code "-1" plus every section.
        /// </summary>
        private void loadSectionList()
        {
            if (isWebKartAdmin())
            {
                var dt = Sections.AllSection();


                ListItem record = new ListItem();
                record.Text = "انتخاب کنید";
                record.Value = "0";
                ddlSections.Items.Add(record);

                foreach (DataRow dr in dt.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));


            }
            else
            {

                var dt = Sections.AdminDedicatedSection(PersonnelNo, 15);

                // Reads the first row directly, so AdminDedicatedSection must return at least one
                // row for non-admins.
                if (dt.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    var dt1 = Sections.AllSection();


                    ListItem record1 = new ListItem();
                    record1.Text = "تمام قسمت ها";
                    record1.Value = "-1";
                    ddlSections.Items.Add(record1);

                    foreach (DataRow dr in dt1.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));

                }
                else
                {
                    foreach (DataRow dr in dt.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }



            }


        }
        private void loadGrdMonthWork()
        {

            // Cleared first so that, if any list has no selection, the grid stays empty instead of
            // showing earlier results.
            grdPersonelMonthWork.DataSource = null;
            grdPersonelMonthWork.DataBind();
            if (ddlSections.SelectedItem != null && ddlMonth.SelectedItem != null && ddlYears.SelectedItem != null)
            {
                // Saved so Page_Load can restore these choices whenever ViewState carries them.
                this.ViewState["selectedSectionForMonthWork"] = ddlSections.SelectedItem.Value;
                this.ViewState["selectedMonthForMonthWork"] = ddlMonth.SelectedItem.Value;
                this.ViewState["selectedYearForMonthWork"] = ddlYears.SelectedItem.Value;


                grdPersonelMonthWork.DataSource = MonthWork.PersonelMonthWork(ddlSections.SelectedItem.Value,
                    ddlYears.SelectedItem.Value, ddlMonth.SelectedItem.Value, PersonnelNo);
                grdPersonelMonthWork.DataBind();

                if (!isWebKartAdmin())
                {
                    var emp = Personels.BrirariaPersonelDetail(PersonnelNo);
                    var da = emp.AdminPermission;

                    foreach (DataRow dr in da.Tables[0].Rows)
                    {

                        // Only the first permission row is examined, because the loop breaks after
                        // one pass. Character 50 of its column 1 must be "1" to get the print
                        // link.
                        if (dr[1].ToString().Substring(50, 1) == "1")

                            GetPrintUrl();

                        break;


                    }
                }
                else
                {
                    // Admins always get the print link.
                    GetPrintUrl();
                }
            }
        }

        /// <summary>
        /// Months depend on the year, so the list is rebuilt. The grid is only cleared and waits
        /// for an explicit reload.
        /// </summary>
        protected void ddlYears_SelectedIndexChanged(object sender, EventArgs e)
        {

            grdPersonelMonthWork.DataSource = null;
            grdPersonelMonthWork.DataBind();
            fillMonthList();
        }
        /// <summary>
        /// Rebuilds ddlMonth from MonthWork.BrirariaMonth for the selected year. With no months the
        /// selection is cleared, and for the current year the current month is preselected.
        /// </summary>
        private void fillMonthList()
        {
            ddlMonth.Items.Clear();
            DataSet dt = MonthWork.BrirariaMonth(ddlYears.SelectedItem.Value);

            if (dt != null && dt.Tables[0].Rows.Count > 0)
            {
                ddlMonth.DataSource = dt;
                ddlMonth.DataBind();
                ddlMonth.DataTextField = "MMONTH";
                ddlMonth.DataValueField = "MMONTH";


                try
                {
                    // The year's digits are converted from Farsi to Latin before comparing. The
                    // month from TodayDate()[7] is parsed as an int, so "05" becomes "5". A month
                    // not in the list makes SelectedValue throw, and the catch ignores it.
                    if (BrirariaUtility.ConevertFarsiNumberToLatin(ddlYears.SelectedItem.Value) == BrirariaUtility.TodayDate()[4].ToString())
                        ddlMonth.SelectedValue = Int32.Parse(BrirariaUtility.TodayDate()[7].ToString()).ToString();

                }
                catch
                {


                }
            }
            else
            {
                ddlMonth.ClearSelection();
                ddlMonth.SelectedIndex = -1;
            }
        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadGrdMonthWork();
        }

        protected void ddlPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadGrdMonthWork();
        }

        protected void grdPersonelMonthWork_ItemCommand(object source, GridCommandEventArgs e)
        {


            // Only data rows handle RowClick, so header and other items fall through.
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                GridDataItem dataItem = (GridDataItem)e.Item;
                e.Item.Selected = true;

                // The month is parsed to drop leading zeros, and PERNO is read from the clicked
                // row and converted to Latin digits. Each value passes through EncodeContent
                // before going into the query string.
                Response.Redirect("brirariaMonthWorkDetail.aspx?Month=" + BrirariaUtility.EncodeContent(int.Parse(ddlMonth.SelectedItem.Value).ToString()) + "&perno=" + BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(grdPersonelMonthWork.Items[dataItem.DataSetIndex]["PERNO"].Text)) + "&year=" + BrirariaUtility.EncodeContent(ddlYears.SelectedItem.Value));

            }
        }

        protected void grdPersonelMonthWork_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGrdMonthWork();
        }

        protected void btnShowMonthWork_Click(object sender, EventArgs e)
        {
            loadGrdMonthWork();
        }
        /// <summary>
        /// Makes hlPrint visible and points it at the period report with POM=M. Nothing in this
        /// class hides it again.
        /// </summary>
        protected void GetPrintUrl()
        {
            hlPrint.Visible = true;

            string sectionCode = ddlSections.SelectedItem.Value;

            // The placeholder, empty and all-sections codes ("0", "", "-1") are sent as an empty
            // SC, giving "?SC=&Y=<year>&POM=M&P=<month>".
            if (((sectionCode == "0") || (sectionCode == "")) || (sectionCode == "-1"))
                sectionCode = string.Empty;

            String templatedir = "reports/rpPersonelPeriodWork.aspx";
            string url = templatedir + "?SC=" + sectionCode + "&Y=" + ddlYears.SelectedItem.Value + "&POM=M&P=" + ddlMonth.SelectedItem.Value;


            hlPrint.NavigateUrl = url;
        }
        #endregion

      
        
    }



}
