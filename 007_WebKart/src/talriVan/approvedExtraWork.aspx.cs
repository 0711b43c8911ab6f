/*
 * Builds a searchable list of extra-work requests with status 10 in a Telerik RadGrid, filtered by
 * a date range and an organisational section. Paging and sorting state lives in ViewState through
 * the properties below. SetSearchParameter copies that state, the two date textboxes and the
 * section dropdown onto ExtraWork's members before every rebind. On the first request Page_Load
 * fills the dropdown according to the user's admin rights. The search, page and sort handlers each
 * update the state, then refresh the grid. NeedDataSource runs LoadGridAgain, and ItemCreated
 * fills each row's nested detail panel from ExtraWork.ExtraWorkDetail.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WebKart.Properties;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using System.Web.Services;
using Stimulsoft.Report.Web;
using Stimulsoft.Report;

namespace WebKart.talriVan
{
    public partial class approvedExtraWork : BasePage
    {
        #region Const
        /// <summary>
        /// ViewState keys for the properties below, so paging and sorting choices survive this
        /// page's postbacks.
        /// </summary>
        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";
        #endregion

        #region Properties

        /// <summary>
        /// Rows per grid page. It is 0 until Page_Load stores 20 on the first request, and
        /// afterwards only the page-size handler changes it.
        /// </summary>
        public int PageSize
        {
            get => Convert.ToInt32(ViewState[StrPageSize]);
            set => ViewState[StrPageSize] = value;
        }

        /// <summary>
        /// One-based page number. A missing entry converts to 0 and is read back as 1, so handlers
        /// return to the first page by assigning 0.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                int currentPageIndex = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (currentPageIndex == 0)
                {
                    currentPageIndex = 1;
                }
                return currentPageIndex;
            }
            set => ViewState[StrCurrentPageIndex] = value;
        }

        public int TotalRowCount
        {
            get => Convert.ToInt32(ViewState[StrTotalRowCount]);
            set => ViewState[StrTotalRowCount] = value;
        }
        /// <summary>
        /// Sort direction, "ASC" or "DESC", defaulting to "DESC" until the sort handler flips it.
        /// </summary>
        public string SortType
        {
            get => ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString();
            set => ViewState[StrSortType] = value;
        }
        /// <summary>
        /// Column passed to the query, defaulting to "BEGINDATE" to match the initial grid sort
        /// added by SetSortParameterForGrid.
        /// </summary>
        public string SortExpression
        {
            get => ViewState[StrSortExpression] == null ? "BEGINDATE" : ViewState[StrSortExpression].ToString();
            set => ViewState[StrSortExpression] = value;
        }
        #endregion

        #region check Date
        /// <summary>
        /// Checks the date textboxes only when both are filled and writes the reason for any
        /// failure to lblError. If either is empty the check passes, and SetSearchParameter falls
        /// back to the whole current year.
        /// </summary>
        private bool CheckDate()
        {
            if (txtbeginDate.Text == "" || txtEndDate.Text == "")
                return true;

            if (!BrirariaUtility.CheckInputDate(txtbeginDate.Text) || !BrirariaUtility.CheckInputDate(txtEndDate.Text))
            {
                lblError.Text = talriVanResource.wrongDate;
                return false;
            }
            
            // A CompareDates result of 1 passes, while 2 and 3 fail with their messages. Any other
            // value reaches the final return false without setting a message.
            switch (BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text))
            {
                case 2:
                    lblError.Text = talriVanResource.CompareDates;
                    return false;
                case 1:
                    return true;
                case 3:
                    lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                    return false;
            }

            return false;
        }

        #endregion

        #region Set Parameter

        /// <summary>
        /// Must run before each bind so the query sees the current page, size, dates, section,
        /// status and sort. Page_Load calls it on every postback, and each handler calls it again
        /// after changing state.
        /// </summary>
        public void SetSearchParameter()
        {
            ExtraWork.PageIndex = CurrentPageIndex;
            // "-1", the all-sections item, becomes an empty section filter. The placeholder "0" is
            // passed through unchanged.
            var section = ddlSections.SelectedItem.Value;
            if (section == "-1")
                section = "";
            ExtraWork.PageSize = PageSize;
            ExtraWork.AdminPerno = BasePage.PersonnelNo;
            // Element 4 of TodayDate() serves as the year. If either date box is empty, both typed
            // dates are ignored; for example, with 1402 the range becomes "1402/01/01" to
            // "1402/12/30".
            var currentYear = BrirariaUtility.TodayDate()[4];
            if (string.IsNullOrEmpty(txtbeginDate.Text) || string.IsNullOrEmpty(txtEndDate.Text))
            {
                ExtraWork.BeginDateP = $"{currentYear}/{"01/01"}";
                ExtraWork.EndDateP = $"{currentYear}/{"12/30"}";
            }
            else
            {
                ExtraWork.BeginDateP = txtbeginDate.Text;
                ExtraWork.EndDateP = txtEndDate.Text;
            }
            ExtraWork.Section = section;
            ExtraWork.EditedByMe = false;
            ExtraWork.JustCanApprove = false;
            ExtraWork.StatusP = "status = 10";
            ExtraWork.SortExpression = SortExpression;
            ExtraWork.SortType = SortType;

        }

        /// <summary>
        /// Marks BEGINDATE descending on the grid header at first load, agreeing with the SortType
        /// and SortExpression defaults so the header and the query match.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var sortExpression = new GridSortExpression();
            sortExpression.SortOrder = GridSortOrder.Descending;
            sortExpression.FieldName = "BEGINDATE";
            grdExtraReqList.MasterTableView.SortExpressions.AddSortExpression(sortExpression);
        }

        #endregion

        #region AllFunction

        /// <summary>
        /// The section list and initial sort are built only on the first request. On postbacks they
        /// come back from ViewState, and the search parameters are set again from them, so a grid
        /// that binds without one of the handlers below queries with this page's values.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                SetSearchParameter();
                return;
            }
            PageSize = 20;
            SetSortParameterForGrid();
            // Admins get the placeholder followed by every section. No SelectedValue is set, so
            // the first item, the placeholder, is selected.
            if (isWebKartAdmin())
            {
                DataSet ds = Sections.AllSection();
                System.Web.UI.WebControls.ListItem listItem = new System.Web.UI.WebControls.ListItem
                {
                    Text = "انتخاب کنید",
                    Value = "0"
                };
                this.ddlSections.Items.Add(listItem);
                foreach (DataRow dr in ds.Tables[0].Rows)
                    this.ddlSections.Items.Add(new System.Web.UI.WebControls.ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
            }
            else
            {
                // Non-admins see only the sections dedicated to their personnel number, and the
                // result must hold at least one row. A first CODE of "-1" opens every section to
                // them.
                var ds = Sections.AdminDedicatedSection(BasePage.PersonnelNo, 23);
                if (ds.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    // In this branch the "-1" all-sections item comes first and the placeholder is
                    // added last, so it must be selected explicitly.
                    var allSectionDs = Sections.AllSection();

                    System.Web.UI.WebControls.ListItem listItem = new System.Web.UI.WebControls.ListItem();
                    listItem.Text = "تمام قسمت ها";
                    listItem.Value = "-1";
                    this.ddlSections.Items.Add(listItem);
                    foreach (DataRow dr in allSectionDs.Tables[0].Rows)
                        this.ddlSections.Items.Add(new System.Web.UI.WebControls.ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));

                    System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
                    li.Text = "انتخاب کنید";
                    li.Value = "0";
                    this.ddlSections.Items.Add(li);

                    ddlSections.SelectedValue = "0";
                }
                else
                {
                    // The placeholder goes first and is selected, followed by only the dedicated
                    // rows.
                    System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
                    li.Text = "انتخاب کنید";
                    li.Value = "0";
                    ddlSections.Items.Add(li);
                    ddlSections.SelectedValue = "0";
                    foreach (DataRow dr in ds.Tables[0].Rows)
                        this.ddlSections.Items.Add(new System.Web.UI.WebControls.ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
            }
            // Rebind raises NeedDataSource, which runs LoadGridAgain with the parameters just set.
            SetSearchParameter();
            grdExtraReqList.Rebind();
        }

        /// <summary>
        /// Turns the picked date into Persian yyyy/MM/dd with two-digit month and day; for example,
        /// year 1402, month 3, day 7 becomes "1402/03/07". The popup extender commits the value,
        /// and the grid stays hidden until the search button shows it again.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var persianDate = new System.Globalization.PersianCalendar();
            var date = new DateTime();
            date = this.beginDateCalander.SelectedDate;
            PopupControlExtender1.Commit(persianDate.GetYear(date) + "/" + BrirariaUtility.To2Digit(persianDate.GetMonth(date).ToString()) + "/" + BrirariaUtility.To2Digit(persianDate.GetDayOfMonth(date).ToString()));
            grdExtraReqList.Visible = false;
        }

        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var persianDate = new System.Globalization.PersianCalendar();
            var date = new DateTime();
            date = this.endDateCalander.SelectedDate;
            PopupControlExtender2.Commit(persianDate.GetYear(date) + "/" + BrirariaUtility.To2Digit(persianDate.GetMonth(date).ToString()) + "/" + BrirariaUtility.To2Digit(persianDate.GetDayOfMonth(date).ToString()));
            grdExtraReqList.Visible = false;
        }



        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            // Undoes the hiding done by the calendar handlers. Assigning 0 makes CurrentPageIndex
            // read as the first page.
            grdExtraReqList.Visible = true;
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdExtraReqList.Rebind();
        }

        protected void grdExtraReqList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadGridAgain();
        }

        /// <summary>
        /// Validates only: a date failure leaves its message in lblError, and the placeholder "0"
        /// returns early. The catch reports notValidFunction if reading SelectedValue throws, and
        /// no data source is assigned here.
        /// </summary>
        public void LoadGridAgain()
        {
            if (!CheckDate())
                return;
            try
            {
                var section = ddlSections.SelectedValue;
                if (section == "0")
                    return;
            }
            catch
            {
                lblError.Text = talriVanResource.notValidFunction;
            }
        }

        /// <summary>
        /// Only nested detail views are filled; all other grid items return at once.
        /// </summary>
        protected void grdExtraReqList_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType != GridItemType.NestedView)
                return;
            var itemId = "";
            // The parent's DataItem is null when the item is rebuilt from ViewState rather than
            // bound, so details are filled only during a data bind.
            DataRowView dataItem = ((GridNestedViewItem)e.Item).ParentItem.DataItem as DataRowView;
            if (dataItem == null)
                return;
            DataRow dr = dataItem.Row;
            // pageNo and year from the parent row identify the request, and the perno digits are
            // converted from Farsi to Latin before the query.
            itemId = dr["pageNo"].ToString();
            var extraWorkDetail = ExtraWork.ExtraWorkDetail(itemId, dr["year"].ToString(), "1",
                BrirariaUtility.ConevertFarsiNumberToLatin(dr["perno"].ToString()));
            // Only the first detail row is used, so the query must return at least one row. Free
            // text is HTML-encoded because lblDesc joins the encoded name and descriptions with a
            // literal <br/> that must still render as markup. Numbers are shown in Farsi digits.
            var infoDr = extraWorkDetail.Tables[0].Rows[0];
            ((Label)e.Item.FindControl("lblName")).Text = HttpUtility.HtmlEncode(infoDr["PersonName"].ToString());
            ((Label)e.Item.FindControl("lbllastChangeDate")).Text =
                BrirariaUtility.ConevertLatinNumberToFarsi(infoDr["lastChangeDate"].ToString());
            ((Label)e.Item.FindControl("lblpageNo")).Text =
                BrirariaUtility.ConevertLatinNumberToFarsi(itemId);
            ((Label)e.Item.FindControl("lblDate")).Text = BrirariaUtility.ConevertLatinNumberToFarsi(infoDr["beginDate"].ToString());
            ((Label)e.Item.FindControl("lblRegDate")).Text = BrirariaUtility.ConevertLatinNumberToFarsi(infoDr["requestDate"].ToString());
            ((Label)e.Item.FindControl("lblBeginTime")).Text = BrirariaUtility.ConevertLatinNumberToFarsi(infoDr["beginTime"].ToString());
            ((Label)e.Item.FindControl("lblEndTime")).Text = BrirariaUtility.ConevertLatinNumberToFarsi(infoDr["endTime"].ToString());
            ((Label)e.Item.FindControl("lblStatus")).Text = BrirariaUtility.StatusType(infoDr["status"].ToString());
            ((Label)e.Item.FindControl("lblDesc")).Text =
            $"{((Label)e.Item.FindControl("lblName")).Text} : {HttpUtility.HtmlEncode(infoDr["userDescription"].ToString())}<br/>تائید / رد کننده : {HttpUtility.HtmlEncode(infoDr["adminDescription"].ToString())}";
            // A non-empty PersonelsName marks a group request and shows the member list. Otherwise
            // the list label is hidden and the request is labelled individual.
            if (!string.IsNullOrEmpty(infoDr["PersonelsName"].ToString()))
            {
                ((Label)e.Item.FindControl("lblpersonelList")).Text = HttpUtility.HtmlEncode(infoDr["PersonelsName"].ToString());
                ((Label)e.Item.FindControl("lblRequestType")).Text = "درخواست گروهی";
            }
            else
            {
                ((Label)e.Item.FindControl("lblpersonelList")).Visible = false;
                ((Label)e.Item.FindControl("lblRequestType")).Text = "درخواست انفرادی";
            }
        }

        #endregion

        #region Grid Event

        /// <summary>
        /// Returns to the first page and stores the new size before the parameters are reset and
        /// the grid rebinds.
        /// </summary>
        protected void grdExtraReqList_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            grdExtraReqList.Rebind();
        }

        protected void grdExtraReqList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid's index is zero-based and the stored index is one-based; for example, the
            // third page arrives as 2 and is stored as 3. No rebind is called here.
            CurrentPageIndex = e.NewPageIndex + 1;
            SetSearchParameter();
        }

        protected void grdExtraReqList_OnSortCommand(object source, GridSortCommandEventArgs e)
        {
            // Toggles the direction from the grid's previous order for the clicked column.
            SortExpression = e.SortExpression;
            var sortExpression = new GridSortExpression();
            switch (e.OldSortOrder)
            {
                // With no previous order, the stored SortType is flipped; for example, the default
                // "DESC" becomes "ASC". Any other stored value adds no expression.
                case GridSortOrder.None:
                    if (this.SortType == "ASC")
                    {
                        sortExpression.FieldName = e.SortExpression;
                        sortExpression.SortOrder = GridSortOrder.Descending;
                        this.SortType = "DESC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpression);
                    }
                    else if (this.SortType == "DESC")
                    {
                        sortExpression.FieldName = e.SortExpression;
                        sortExpression.SortOrder = GridSortOrder.Ascending;
                        this.SortType = "ASC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpression);
                    }
                    break;
                case GridSortOrder.Ascending:
                    sortExpression.FieldName = e.SortExpression;
                    sortExpression.SortOrder = GridSortOrder.Descending;
                    this.SortType = "DESC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpression);
                    break;
                case GridSortOrder.Descending:
                    sortExpression.FieldName = e.SortExpression;
                    sortExpression.SortOrder = GridSortOrder.Ascending;
                    this.SortType = "ASC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpression);
                    break;
            }
            // Cancelling stops the grid's own sorting, so row order comes from the query through
            // SortExpression and SortType after the rebind below.
            e.Canceled = true;
            SetSearchParameter();
            this.grdExtraReqList.Rebind();
        }

        #endregion
    }
}
