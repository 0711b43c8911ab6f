/*
 * Shows per-person period work for a chosen section, year and period in a RadGrid. The grid's
 * DataSource is set in code, so grid events reload it through loadGrdPrdWork. Each load stores the
 * three selections in Session, and the first request of a later visit restores them and shows the
 * grid again. Periods depend on the year, so changing the year clears the grid and refills the
 * period list. The print link and the row-click redirect carry the same selections on to the
 * report and detail pages.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public partial class personelPeriodWork : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack == false)
            {
                loadSectionList();
                ddlYears.DataSource = BrirariaUtility.BrirariaYears();
                ddlYears.DataBind();
                // Starts on the year taken from element 4 of TodayDate(); a year saved in Session
                // may replace it below.
                ddlYears.SelectedValue = BrirariaUtility.TodayDate()[4].ToString();
                fillPeriodList();
                // Restores the last selections. A missing key throws on ToString, and a value no
                // longer in its list throws on SelectedValue. Either way all three keys are
                // removed.
                try
                {
                    ddlSections.SelectedValue = Session["selectedSectionForPeriodWork"].ToString();
                    ddlPeriod.SelectedValue = Session["selectedPeriodForPeriodWork"].ToString();
                    ddlYears.SelectedValue = Session["selectedYearForPeriodWork"].ToString();
                    // Periods are refilled for the restored year before the grid is loaded.
                    fillPeriodList();
                    loadGrdPrdWork();
                }
                catch
                {
                    Session.Remove("selectedSectionForPeriodWork");
                    Session.Remove("selectedPeriodForPeriodWork");
                    Session.Remove("selectedYearForPeriodWork");
                }
            }
        }
        private void loadSectionList()
        {
            if (isWebKartAdmin())
            {
                DataSet ds = Sections.AllSection();
                ListItem all = new ListItem();
                // Value 0 is turned into an empty section code in GetPrintUrl.
                all.Text = "انتخاب کنید";
                all.Value = "0";
                ddlSections.Items.Add(all);
                foreach (DataRow dr in ds.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
            }
            else
            {
                DataSet dsSelectedSection = Sections.AdminDedicatedSection(PersonnelNo, (int)Enums.brirariaAccessType.PeriodWork);
                // A first row whose CODE is -1 grants every section for PeriodWork; otherwise only
                // the assigned sections are listed. At least one row is expected.
                if (dsSelectedSection.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    DataSet ds = Sections.AllSection();
                    ListItem all = new ListItem();
                    all.Text = "تمام قسمت ها";
                    all.Value = "-1";
                    ddlSections.Items.Add(all);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
                else
                {
                    foreach (DataRow dr in dsSelectedSection.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
            }
        }
        private void loadGrdPrdWork()
        {
            // Saving the selections here lets a later first request of this page restore the same
            // grid.
            Session.Add("selectedSectionForPeriodWork", ddlSections.SelectedItem.Value);
            Session.Add("selectedPeriodForPeriodWork", ddlPeriod.SelectedItem.Value);
            Session.Add("selectedYearForPeriodWork", ddlYears.SelectedItem.Value);
            grdPersonelPrdWork.DataSource = PeriodWork.PersonelPeriodWork(ddlSections.SelectedItem.Value, ddlYears.SelectedItem.Value, ddlPeriod.SelectedItem.Value, PersonnelNo);
            grdPersonelPrdWork.DataBind();
            if (!isWebKartAdmin())
            {
                DataSet ds = Personels.BrirariaPersonelDetail(PersonnelNo, null, null).AdminPermission;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Only the first permission row is checked; "1" at the ReportsAccess offset
                    // shows the print link.
                    if (dr[1].ToString().Substring((int)Enums.brirariaAccessType.ReportsAccess, 1) == "1")
                        GetPrintUrl();
                    break;
                }
            }
            else
            {
                GetPrintUrl();
            }

        }

        protected void grdPresentPersonels_SortCommand(object source, GridSortCommandEventArgs e)
        {
            // The grid's data is assigned in code, so sorting needs it loaded again.
            loadGrdPrdWork();
        }

        protected void ddlYears_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empties the grid because its rows belong to the previous year's period.
            grdPersonelPrdWork.DataSource = null;
            grdPersonelPrdWork.DataBind();
            fillPeriodList();
        }
        private void fillPeriodList()
        {
            DataSet dsPeriod = PeriodWork.BrirariaPeriod(ddlYears.SelectedItem.Value);
            // With periods, binds them and enables the show button. With none, or a null result,
            // it deselects and disables the button so no query runs for that year.
            if (dsPeriod != null && dsPeriod.Tables[0].Rows.Count > 0)
            {
                ddlPeriod.DataSource = dsPeriod;
                ddlPeriod.DataBind();
                ddlPeriod.DataTextField = "PERIOD";
                ddlPeriod.DataValueField = "PERIOD";
                btnShowPeriodWork.Enabled = true;
            }
            else
            {
                ddlPeriod.ClearSelection();
                ddlPeriod.SelectedIndex = -1;
                btnShowPeriodWork.Enabled = false;
            }
        }
        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadGrdPrdWork();
        }
        protected void btnShowPeriodWork_Click(object sender, EventArgs e)
        {
            loadGrdPrdWork();
        }
        protected void grdPersonelPrdWork_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                e.Item.Selected = true;

                // The person number comes from the grid row at the clicked item's DataSetIndex, in
                // Latin digits. It is encoded along with the period and year.
                Response.Redirect("brirariaPeriodWorkDetail.aspx?Period=" + BrirariaUtility.EncodeContent(ddlPeriod.SelectedItem.Value)
                + "&perno=" + BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(grdPersonelPrdWork.Items[e.Item.DataSetIndex]["PERNO"].Text))
                + "&year=" + BrirariaUtility.EncodeContent(ddlYears.SelectedItem.Value));
            }
        }
        protected void ddlPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadGrdPrdWork();
        }
        protected void GetPrintUrl()
        {
            hlPrint.Visible = true;
            string SectionCode = ddlSections.SelectedItem.Value;
            // Same mapping of the all-section values 0 and -1, and of an empty value, to an empty
            // code as in the section filter.
            if (SectionCode == "0" || SectionCode == "" || SectionCode == "-1")
                SectionCode = string.Empty;

            // The pid parameter comes from Session["perno"], not from a grid row.
            string reportPath = "reports/rpPersonelPeriodWork.aspx?pid=" + Session["perno"] + "&SC=" + SectionCode + "&Y=" + ddlYears.SelectedItem.Value + "&POM=P&P=" + ddlPeriod.SelectedItem.Value;
            hlPrint.NavigateUrl = reportPath;
        }
    }
}
