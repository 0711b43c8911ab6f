/*
 * Lists a user's special extra-work requests in a paged, sortable grid and shows one request's
 * details and workflow when a row is clicked. Paging, sorting and filter state live in ViewState
 * through the properties in the standard gridview region. Every handler that rebinds the grid
 * first calls SetSearchParameter, which copies the chosen period, status filter, page and sort
 * onto the EspecificExtraWork type. A row click calls ShowExtraWorkDetail, which fills the detail
 * panel and then calls ShowExtraWorkWorkFlow. Changing the filter, the period or the page size
 * resets paging to the first page and hides the detail panel.
 */
using System;
using System.Data;
using WebKart.Properties;
using Telerik.Web.UI;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class SpecificExtraWorkList : BasePage
    {
        //ویژگی های استاندارد گرید
        #region standard gridview properties

        private const string StrPageSize = "PageSize";
        /// <summary>
        /// ViewState keys, so paging and sort choices survive postbacks without being sent back to
        /// the query string.
        /// </summary>
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";

        public int PageSize
        {
            get
            {
                return Convert.ToInt32(ViewState[StrPageSize]);
            }
            set
            {
                ViewState[StrPageSize] = value;
            }
        }

        public int CurrentPageIndex
        {
            get
            {
                int pageIndex = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                // ViewState is empty on first load, and handlers store 0 to mean "reset". Both
                // read back as page 1, so the stored index is one-based.
                return (pageIndex == 0) ? 1 : pageIndex;
            }
            set
            {
                ViewState[StrCurrentPageIndex] = value;
            }
        }

        public int TotalRowCount
        {
            get
            {
                return Convert.ToInt32(ViewState[StrTotalRowCount]);
            }
            set
            {
                ViewState[StrTotalRowCount] = value;
            }
        }

        public string SortType
        {
            get
            {
                // Defaults match SetSortParameterForGrid: with nothing stored, results sort on
                // RecDate descending.
                return (ViewState[StrSortType] == null) ? "DESC" : ViewState[StrSortType].ToString();
            }
            set
            {
                ViewState[StrSortType] = value;
            }
        }

        public string SortExpression
        {
            get
            {
                return (ViewState[StrSortExpression] == null) ? "RecDate" : ViewState[StrSortExpression].ToString();
            }
            set
            {
                ViewState[StrSortExpression] = value;
            }
        }

        public void SetSortParameterForGrid()
        {
            GridSortExpression sortExpression1 = new GridSortExpression();
            sortExpression1.SortOrder = GridSortOrder.Descending;
            sortExpression1.FieldName = "RecDate";
            // Adds a RecDate descending sort expression to the grid's master table so the grid's
            // sort indicator can reflect the default from SortType and SortExpression.
            grdSpecificExtraWorkList.MasterTableView.SortExpressions.AddSortExpression(sortExpression1);
        }

        public void SetSearchParameter()
        {
            // A period value of "0" means no period was chosen. In that case the range becomes the
            // whole current year, built from the year item of TodayDate.
            if (ddlPeriods.SelectedValue != "0")
            {
                // GetBeginAndEndOfPeriod returns a list whose first item is the begin date and
                // whose second item is the end date.
                System.Collections.Generic.List<string> period = BrirariaDbConnection.GetBeginAndEndOfPeriod(ddlPeriods.SelectedValue);
                Briraria.WebKart.Domain.EspecificExtraWork.BeginDateP = period[0];
                Briraria.WebKart.Domain.EspecificExtraWork.EndDateP = period[1];
            }
            else
            {
                string currentYear = BrirariaUtility.TodayDate()[4].ToString();
                Briraria.WebKart.Domain.EspecificExtraWork.BeginDateP = currentYear + "/01/01";
                Briraria.WebKart.Domain.EspecificExtraWork.EndDateP = currentYear + "/12/30";
            }

            Briraria.WebKart.Domain.EspecificExtraWork.PageIndex = CurrentPageIndex;
            Briraria.WebKart.Domain.EspecificExtraWork.PageSize = PageSize;
            Briraria.WebKart.Domain.EspecificExtraWork.AdminPerno = PersonnelNo;
            // Turns the search-kind dropdown value into a status filter fragment. Unknown values
            // give an empty filter.
            Briraria.WebKart.Domain.EspecificExtraWork.StatusP = SearchKindMode(ddlSerachKind.SelectedItem.Value);
            Briraria.WebKart.Domain.EspecificExtraWork.PernoP = PersonnelNo;
            Briraria.WebKart.Domain.EspecificExtraWork.SortType = SortType;
            Briraria.WebKart.Domain.EspecificExtraWork.SortExpression = SortExpression;
            // The "0" period is sent as an empty string, so no period item is stored.
            Briraria.WebKart.Domain.EspecificExtraWork.PeriodItem = ddlPeriods.SelectedValue == "0" ? string.Empty : ddlPeriods.SelectedValue;
        }

        #endregion 

        string _perno = string.Empty;
        string _pageNo = string.Empty;
        string _year = string.Empty;
        string _dbKind = string.Empty;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // PID is read from the query string and decoded. If decoding throws, for example
                // when PID is absent, the logged-in user's personnel number is used instead.
                _perno = BrirariaUtility.DecodeContent(Request.QueryString["PID"]);
            }
            catch
            {
                _perno = PersonnelNo;
            }


            if (!IsPostBack)
            {
                // The page size is set only on the first request, so a size chosen later through
                // GridOnPageSizeChanged is kept in ViewState.
                PageSize = 20;
            }
            // Runs on every request, including postbacks, so the search values are current before
            // any event handler or bind runs.
            SetSearchParameter();
        }

        protected void GridItemCommand(object source, GridCommandEventArgs e)
        {
            // ادامه کد برای نمایش جزئیات درخواست
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                e.Item.Selected = true;
                GridDataItem dataItem = e.Item as GridDataItem;
                // The page number cell may hold Persian digits. It is converted to Latin digits
                // before being used in the lookup and stored in Session.
                _pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PAGENO"].Text);
                _year = dataItem["Year"].Text;
                _dbKind = dataItem["DBKIND"].Text;

                ShowExtraWorkDetail(_pageNo, _year,_dbKind);
            }
        }


        protected void GridSortCommand(object source, GridSortCommandEventArgs e)
        {
            SortExpression = e.SortExpression;
            GridSortExpression newSortExpression = new GridSortExpression();

            switch (e.OldSortOrder)
            {

                // With no previous order on the column, the stored SortType is flipped: ASC
                // becomes DESC and DESC becomes ASC. Any other stored value adds no expression.
                case GridSortOrder.None:
                    {
                        if (SortType == "ASC")
                        {
                            newSortExpression.FieldName = e.SortExpression;
                            newSortExpression.SortOrder = GridSortOrder.Descending;
                            SortType = "DESC";
                            e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortExpression);
                        }
                        else if (SortType == "DESC")
                        {
                            newSortExpression.FieldName = e.SortExpression;
                            newSortExpression.SortOrder = GridSortOrder.Ascending;
                            SortType = "ASC";
                            e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortExpression);
                        }
                    }
                    break;

                case GridSortOrder.Ascending:
                    {
                        newSortExpression.FieldName = e.SortExpression;
                        newSortExpression.SortOrder = GridSortOrder.Descending;
                        SortType = "DESC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortExpression);
                    }
                    break;

                case GridSortOrder.Descending:
                    {
                        newSortExpression.FieldName = e.SortExpression;
                        newSortExpression.SortOrder = GridSortOrder.Ascending;
                        SortType = "ASC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortExpression);
                    }
                    break;
            }

            // Cancels the grid's built-in sort so ordering comes only from the SortType and
            // SortExpression passed through SetSearchParameter.
            e.Canceled = true;
            SetSearchParameter();
            grdSpecificExtraWorkList.Rebind();
        }

        protected void ddlPeriods_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            // Storing 0 makes CurrentPageIndex read as 1, so a new period starts at the first
            // page. The old detail panel is hidden because its row may no longer be listed.
            grdSpecificExtraWorkList.DataBind();

            pnlExtraWorkDetail.Visible = false;
        }

        //ShowExtraWorkDetail
        private void ShowExtraWorkDetail(string pn, string yr,string db)
        {
            Personels personel = Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
            string isAdmin = personel.Permission;
            //ذخیره پرسنلی روی سشن برای استفاده در صورت کاربر مدیر هست
            Session.Add("pn", pn);
            // Page number, year and database kind go into Session under "pn", "Y" and "DB" for
            // later requests to read.
            Session.Add("Y", yr);
            Session.Add("DB", db);

            pnlExtraWorkDetail.Visible = true;

            //نمایش جزئیات درخواست
            DataSet ds = EspecificExtraWork.ExtraWorkDetailForPerson(pn, yr,db);
            try
            {
                // Only the first row of the first table is used. If the query returns no rows, the
                // empty catch below swallows the error and the labels keep their earlier text.
                DataRow row = ds.Tables[0].Rows[0];

                //تاریخ آخرین اصلاح
                lbllastChangeDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["lastChangeDate"].ToString());

                // شماره صفحه 
                lblpageNo.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["PAGENO"].ToString());
                //تاریخ درخواست
                lblReqestDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["RecDate"].ToString());

                //مسئول بررسی
                string perno = string.Empty;

                // ApprovedPerson "000" and "-1" map to fixed administrator labels. Any other value
                // is looked up as a personnel number to get a full name.
                if (row["ApprovedPerson"].ToString().Trim() == "000")
                    perno = "مدیر وینکارت";
                else if (row["ApprovedPerson"].ToString().Trim() == "-1")
                    perno = "مدیر وب کارت";
                else
                    perno = Personels.PesonnelFullName(row["ApprovedPerson"].ToString());

                //وضعیت
                int sType = Convert.ToInt32(row["status"]);
                // The status text is followed by a transferred or not-transferred suffix taken
                // from IsTransfer. Then one form of the letter yeh is replaced with another in the
                // whole string.
                lblStatus.Text = string.Format("{0}{1}", BrirariaUtility.StatusType(sType.ToString()) , (row["IsTransfer"].ToString().ToLower() == "true" ? " - انتقال داده شده " : " - انتقال داده نشده ")).Replace('ی', 'ي');

                lblApprovedBy.Text = perno;

                // نمایش گردش کار
                ShowExtraWorkWorkFlow(pn, "5", yr, db, row["IsTransfer"].ToString());
            }
            catch
            { }
        }

        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            //  پنل جزئیات را مخفی کن
            pnlExtraWorkDetail.Visible = false;

            // Like the other filter handlers, this resets to page 1, refreshes the search values,
            // and then binds.
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdSpecificExtraWorkList.DataBind();
            
        }

        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();

            grdSpecificExtraWorkList.DataBind();

            pnlExtraWorkDetail.Visible = false;
        }

        private string SearchKindMode(string searchKind)
        {
            // Returns a status condition fragment for each search kind. Kind "5" and any unmatched
            // value, such as "6", return an empty string. For example, "1" excludes statuses 2, 10
            // and 11.
            string fltr = string.Empty;
            if (searchKind == "1")
                // درخواست های جدید و بدون اقدام همکار
                fltr = @" status <> 2  AND status <> 10 AND status <> 11 ";
            else if (searchKind == "2")
                // درخواست های لغو شده
                fltr = @" status = 10 ";
            else if (searchKind == "3")
                // درخواست های تایید شده
                fltr = @" status = 1 ";
            else if (searchKind == "4")
                // درخواست های مردود شده
                fltr = @" status = 2 ";
            else if (searchKind == "5")
                // تمام درخواست ها
                fltr = "";
            else if (searchKind == "7")
                //در دست اقدام
                fltr = "status = 11";
            return fltr;
        }

        private void ShowExtraWorkWorkFlow(string pageNo, string pageType, string year, string database, string istransfer)
        {
            // The workflow grid is shown only when the request has not been transferred and the
            // database kind is "1". Otherwise a resource message replaces it, and the grid is
            // bound to null to clear old rows.
            if (istransfer.ToLower() != "true" && database == "1" )
            {
                grdPageCommentList.Visible = true;

                grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
                grdPageCommentList.DataBind();
                lblSpecificExtraWorkMessage.Visible = false;
            }
            else
            {
                grdPageCommentList.Visible = false;
                lblSpecificExtraWorkMessage.Visible = true;
                lblSpecificExtraWorkMessage.Text =talriVanResource.workFlowHiddenMessage;
                grdPageCommentList.DataSource = null;
                grdPageCommentList.DataBind();
                
            }

        }

        protected void GridOnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            // The new size is stored before SetSearchParameter, so the next bind fetches pages of
            // that size starting from page 1.
            PageSize = e.NewPageSize;
            //  پنل جزئیات را مخفی کن
            pnlExtraWorkDetail.Visible = false;

            SetSearchParameter();
            grdSpecificExtraWorkList.DataBind();
        }

        protected void GridOnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid's page index is zero-based and the stored one is one-based. For example,
            // clicking the second page gives NewPageIndex 1 and stores 2.
            CurrentPageIndex = e.NewPageIndex + 1;
            //  پنل جزئیات را مخفی کن
            pnlExtraWorkDetail.Visible = false;

            this.SetSearchParameter();
        }


    }
}
