  /*
   * Lists the signed-in user's extra-work requests in a Telerik grid, filtered by a Persian
   * (Shamsi) date range and a status choice, and shows one request's details when its row is
   * clicked. Paging and sorting state lives in ViewState properties, and SetSearchParameter copies
   * that state plus the filter inputs onto ExtraWork before the grid binds. Every handler that
   * changes a filter, page or sort order updates those properties first, then calls
   * SetSearchParameter, then binds. A row click loads the details panel and stores the page
   * number, year and database kind in Session. The delete and edit buttons then read those Session
   * values back.
   */
  using System;
using System.Drawing;
using System.Data;
using System.Web;
using System.Globalization;
using System.Web.Security;
using System.Web.UI.WebControls;
using KingOf.Net.Web.UI.WebControls;

using Telerik.Web;
using Telerik.Web.UI;
using Briraria.WebKart.Domain;
using WebKart.Properties;

namespace WebKart.talriVan
{
    public class extraWorkReqList : BasePage
    {

        /// <summary>
        /// Instance fields hold values only for the current request; DbKind is set by the row-click
        /// handler just before showExtraWorkDetail reads it.
        /// </summary>
        String perno = String.Empty;
        String PageNo = String.Empty;
        String year = String.Empty;
        String DbKind = String.Empty;

        protected System.Web.UI.WebControls.Image imgKarkarddetail;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected System.Web.UI.WebControls.Panel pnlBeginDate;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected System.Web.UI.WebControls.Panel pnlEndDate;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected System.Web.UI.WebControls.DropDownList ddlSerachKind;
        protected System.Web.UI.WebControls.Button btnSearchRequest;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected Telerik.Web.UI.RadGrid grdExtraWorks;
        protected System.Web.UI.WebControls.ObjectDataSource extraWorkODS;
        protected System.Web.UI.WebControls.Panel pnlMissionDetail;
        protected System.Web.UI.WebControls.Label lblPageKind;
        protected System.Web.UI.WebControls.Label lblPageNumber;
        protected System.Web.UI.WebControls.Label lbllastChangeDate;
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.Label lblApprovedBy;
        protected System.Web.UI.WebControls.Label lblStatus;
        protected System.Web.UI.WebControls.Label lblDescript;
        protected System.Web.UI.WebControls.Label lblPersonelsName;
        protected System.Web.UI.WebControls.Label lblExtraWorkMessage;
        protected Telerik.Web.UI.RadGrid grdPageCommentList;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.WebControls.Button btnEdit;
        protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";
        /// <summary>
        /// Convert.ToInt32 of a missing ViewState entry returns 0, so this reads 0 until Page_Load
        /// sets it to 20 on first load.
        /// </summary>
        public int PageSize
        {
            get { return Convert.ToInt32(ViewState[StrPageSize]); }
            set { ViewState[StrPageSize] = value; }
        }
        /// <summary>
        /// One-based page index: handlers store 0 to mean "reset", and the getter turns 0 (or a
        /// missing entry) into 1, so the first page is always 1.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                int _currentPageIndex = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (_currentPageIndex == 0) _currentPageIndex = 1;

