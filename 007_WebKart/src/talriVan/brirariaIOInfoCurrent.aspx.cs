/*
 * Lists a person's attendance rows for one period or month chosen in ddlPeriod and flags each day
 * for vacation, mission, entry/exit and extra work. It also offers a print link, Excel and Word
 * export, and a context menu that opens the matching request form for a clicked day. Page_Load
 * puts whose data to show into perno and, on the first request, preselects the period type and
 * period. The grid is loaded only by submit, a period change, a sort or an export. loadGridView
 * alone queries, flags and binds the rows, and it ends with GetPrintUrl when the user may print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using System.Drawing;
using Telerik.Web.UI;


namespace WebKart.talriVan
{
    public partial class brirariaIOInfoCurrent : BasePage
    {
        #region Page_Load

        /// <summary>
        /// Personnel number whose rows are shown; Page_Load sets it again on every request, and
        /// loadGridView and GetPrintUrl read it.
        /// </summary>
        string perno = string.Empty;
        public brirariaIOInfoCurrent()
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing PID makes QueryString return null and ToString throw. So any failure
                // in reading, decoding or resolving PID falls back to the signed-in user's number.
                perno = Personels.AddressedPerson(BrirariaUtility.DecodeContent(Request.QueryString["PID"].ToString()));
            }
            catch
            {
                perno = BasePage.PersonnelNo;
            }
            if (!this.IsPostBack)
            {
                // The monthly-or-period choice is made for PersonnelNo, not perno. In the monthly
                // branch the Int32 round trip drops a leading zero, so a value like "05" selects
                // item "5".
                if (BrirariaUtility.IsMonth(PersonnelNo))//ماهیانه
                {
                    this.rdbPM.SelectedValue = "1";
                    this.ddlPeriod.SelectedValue = Convert.ToInt32(BrirariaUtility.TodayDate()[1].ToString()).ToString();
                }
                else
                {
                    this.rdbPM.SelectedValue = "2";
                    this.ddlPeriod.SelectedValue = BrirariaUtility.GetPeriodOrMonth(BrirariaUtility.TodayDate()[6].ToString()).ToString();
                }
            }
        }
        #endregion

        #region Methods

        private void loadGridView()
        {
            this.lblError.Visible = false;
           
            // The period comes from ddlPeriod and the year from index 4 of TodayDate(), so only
            // periods of that year are read.
            DataSet ds = IoInfo.IoInfoInPeriod(this.perno, this.ddlPeriod.SelectedItem.Value.ToString(), Convert.ToInt32(BrirariaUtility.TodayDate()[4]));
           
            // No data type is given for these four columns, so they hold strings, and the true and
            // false values set below are stored as text.
            ds.Tables[0].Columns.Add(new DataColumn("Vacation"));
            ds.Tables[0].Columns.Add(new DataColumn("Mission"));
            ds.Tables[0].Columns.Add(new DataColumn("IO"));
            ds.Tables[0].Columns.Add(new DataColumn("ExtraWork"));
                
            this.grdIOInfo.DataSource = ds;
            //Edit Rows
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Substring(5, 5) needs a BEGINDATE of at least ten characters; for a yyyy/MM/dd
                // value it keeps MM/dd. Farsi digits are made Latin before the lookup, and the IO
                // check below passes the whole date instead.
                if (Vacation.VacationCountForaDay(this.perno, Briraria.WebKart.Domain.BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[i]["BEGINDATE"].ToString().Substring(5, 5))) > 0)
                    ds.Tables[0].Rows[i]["Vacation"] = true;
                else
                    ds.Tables[0].Rows[i]["Vacation"] = false;
                if (Mission.MissionCountForaDay(this.perno, Briraria.WebKart.Domain.BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[i]["BEGINDATE"].ToString().Substring(5, 5))) > 0)
                    ds.Tables[0].Rows[i]["Mission"] = true;
                else
                    ds.Tables[0].Rows[i]["Mission"] = false;
                if (IoInfo.IoCountForaDay(this.perno, Briraria.WebKart.Domain.BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[i]["BEGINDATE"].ToString())) > 0)
                    ds.Tables[0].Rows[i]["IO"] = true;
                else
                    ds.Tables[0].Rows[i]["IO"] = false;
                if (ExtraWork.ExtraCountForaDay(this.perno, Briraria.WebKart.Domain.BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[i]["BEGINDATE"].ToString().Substring(5, 5))) > 0)
                    ds.Tables[0].Rows[i]["ExtraWork"] = true;
                else
                    ds.Tables[0].Rows[i]["ExtraWork"] = false;
            }
          
          
            // Binding comes after the loop, and the DataSet is the same object already set as
            // DataSource, so the added flags are part of the bound rows.
            this.grdIOInfo.DataBind();
          
            // The permission check reads BasePage.PersonnelNo, the signed-in user, so print access
            // does not depend on whose rows are shown.
            if (!isWebKartAdmin())
            {
                Personels _person = Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null);
                string statusPM = _person.Permission;
                if (statusPM.Substring(19, 1) == "1")
                    GetPrintUrl();
            }
            else
                GetPrintUrl();
        }
        #endregion

        #region Events

        /// <summary>
        /// Paging is turned off and PageSize raised above the current item count before the reload,
        /// so the export holds every row rather than one page. Headers are cleared and caching set
        /// to private before ExportToExcel writes the response.
        /// </summary>
        protected void btnExportExcel_Click(object sender, EventArgs e)
        {
            this.grdIOInfo.MasterTableView.AllowPaging = false;
            this.grdIOInfo.PageSize = this.grdIOInfo.Items.Count+1;
            loadGridView();
            this.grdIOInfo.ExportSettings.IgnorePaging = true;
            this.grdIOInfo.ExportSettings.OpenInNewWindow = true;
            this.grdIOInfo.ExportSettings.ExportOnlyData = true;
            Page.Response.ClearHeaders();
            Page.Response.Cache.SetCacheability(System.Web.HttpCacheability.Private);
            this.grdIOInfo.MasterTableView.ExportToExcel();
        }

        /// <summary>
        /// Same steps as the Excel export, ending in ExportToWord instead.
        /// </summary>
        protected void btnExportWord_Click(object sender, EventArgs e)
        {
            this.grdIOInfo.MasterTableView.AllowPaging = false;
            this.grdIOInfo.PageSize = this.grdIOInfo.Items.Count + 1;
            loadGridView();
            this.grdIOInfo.ExportSettings.IgnorePaging = true;
            this.grdIOInfo.ExportSettings.OpenInNewWindow = true;
            this.grdIOInfo.ExportSettings.ExportOnlyData = true;
            Page.Response.ClearHeaders();
            Page.Response.Cache.SetCacheability(System.Web.HttpCacheability.Private);
            this.grdIOInfo.MasterTableView.ExportToWord();
        }

        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGridView();
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // A ddlPeriod value of "0" means no period is chosen, so the grid is emptied and
            // notSelectedNumber shown.
            if (this.ddlPeriod.SelectedItem.Value.ToString() != "0")
            {
                loadGridView();
            }
            else
            {
                this.grdIOInfo.DataSource = null;
                this.grdIOInfo.DataBind();
                this.lblError.Text = talriVanResource.notSelectedNumber;
            }
        }

        protected void ddlPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ddlPeriod.SelectedItem.Value.ToString() != "0")
                loadGridView();
            else
            {
                this.grdIOInfo.DataSource = null;
                this.grdIOInfo.DataBind();
                this.lblError.Text = talriVanResource.notSelectedNumber;
            }
        }
        #endregion

        #region contextmenu
        protected void RadMenu1_ItemClick(object sender, RadMenuEventArgs e)
        {
            // The clicked row index comes from the posted form field radGridClickedRowIndex; if
            // that field is absent, Convert.ToInt32 gives 0, the first item.
            int index = Convert.ToInt32(Request.Form["radGridClickedRowIndex"]);            
            // The date is read before Rebind so that it comes from the item the user clicked.
            string SD = (this.grdIOInfo.Items[index] as GridEditableItem)["BEGINDATE"].Text;
            this.grdIOInfo.Rebind();

            // Menu values 1 to 4 open the vacation, entry/exit, mission and extra-work forms. Each
            // is guarded by one character of the signed-in user's Permission string, at indexes 1,
            // 3, 2 and 4. A "0" there, or any other menu value, leaves the user on this page.
            if (e.Item.Value == "1" && Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[1].ToString() != "0")
            {
                // The clicked date is passed as SD, with Latin digits and encoded.
                Response.Redirect("addVacation.aspx?SD=" + BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(SD)));
            }
            else if (e.Item.Value == "2" && Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[3].ToString() != "0") 
            {
                Response.Redirect("addIoInfo.aspx?SD=" + BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(SD)));

            }
            else if (e.Item.Value == "3" && Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[2].ToString() != "0")
            {
                Response.Redirect("addMission.aspx?SD=" + BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(SD)));

            }
            else if (e.Item.Value == "4" && Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).Permission[4].ToString() != "0")
            {
                Response.Redirect("addExtraWorkRequest.aspx?SD=" + BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(SD)));

            }
            else
            {
            }

           
        }
        #endregion

        #region Print
        protected void GetPrintUrl()
        {
            this.hlPrint.Visible = true;
            // Session key dp is copied from session key perno, while the period dates below are
            // looked up for the perno field.
            Session["dp"] = Session["perno"];
            // The returned list must hold at least two items; the first becomes BD and the second
            // ED in the report link.
            List<string> periodDate = IoInfo.JustFindBeginAndEndDateIo(perno,
                  ddlPeriod.SelectedItem.Value.ToString(),
                  Convert.ToInt32(BrirariaUtility.TodayDate()[4]));
            string navigateUrl = string.Format("reports/rpIoInfo.aspx?BD={0}&ED={1}", periodDate[0], periodDate[1]);
            this.hlPrint.NavigateUrl = navigateUrl;
        }

        /// <summary>
        /// Same colouring as the date-range page: red text for a DURATION of Persian-digit zeros,
        /// and a green row when DMP reads "1".
        /// </summary>
        protected void grdIOInfo_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem gridDataItem = e.Item as GridDataItem;
                if (gridDataItem["DURATION"].Text == "۰۰:۰۰")
                {
                    gridDataItem["DURATION"].ForeColor = System.Drawing.Color.Red;
                }
                if (gridDataItem["DMP"].Text == "1")
                    gridDataItem.BackColor = System.Drawing.Color.Green;
            }
        }
        #endregion 

    }
}
