/*
 * Lets a manager assign special extra-work minutes to the people of one section for a chosen
 * period, within a per-section, per-period quota. On first load the section list is filled, the
 * first section is selected and its people are shown in the grid. The quota is kept in the
 * SumOfExtraWork hidden field and shown in lblMaxExtraWork, and it is recomputed whenever the
 * section or period changes and on save. Saving reads each grid row's amount, sends qualifying
 * rows through EspecificExtraWork.InsertUpdate, reports the combined outcome and rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class AddEspecificExtraWork : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on the first request keeps the user's section choice across postbacks
            // instead of resetting it to the first entry.
            if (!IsPostBack)
                FillSectionDropDown();
        }

        private void FillSectionDropDown()
        {
            var sectionDs = new System.Data.DataSet();
            // Managers for whom IsFreeOFGroupManager is true get every section, with NAME as the
            // item text and CODE as the value. Other managers get only the sections returned for
            // them, bound as a data source.
            if (Personels.IsFreeOFGroupManager(PersonnelNo))
            {
                sectionDs = Sections.AllSection();
                foreach (System.Data.DataRow dr in sectionDs.Tables[0].Rows)
                {
                    ddlSections.Items.Add(new System.Web.UI.WebControls.ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                    
                }
              
            }
            else
            {
                sectionDs = Sections.GetSectionsForManager(PersonnelNo);
                ddlSections.DataSource = sectionDs;
                ddlSections.DataBind();
            }
            // The grid is loaded only when at least one section came back, because
            // FillPersonWithExtraWork reads ddlSections.SelectedValue.
            if (sectionDs != null && sectionDs.Tables.Count > 0 && sectionDs.Tables[0].Rows.Count > 0)
            {
                ddlSections.SelectedIndex = 0;
                FillPersonWithExtraWork();
            }
            // The quota comes back in minutes, is stored raw in the hidden field, and is shown as
            // an hour string with Farsi digits.
            SumOfExtraWork.Value = EspecificExtraWork.GetSpecificExtraWorkForSection(BrirariaUtility.TodayDate()[4].ToString(), ddlSections.SelectedValue,
                int.Parse(ddlPeriods.SelectedValue)).ToString();
            lblMaxExtraWork.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour3Section(SumOfExtraWork.Value, 4));
        }

        private void FillPersonWithExtraWork()
        {
            // The Amount column must hold strings, because each cell is cast to string and
            // replaced in place with its hour form before binding.
            var dtExtraWork = EspecificExtraWork.GetPersonByExtraWorkBySection(ddlSections.SelectedValue.Trim(), ddlPeriods.SelectedValue, PersonnelNo);
            dtExtraWork.AsEnumerable().ToList().ForEach(
               t =>
               t["Amount"] = BrirariaUtility.ConvertMinuteToHour3Section((string)t["Amount"], 3)
                   );
            grdEspecificExtraWork.DataSource = dtExtraWork;
            grdEspecificExtraWork.DataBind();
        }

        protected void SaveClick(object sender, EventArgs e)
        {
            SumOfExtraWork.Value = EspecificExtraWork.GetSpecificExtraWorkForSection(BrirariaUtility.TodayDate()[4].ToString(), ddlSections.SelectedValue,
                int.Parse(ddlPeriods.SelectedValue)).ToString();
            lblMaxExtraWork.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour3Section(SumOfExtraWork.Value, 4));
            var results = new List<string>();
            var grdItems = grdEspecificExtraWork.Items;
            // Managers for whom IsFreeOFGroupManager is true save with section "-1". Other
            // managers save with the selected section code. Each row also passes its own "section"
            // cell.
            string section = Personels.IsFreeOFGroupManager(PersonnelNo) ? "-1" : ddlSections.SelectedValue.Trim();
            var specificExtraWor = EspecificExtraWork.GetSpecificExtraWorkForSection(BrirariaUtility.TodayDate()[4].ToString(), ddlSections.SelectedValue.Trim(), Convert.ToInt32(ddlPeriods.SelectedValue.ToString()));
            // A quota of 0 means none is defined for this section and period, and nothing is
            // saved.
            if (specificExtraWor == 0)
            {
                lblError.Text = "اضافه کار ویژه برای این دوره وقسمت کاری تعریف نشده است";
            }
            else
            {
                var beginAndEnd = BrirariaDbConnection.GetBeginAndEndOfPeriod(ddlPeriods.SelectedValue);
                int i = 0;
                // i counts every grid row, saved or not, so that an empty grid can be told apart
                // from a grid where no row qualified.
                foreach (Telerik.Web.UI.GridDataItem dr in grdItems)
                {
                    i++;
                    string extraValue = ((System.Web.UI.WebControls.TextBox)(dr.FindControl("txtAmount"))).Text.Trim();
                    int extraworkMin = BrirariaUtility.ConvertHourMinToMin(extraValue);
                    string status = ((Telerik.Web.UI.GridEditableItem)(dr))["status"].Text.Trim();
                    string personnelSection = ((Telerik.Web.UI.GridEditableItem)(dr))["section"].Text.Trim();
                    // A row is saved only when its status cell is "0" or "2" and its entered hours
                    // convert to more than zero minutes. Only status "2" rows also pass their
                    // Pageno.
                    if ((status.Equals("0") || status.Equals("2")) && Convert.ToInt32(extraworkMin) > 0)
                    {
                        var especificExtraWork = new EspecificExtraWork()
                        {
                            Period = ddlPeriods.SelectedValue,
                            Perno = BrirariaUtility.ConevertFarsiNumberToLatin(((Telerik.Web.UI.GridEditableItem)(dr))["Perno"].Text.Trim()),
                            ApprovedBy = PersonnelNo,
                            Amount = Convert.ToDouble(extraworkMin)
                        };
                        if (status.Equals("2"))
                            especificExtraWork.Pageno = ((Telerik.Web.UI.GridEditableItem)(dr))["Pageno"].Text.Trim();
                        results.Add(EspecificExtraWork.InsertUpdate(especificExtraWork,personnelSection,BrirariaUtility.TodayDate()[4].ToString(),section,beginAndEnd[0],beginAndEnd[1]));
                    }
                }
                // Outcome messages: no grid rows; rows present but none saved; every result equal
                // to "1" gives the success message; any "-1" gives the approval-level message. Any
                // other mix leaves lblError unchanged.
                if (i.Equals(0))
                {
                    lblError.Text = "درخواستی برای ذخیره وجود ندارد";
                }
                else if (results.Count == 0)
                {
                    lblError.Text = "درخواست اضافه کار برای دوره و قسمت انتخاب شده قبلا انجام شده است";
                }
                else
                {
                    if (string.IsNullOrEmpty(results.Find(p => p != "1")))
                    {
                        lblError.Text = "عملیات با موفقیت انجام شد"; 
                    }
                    else if (results.Contains("-1")) 
                            lblError.Text = "ممکن است سطح تایید شما برای قسمت مورد نظر تعیین نشده باشد";
                      
                    // The grid is rebound after a save so that the amounts and statuses just
                    // written are shown.
                    FillPersonWithExtraWork();
                }
            }
          
        }

        /// <summary>
        /// The period and section handlers repeat the same refresh: rebind the grid, then recompute
        /// and show the quota for the new selection.
        /// </summary>
        protected void ddlPeriods_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillPersonWithExtraWork();
            SumOfExtraWork.Value = EspecificExtraWork.GetSpecificExtraWorkForSection(BrirariaUtility.TodayDate()[4].ToString(), ddlSections.SelectedValue,
                int.Parse(ddlPeriods.SelectedValue)).ToString();
            lblMaxExtraWork.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour3Section(SumOfExtraWork.Value, 4));
        }

        /// <summary>
        /// Sorting rebinds from the data source, because the grid keeps no data of its own between
        /// requests.
        /// </summary>
        protected void grdEspecificExtraWork_SortCommand(object source, Telerik.Web.UI.GridSortCommandEventArgs e)
        {
            FillPersonWithExtraWork();
        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillPersonWithExtraWork();
            SumOfExtraWork.Value = EspecificExtraWork.GetSpecificExtraWorkForSection(BrirariaUtility.TodayDate()[4].ToString(), ddlSections.SelectedValue,
              int.Parse(ddlPeriods.SelectedValue)).ToString();
            lblMaxExtraWork.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour3Section(SumOfExtraWork.Value, 4));
        }
    }
}