                return _currentPageIndex;
            }
            set { ViewState[StrCurrentPageIndex] = value; }
        }
        public Int32 TotalRowCount
        {
            get { return Convert.ToInt32(ViewState[StrTotalRowCount]); }
            set { ViewState[StrTotalRowCount] = value; }
        }
        /// <summary>
        /// Defaults to "DESC" and SortExpression to "BEGINDATE", matching the initial grid sort
        /// that SetSortParameterForGrid adds.
        /// </summary>
        public string SortType
        {
            get { return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString(); }
            set { ViewState[StrSortType] = value; }
        }
        public string SortExpression
        {
            get { return ViewState[StrSortExpression] == null ? "BEGINDATE" : ViewState[StrSortExpression].ToString(); }
            set { ViewState[StrSortExpression] = value; }
        }
        /// <summary>
        /// Runs on every request from Page_Load, and again in handlers after they change paging,
        /// sorting or filters, so ExtraWork holds the current values before the grid binds.
        /// </summary>
        public void SetSearchParameter()
        {
            ExtraWork.PageIndex = CurrentPageIndex;
            ExtraWork.PageSize = PageSize;
            ExtraWork.AdminPerno = BasePage.PersonnelNo;
            ExtraWork.BeginDateP = txtbeginDate.Text;
            ExtraWork.EndDateP = txtEndDate.Text;
            // The status value passed here is the where-clause fragment from searchKindMode, not
            // the raw dropdown value.
            ExtraWork.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);
            ExtraWork.Perno = BasePage.PersonnelNo;
            ExtraWork.SortExpression = SortExpression;
            ExtraWork.SortType = SortType;
        }

        /// <summary>
        /// Adds a descending BEGINDATE sort to the master table so the grid's sort state agrees
        /// with the default SortExpression and SortType; it is called only on the first load.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            GridSortExpression expression = new GridSortExpression();
            expression.SortOrder = GridSortOrder.Descending;
            expression.FieldName = "BEGINDATE";
            grdExtraWorks.MasterTableView.SortExpressions.AddSortExpression(expression);
        }

        /// <summary>
        /// On the first load, fills default dates and page size and sets the grid sort. On every
        /// request it then pushes the search parameters.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // If PID is absent, QueryString returns null and ToString throws; that exception,
                // or a decode failure, falls through to the signed-in user's number.
                perno = BrirariaUtility.DecodeContent(Request.QueryString["PID"].ToString());
            }
            catch
            {
                perno = BasePage.PersonnelNo;
            }

            if (!IsPostBack)
            {
                // Start date defaults to the first day of a year, taking element 4 of TodayDate()
                // as that year, formatted as year/01/01; the end date becomes the last day of the
                // year.
                txtbeginDate.Text = String.Format("{0}/{1}/{2}", BrirariaUtility.TodayDate()[4], "01", "01");
                txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();

                PageSize = 20;
                if (checkDate())
                {
                  
                    SetSortParameterForGrid();
                    loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
                }

            }

            SetSearchParameter();
        }

        #region beginDate
        /// <summary>
        /// Converts the picked Gregorian DateTime to Persian year/month/day, with month and day
        /// passed through To2Digit, and commits the text to the extender's target box.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar shamsiDate = new System.Globalization.PersianCalendar();
            DateTime selectedDate = beginDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(shamsiDate.GetDayOfMonth(selectedDate).ToString());
            string month = BrirariaUtility.To2Digit(shamsiDate.GetMonth(selectedDate).ToString());
            string selecteddate = shamsiDate.GetYear(selectedDate).ToString() + "/" + month + "/" + day;
            PopupControlExtender1.Commit(selecteddate);
        }
        #endregion

        #region endDate
        /// <summary>
        /// Same conversion as the start calendar, committed through the second popup extender to
        /// the end-date box.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar shamsiDate = new System.Globalization.PersianCalendar();
            DateTime selectedDate = endDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(shamsiDate.GetDayOfMonth(selectedDate).ToString());
            string month = BrirariaUtility.To2Digit(shamsiDate.GetMonth(selectedDate).ToString());
            string selecteddate = shamsiDate.GetYear(selectedDate).ToString() + "/" + month + "/" + day;
            PopupControlExtender2.Commit(selecteddate);
        }
        #endregion


        /// <summary>
        /// Only re-runs the date check and clears lblError when the dates pass; it binds nothing
        /// itself, so callers bind the grid before calling it.
        /// </summary>
        private void loadGridView(string status)
        {

            if (!checkDate())
                return;

            lblError.Text = string.Empty;
        }

        /// <summary>
        /// Returns true when either box is empty or CompareDates gives 1 or any value other than 2
        /// or 3. On an invalid date or a result of 2 or 3, it shows the matching resource message,
        /// empties the grid and returns false.
        /// </summary>
        private Boolean checkDate()
        {
            Boolean flag = true;
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    int diff = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    if (diff == 2)
                    {
                        lblError.Text = talriVanResource.CompareDates;
                        grdExtraWorks.DataSource = null;
                        grdExtraWorks.DataBind();
                        flag = false;
                    }
                    else if (diff == 1)
                    {
                        flag = true;
                    }
                    else if (diff == 3)
                    {
                        lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                        grdExtraWorks.DataSource = null;
                        grdExtraWorks.DataBind();
                        flag = false;
                    }
                }
                else
                {
                    lblError.Text = talriVanResource.wrongDate;
                    grdExtraWorks.DataSource = null;
                    grdExtraWorks.DataBind();
                    flag = false;
                }
            else
                flag = true;

            return flag;

        }

        /// <summary>
        /// Deletes the request shown in the details panel, using its page number with Farsi digits
        /// converted to Latin digits. Session keys are case-insensitive, so "y" reads the year
        /// stored as "Y" by showExtraWorkDetail.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            pnlMissionDetail.Visible = false;
            if (ExtraWork.DeleteExtraWork(BrirariaUtility.ConevertFarsiNumberToLatin(lblPageNumber.Text), Session["y"].ToString()))
            {
                lblError.Text = talriVanResource.deleteRequest;
                // The search parameters are pushed again before DataBind so the grid reloads with
                // the current filters after the row is removed.
                SetSearchParameter();
                grdExtraWorks.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }
            else
                lblError.Text = talriVanResource.error;
        }

        /// <summary>
        /// An empty lblPersonelsName marks an individual request and opens the single-request
        /// editor; otherwise it opens the group editor. The null-conditional reads leave y or dbk
        /// empty in the URL when the Session key is missing.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
           
            if (String.IsNullOrEmpty(lblPersonelsName.Text))
            {
               Response.Redirect("addExtraWorkRequest.aspx?paid=" + BrirariaUtility.ConevertFarsiNumberToLatin(lblPageNumber.Text) + "&y=" + Session["y"]?.ToString() + "&dbk=" + Session["DB"]?.ToString());
            }
            else
            {
                Response.Redirect("addExtraWorkGroupRequest.aspx?paid=" + BrirariaUtility.ConevertFarsiNumberToLatin(lblPageNumber.Text) + "&y=" + Session["y"]?.ToString() + "&dbk=" + Session["DB"]?.ToString());
            }
        }

        /// <summary>
        /// A new search only runs when the dates are valid, and it returns to the first page by
        /// storing 0 in CurrentPageIndex.
        /// </summary>
        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            pnlMissionDetail.Visible = false;
            if (checkDate())
            {
                CurrentPageIndex = 0;
                SetSearchParameter();
                grdExtraWorks.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }
        }

        /// <summary>
        /// Turns the dropdown value into a where-clause fragment on status. "5" and any unlisted
        /// value, for example "6", give an empty string, so no status filter is applied.
        /// </summary>
        private string searchKindMode(string searchKind)
        {
            string strWhereClause = String.Empty;
            if (searchKind == "1")
                strWhereClause = " status <> 1  AND status <> 10 AND status <> 11 ";
            else if (searchKind == "2")
                strWhereClause = " status = 10 ";
            else if (searchKind == "3")
                strWhereClause = " status = 1 ";
            else if (searchKind == "4")
                strWhereClause = " status = 2 ";
            else if (searchKind == "7")
                strWhereClause = " status = 11 ";
            else if (searchKind == "5")
                strWhereClause = "";
            return strWhereClause;
        }

        /// <summary>
        /// Changing the status filter restarts at page 1, rebinds and hides any open details panel,
        /// since the selected row may no longer be listed.
        /// </summary>
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdExtraWorks.DataBind();
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            pnlMissionDetail.Visible = false;
        }

        /// <summary>
        /// Fills the details panel from the first row of ExtraWorkDetail. It also stores pn, y and
        /// d in Session so the delete and edit buttons can act on this request later.
        /// </summary>
        private void showExtraWorkDetail(string pn, string y, string d)
        {
            pnlMissionDetail.Visible = true;
            Personels personelDetail = Personels.BrirariaPersonelDetail(BasePage.PersonnelNo);
            String Permission = personelDetail.Permission;

            Session.Add("pn", pn);

            Session.Add("Y", y);

            Session.Add("DB", d);

            DataSet dsExtraWorkDetail = ExtraWork.ExtraWorkDetail(pn, y, d, BasePage.PersonnelNo);
            // Any exception inside, such as an empty result table or a short permission string, is
            // swallowed, so the labels set before the failure stay and the rest keep their old
            // values.
            try
            {
                

                DataRow dr = dsExtraWorkDetail.Tables[0].Rows[0];

                    lblName.Text =  dr["personName"].ToString();
                lbllastChangeDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["lastChangeDate"].ToString());
                lblPageNumber.Text = BrirariaUtility.ConevertLatinNumberToFarsi(pn);

                // Statuses 0, 1, 2 and 4 allow editing except status 1. Status 1 can be deleted
                // only when character 15 of the user's permission string is "1", and any other
                // status hides both buttons.
                int status = Convert.ToInt32(dr["status"]);
                switch (status)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 4:
                        btnEdit.Visible = status != 1;
                        //تاييد نشده
                        if(status==1)
                            btnDelete.Visible = (Permission[15].ToString() == "1") ? true : false;
                        else
                            btnDelete.Visible = true;
                        break;
                    default:
                        btnDelete.Visible = false;
                        btnEdit.Visible = false;
                        break;

                }

                     // The status text gets the "not transferred" suffix only when IsTransfer is
                     // not "true" and DbKind is "1"; showExtraWorkReqWorkFlow uses the same test
                     // to decide whether to show the workflow.
                     lblStatus.Text = BrirariaUtility.StatusType(status.ToString()) + ((dr["IsTransfer"].ToString().ToLower() != "true" && DbKind == "1") ? " - انتقال داده نشده - " : " - انتقال داده شده - ");
                // User-supplied text is HTML-encoded because the label renders raw HTML here,
                // which the <br/> separator needs.
                lblDescript.Text = String.Format("{0} : {1}<br/>تائید / رد کننده : {2}", HttpUtility.HtmlEncode(lblName.Text), HttpUtility.HtmlEncode(dsExtraWorkDetail.Tables[0].Rows[0]["userDescription"].ToString()), HttpUtility.HtmlEncode(dr["adminDescription"].ToString()));
                lblDescript.Attributes.Add("style", "display: block;width: 90%;word-break: break-word;");

                // Two reserved approver codes, "000" and "-1", map to fixed labels; any other
                // value is looked up as a personnel number.
                if (dr["approvedBy"].ToString().Trim() == "000")
                    lblApprovedBy.Text = "مدیر وینکارت";
                else if (dr["approvedBy"].ToString().Trim() == "-1")
                    lblApprovedBy.Text = "مدیر وب کارت";
                else
                    lblApprovedBy.Text = Personels.BrirariaPersonelDetail(dr["approvedBy"].ToString()).PersonName;

                if (String.IsNullOrEmpty(dr["PersonelsName"].ToString()))
                {
                    lblPersonelsName.Visible = false;
                    lblPageKind.Text = "درخواست انفرادی";
                }
                else
                {
                    lblPersonelsName.Text = HttpUtility.HtmlEncode(dr["PersonelsName"].ToString());
                    lblPersonelsName.Visible = true;
                    lblPageKind.Text = "درخواست گروهی";
                }
                // Page type "4" is passed to the workflow query together with this request's page
                // number, year and database kind.
                showExtraWorkReqWorkFlow(pn, "4", y, d, dr["IsTransfer"].ToString());
            }
            catch { }
        }

        /// <summary>
        /// Toggles the sort direction for the clicked column. From no prior order, it flips the
        /// stored SortType, so an ASC column becomes DESC and a DESC column becomes ASC; otherwise
        /// it inverts the grid's old order.
        /// </summary>
        protected void grdExtraWorks_SortCommand(object source, GridSortCommandEventArgs e)
        {
            string orderKind = string.Empty;
            SortExpression = e.SortExpression;
            GridSortExpression sortExpr = new GridSortExpression();
            switch (e.OldSortOrder)
            {
                case GridSortOrder.None:
                    if (SortType == "ASC")
                    {
                        sortExpr.FieldName = e.SortExpression;
                        sortExpr.SortOrder = GridSortOrder.Descending;
                        SortType = "DESC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    }
                    else if (SortType == "DESC")
                    {
                        sortExpr.FieldName = e.SortExpression;
                        sortExpr.SortOrder = GridSortOrder.Ascending;
                        SortType = "ASC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    }
                    break;
                case GridSortOrder.Ascending:
                    //ordering descending
                    sortExpr.FieldName = e.SortExpression;
                    sortExpr.SortOrder = GridSortOrder.Descending;
                    SortType = "DESC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    break;
                case GridSortOrder.Descending:
                    sortExpr.FieldName = e.SortExpression;
                    sortExpr.SortOrder = GridSortOrder.Ascending;
                    SortType = "ASC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    break;
            }
            // Cancelling stops the grid's own sorting, so ordering comes only from the
            // SortExpression and SortType pushed to ExtraWork before Rebind.
            e.Canceled = true;
            SetSearchParameter();
            grdExtraWorks.Rebind();
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
        }

        /// <summary>
        /// Binds the approval workflow only for requests that are not transferred and come from
        /// database kind "1"; otherwise it shows a message and binds an empty source so stale rows
        /// disappear.
        /// </summary>
        private void showExtraWorkReqWorkFlow(string pageNo, string pageType, string y, string database, string istransfer)
        {
            if (istransfer.ToLower() != "true" && database == "1")
            {
                this.grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, y);
                this.grdPageCommentList.DataBind();
                lblExtraWorkMessage.Visible = false;
            }
            else
            {
                lblExtraWorkMessage.Visible = true;
                lblExtraWorkMessage.Text = talriVanResource.workFlowHiddenMessage;
                this.grdPageCommentList.DataSource = null;
                this.grdPageCommentList.DataBind();
            }
        }

        /// <summary>
        /// A new page size resets to the first page, because the old index may not exist with the
        /// new size.
        /// </summary>
        protected void grdExtraWorks_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            pnlMissionDetail.Visible = false;
            grdExtraWorks.DataBind();
        }

        protected void grdExtraWorks_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // Telerik's page index is zero-based while CurrentPageIndex is one-based; for example,
            // NewPageIndex 2 stores 3.
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlMissionDetail.Visible = false;
            SetSearchParameter();
        }

        /// <summary>
        /// Rows whose isGroup cell text is exactly "1" are painted dark green to mark group
        /// requests; header, footer and other item types are skipped.
        /// </summary>
        protected void grdExtraWorks_OnItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
            {
                GridDataItem item = e.Item as GridDataItem;
                if (item["isGroup"].Text != "1")
                    return;

                e.Item.BackColor = Color.DarkGreen;
            }         
        }

        /// <summary>
        /// A row click reads the row's page number (converting Farsi digits), year and database
        /// kind, marks the row selected and opens its details.
        /// </summary>
        protected void grdExtraWorks_OnItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick")
            {
                if (e.Item is GridDataItem)
                {
                    GridDataItem item = e.Item as GridDataItem;
                    e.Item.Selected = true;
                    PageNo = BrirariaUtility.ConevertFarsiNumberToLatin(item["PAGENO"].Text);
                    year = item["Year"].Text;
                    DbKind = item["DBKIND"].Text;
                    showExtraWorkDetail(PageNo, year, DbKind);
                }
            }
        }
    }
}
