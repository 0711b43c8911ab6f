/*
 * Lists extra-work requests in a grid filtered by period, section, status kind and two mode
 * checkboxes, shows one request's details and workflow, and approves, returns or deletes a single
 * request or a checked set. Paging, sort and select-all state live in ViewState, while the checked
 * rows, their page numbers, the detail flag, section and approval degree live in Session.
 * SetSearchParameter copies the filters onto static properties of EspecificExtraWork before each
 * grid bind. A row click calls ShowVacationDetail, which fills the labels and sets button
 * visibility, and the single-item buttons then act on lblpageNo and lblYear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using WebKart.Properties;

namespace WebKart.talriVan
{
    public partial class EspecificExtraWorkRequest : BasePage
    {

        /// <summary>
        /// Personnel number of the signed-in user, read again on every Page_Load and passed to
        /// Return, Approve and GetApproveDegree.
        /// </summary>
        string _perno = string.Empty;

        #region Property

        private const string StrPageSize = "PageSize";
        /// <summary>
        /// Rows per grid page, kept in ViewState. Page_Load sets it to 20 on first load and
        /// GridOnPageSizeChanged replaces it.
        /// </summary>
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

        private const string StrCurrentPageIndex = "CurrentPageIndex";
        public int CurrentPageIndex
        {
            get
            {
                // The stored index is 1-based, and a missing or zero value reads as 1. Callers can
                // therefore reset to the first page by writing 0.
                var pageIndex = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (pageIndex == 0)
                    pageIndex = 1;

                return pageIndex;
            }
            set
            {
                ViewState[StrCurrentPageIndex] = value;
            }
        }

        private const string StrTotalRowCount = "TotalRowCount";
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

        /// <summary>
        /// These Session entries are shared by every instance of this page in the same session,
        /// unlike the ViewState properties above.
        /// </summary>
        public static ArrayList Pages
        {
            // Holds the GridDataItem rows checked by the user. The bulk buttons act on a row only
            // while its page number is still in PageNumbers.
            get { return SessionList<ArrayList>("EspecificExtraWorkRequest.Pages"); }
            set { HttpContext.Current.Session["EspecificExtraWorkRequest.Pages"] = value; }
        }

        public static List<string> PageNumbers
        {
            // Holds the Latin-digit page numbers of the checked rows, used to test membership and
            // to re-select rows after a rebind.
            get { return SessionList<List<string>>("EspecificExtraWorkRequest.PageNumbers"); }
            set { HttpContext.Current.Session["EspecificExtraWorkRequest.PageNumbers"] = value; }
        }

        /// <summary>
        /// Creates and stores an empty T on first access, so the getters above never return null
        /// and callers can call Clear or Add directly.
        /// </summary>
        private static T SessionList<T>(string key) where T : class, new()
        {
            var session = HttpContext.Current.Session;
            var value = session[key] as T;
            if (value == null)
            {
                value = new T();
                session[key] = value;
            }
            return value;
        }

        private const string StrSortType = "SortType";
        public string SortType
        {
            get
            {
                // With nothing stored, the sort direction defaults to "DESC", which matches the
                // RecDate descending sort that SetSortParameterForGrid adds.
                return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString();
            }
            set
            {
                ViewState[StrSortType] = value;
            }
        }

        private const string StrSortExpression = "SortExpression";
        public string SortExpression
        {
            get
            {
                return ViewState[StrSortExpression] == null ? "RecDate" : ViewState[StrSortExpression].ToString();
            }
            set
            {
                ViewState[StrSortExpression] = value;
            }
        }

        private const string StrSelectAll = "SelectAll";
        public bool SelectAll
        {
            get
            {
                // With no stored value this reads as true. ddlSections_SelectedIndexChanged sets
                // it to true only for the "-1" section item.
                return ViewState[StrSelectAll] == null || Convert.ToBoolean(ViewState[StrSelectAll]);
            }
            set
            {
                ViewState[StrSelectAll] = value;
            }
        }
        #endregion

        #region Propertis

        private static bool ShowDetail
        {
            get
            {
                var value = HttpContext.Current.Session["EspecificExtraWorkRequest.ShowDetail"];
                // Reads as false when the entry is absent, so the page starts with the detail
                // hidden.
                return value != null && (bool)value;
            }
            set { HttpContext.Current.Session["EspecificExtraWorkRequest.ShowDetail"] = value; }
        }

        private static string Section
        {
            get { return HttpContext.Current.Session["EspecificExtraWorkRequest.Section"] as string; }
            set { HttpContext.Current.Session["EspecificExtraWorkRequest.Section"] = value; }
        }

        private static string AdminStatus
        {
            // Approval degree computed by GetApproveDegree for the shown request. btnApproveAll
            // overwrites it for each row it approves.
            get { return HttpContext.Current.Session["EspecificExtraWorkRequest.AdminStatus"] as string; }
            set { HttpContext.Current.Session["EspecificExtraWorkRequest.AdminStatus"] = value; }
        }

        #endregion

        #region Event's

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // If the personnel number cannot be read, the user is signed out, and the rest
                    // of the load still runs afterwards.
                    _perno = BasePage.PersonnelNo;
                }
                catch
                {
                    BasePage.SignOut();
                }

                if (!IsPostBack)
                {
                    // Admins do not see the "edited by me" and "can accept" filters, and the
                    // can-accept filter is forced off for them.
                    if (BasePage.isWebKartAdmin())
                    {
                        chkSearchMode.Visible = false;
                        chkCanAcceptMode.Checked = false;
                        chkCanAcceptMode.Visible = false;
                    }
                    PageSize = 20;
                    SelectAll = true;
                    Pages = new ArrayList();
                    PageNumbers = new List<string>();

                    // Sections must be loaded before loadGridAgain, because it reads
                    // ddlSections.SelectedValue.
                    loadSectionList();
                    loadGridAgain();

                    SetSortParameterForGrid();

                    // Session "pageIndex" starts at 0 and is later set to the clicked row's
                    // DataSetIndex in GridItemCommand.
                    Session.Add("pageIndex", 0);
                }

                // Runs on every request, not only the first, so the static search properties
                // reflect the current controls before any bind in this request.
                SetSearchParameter();



            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void GridOnItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                // Column 1 of the bound row is taken as the page number, converted to Latin digits
                // and compared with PageNumbers. This keeps checked rows selected across rebinds
                // and page changes.
                var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin((((DataRowView)e.Item.DataItem).Row.ItemArray[1]).ToString().Trim());
                if (PageNumbers.Contains(pageNo))
                    e.Item.Selected = true;
            }
        }

        protected void GridOnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // Writing 0 moves the page index back to page 1, since the getter maps 0 to 1.
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            pnlExtraWorkDetail.Visible = false;
            grdSpecificExtraworkList.DataBind();
        }

        protected void GridOnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid's index is zero-based and CurrentPageIndex is 1-based. For example,
            // NewPageIndex 2 becomes page 3.
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlExtraWorkDetail.Visible = false;
            SetSearchParameter();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the request whose page number and year are shown in the detail panel. On
            // success, the grid is rebound and every selection is dropped.
            if (EspecificExtraWork.Delete(lblpageNo.Text, lblYear.Text))
            {
                SetSearchParameter();
                grdSpecificExtraworkList.DataBind();
                loadGridAgain();
                Pages.Clear();
                PageNumbers.Clear();
                ShowDetail = false;
            }
            else
            {
                lblError.Text = talriVanResource.error;
            }
        }

        protected void ddlPeriods_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetGridParameters();
        }

        protected void GridSortCommand(object source, GridSortCommandEventArgs e)
        {
            try
            {
                // Sorting only applies when a section other than "0" is selected. Otherwise the
                // click is ignored and the grid's own sort still runs.
                if (ddlSections.SelectedValue != "0")
                {
                    SortExpression = e.SortExpression;
                    GridSortExpression gridSortExpression = new GridSortExpression();

                    switch (e.OldSortOrder)
                    {
                        case GridSortOrder.None:
                            // SortType holds the last direction chosen here. The new expression
                            // takes the opposite direction, so repeated clicks alternate between
                            // ASC and DESC.
                            if (SortType == "ASC")
                            {
                                gridSortExpression.FieldName = e.SortExpression;
                                gridSortExpression.SortOrder = GridSortOrder.Descending;
                                SortType = "DESC";
                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSortExpression);
                            }
                            else if (SortType == "DESC")
                            {
                                gridSortExpression.FieldName = e.SortExpression;
                                gridSortExpression.SortOrder = GridSortOrder.Ascending;
                                SortType = "ASC";

                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSortExpression);
                            }
                            break;
                        // When the grid reports an existing direction, it is reversed and SortType
                        // is updated to match.
                        case GridSortOrder.Ascending:
                            gridSortExpression.FieldName = e.SortExpression;
                            gridSortExpression.SortOrder = GridSortOrder.Descending;
                            SortType = "DESC";
                            e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSortExpression);
                            break;
                        case GridSortOrder.Descending:
                            gridSortExpression.FieldName = e.SortExpression;
                            gridSortExpression.SortOrder = GridSortOrder.Ascending;
                            SortType = "ASC";
                            e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSortExpression);
                            break;
                    }

                    // Cancelling stops the grid's built-in sort, so only the expression added
                    // above is applied on Rebind.
                    e.Canceled = true;
                    pnlExtraWorkDetail.Visible = false;
                    grdSpecificExtraworkList.Rebind();

                    // SortType and SortExpression are copied into the search parameters after
                    // Rebind, and LoadGridView then refreshes the bulk-button visibility.
                    SetSearchParameter();
                    LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "", ddlSections.SelectedItem.Value);
                }
            }
            catch
            {
                lblError.Text = talriVanResource.notValidFunction;
            }
        }

        /// <summary>
        /// Attached to each data row by GridItemCreated. Just before render, it makes the row's
        /// checkbox match its Selected state.
        /// </summary>
        private void GridItemPreRender(object sender, EventArgs e)
        {
            ((sender as GridDataItem)["CheckBoxTemplateColumn"].FindControl("CheckBox1") as CheckBox).Checked = (sender as GridDataItem).Selected;
        }

        protected void GridItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                // A row click replaces any multi-selection with just the clicked row, so the bulk
                // buttons would then act only on it.
                Pages.Clear();
                PageNumbers.Clear();

                GridDataItem dataItem = (e.Item as GridDataItem);
                (e.Item as GridDataItem).Selected = true;
                var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PAGENO"].Text.Trim());
                if (!PageNumbers.Contains(pageNo))
                {
                    Pages.Add(dataItem);
                    PageNumbers.Add(pageNo);
                }

                var year = dataItem["Year"].Text;

                // The clicked row's dataset index is stored for other code that reads Session
                // "pageIndex".
                Session["pageIndex"] = e.Item.DataSetIndex;
                ShowVacationDetail(pageNo, year);
            }
        }

        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            // Each filter change goes through SetGridParameters, which returns to page 1, rebinds
            // and clears the selection.
            SetGridParameters();
        }

        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetGridParameters();
        }

        protected void chkCanAcceptMode_CheckedChanged(object sender, EventArgs e)
        {
            SetGridParameters();
        }

        protected void chkSearchMode_CheckedChanged(object sender, EventArgs e)
        {
            SetGridParameters();
        }

        protected void btnShowList_Click(object sender, EventArgs e)
        {
            // Closes the detail view. It rebinds the list and clears the selection and the
            // ShowDetail flag.
            SetSearchParameter();
            grdSpecificExtraworkList.DataBind();
            pnlExtraWorkDetail.Visible = false;
            loadGridAgain();
            Pages.Clear();
            PageNumbers.Clear();
            ShowDetail = false;
        }

        protected void ToggleRowSelection(object sender, EventArgs e)
        {
            CheckBox chk = (sender as CheckBox);

            // The checkbox sits in a cell whose parent is the grid row, so two Parent steps reach
            // the GridDataItem.
            GridDataItem item = (GridDataItem)((chk.Parent.Parent as GridItem));

            var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(item["PAGENO"].Text.Trim());

            // A checked row is added only if its page number is new, so a row cannot appear twice
            // in PageNumbers.
            if (chk.Checked && !PageNumbers.Contains(pageNo))
            {
                Pages.Add(item);
                PageNumbers.Add(pageNo);
            }

            // Unchecking removes only the page number. The row stays in Pages but is skipped by
            // the bulk buttons, which check PageNumbers first.
            if (!chk.Checked && PageNumbers.Contains(pageNo))
            {
                PageNumbers.Remove(pageNo);
            }

            (chk.Parent.Parent as GridItem).Selected = chk.Checked;
        }

        /// <summary>
        /// Header checkbox handler. It walks only the rows of the current grid page
        /// (MasterTableView.Items), not every result.
        /// </summary>
        protected void ToggleSelectedState(object sender, EventArgs e)
        {
            CheckBox chk = (sender as CheckBox);
            // Checking the header adds every row on the page that is not already in PageNumbers,
            // and marks each row selected.
            if (chk.Checked)
            {
                foreach (GridDataItem item in grdSpecificExtraworkList.MasterTableView.Items)
                {
                    CheckBox hrmEmploymentDetailCheckBox = (item.FindControl("CheckBox1") as CheckBox);
                    hrmEmploymentDetailCheckBox.Checked = true;

                    GridDataItem gridItem = (GridDataItem)((hrmEmploymentDetailCheckBox.Parent.Parent as GridItem));
                    var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(gridItem["PAGENO"].Text.Trim());
                    if (!PageNumbers.Contains(pageNo))
                    {
                        Pages.Add(gridItem);
                        PageNumbers.Add(pageNo);
                    }
                    item.Selected = true;
                }
            }
            else
            {
                // Unchecking the header removes each row's page number from PageNumbers and clears
                // each row's Selected flag.
                foreach (GridDataItem item in grdSpecificExtraworkList.MasterTableView.Items)
                {
                    CheckBox hrmEmploymentDetailCheckBox = (item.FindControl("CheckBox1") as CheckBox);
                    hrmEmploymentDetailCheckBox.Checked = true;

                    GridDataItem gridItem = (GridDataItem)((hrmEmploymentDetailCheckBox.Parent.Parent as GridItem));
                    var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(gridItem["PAGENO"].Text.Trim());
                    if (PageNumbers.Contains(pageNo))
                    {
                        PageNumbers.Remove(pageNo);
                    }

                    item.Selected = false;
                }
            }
        }

        protected void GridItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                e.Item.PreRender += GridItemPreRender;
            }
        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "-1" item is the all-sections choice. SetSearchParameter later turns it into an
            // empty section filter.
            SelectAll = (ddlSections.SelectedValue == "-1");
            SetGridParameters();
        }

        protected void btnReturn_Click(object sender, EventArgs e)
        {
            pnlExtraWorkDetail.Visible = false;
            // Returns the request shown in the detail panel, using the current user's personnel
            // number.
            if (EspecificExtraWork.Return(lblpageNo.Text, lblYear.Text, _perno))
            {
                lblError.Text = talriVanResource.returnRequest;
                SetSearchParameter();
                grdSpecificExtraworkList.DataBind();
                loadGridAgain();
                Pages.Clear();
                PageNumbers.Clear();
                ShowDetail = false;
            }
            else
                lblError.Text = talriVanResource.error;

            ShowDetail = false;
        }

        protected void btnApprove_Click(object sender, EventArgs e)
        {
            pnlExtraWorkDetail.Visible = false;
            // Approves the shown request at the AdminStatus level that ShowVacationDetail computed
            // for it.
            var hasUpdate = EspecificExtraWork.Approve(BrirariaUtility.ConevertFarsiNumberToLatin(lblpageNo.Text), AdminStatus, lblYear.Text,
                _perno);
            if (hasUpdate)
            {
                Pages.Clear();
                PageNumbers.Clear();
                ShowDetail = false;
                lblError.Text = talriVanResource.approveRequest;
                SetSearchParameter();
                grdSpecificExtraworkList.DataBind();
                loadGridAgain();
            }
            else
                lblError.Text = talriVanResource.error;
        }

        protected void btnApproveAll_Click(object sender, EventArgs e)
        {
            var i = 0;
            // Walks the stored rows in order, and handles only those whose page number is still in
            // PageNumbers.
            while (i < Pages.Count)
            {
                GridDataItem item = (GridDataItem)Pages[i];
                var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(item["PAGENO"].Text.Trim());
                if (PageNumbers.Contains(pageNo))
                {
                    var perno = BrirariaUtility.ConevertFarsiNumberToLatin(item["PERNO"].Text);
                    var section = item["Section"].Text;
                    // An empty Status cell counts as 0.
                    var status = String.IsNullOrEmpty(item["Status"].Text) ? 0 : Convert.ToInt32(item["Status"].Text);
                    // The approval degree is computed per row from that row's personnel number,
                    // section and status. Each call overwrites the session AdminStatus.
                    AdminStatus = GetApproveDegree(perno, section, "-1", status.ToString());

                    // A row is approved only when a non-empty degree was found and its status is
                    // 0, 4 or 6 to 9. For example, status 5 or 10 is skipped without any message.
                    if (!String.IsNullOrEmpty(AdminStatus.Trim()) && (status == 0 || status == 4 || (status >= 6 && status <= 9)))
                    {
                        EspecificExtraWork.Approve(BrirariaUtility.ConevertFarsiNumberToLatin(item["PageNo"].Text.Trim())
                            , AdminStatus
                            , item["Year"].Text, PersonnelNo);
                    }
                }
                i += 1;
            }

            // After the loop, the list is rebound and the selection and detail flag are reset
            // whatever the individual results were.
            SetSearchParameter();
            grdSpecificExtraworkList.DataBind();
            loadGridAgain();
            Pages.Clear();
            PageNumbers.Clear();
            ShowDetail = false;
        }

        protected void btnReturnAll_Click(object sender, EventArgs e)
        {
            var i = 0;
            while (i < Pages.Count)
            {
                GridDataItem item = (GridDataItem)Pages[i];
                var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(item["PAGENO"].Text.Trim());
                if (PageNumbers.Contains(pageNo))
                {
                    var status = String.IsNullOrEmpty(item["Status"].Text) ? 0 : Convert.ToInt32(item["Status"].Text);

                    // The same status set as bulk approve (0, 4, 6 to 9) decides which checked
                    // rows are returned. No approval degree is needed here.
                    if (status == 0 || status == 4 || (status >= 6 && status <= 9))
                    {
                        EspecificExtraWork.Return(BrirariaUtility.ConevertFarsiNumberToLatin(item["PageNo"].Text.Trim())
                                                   , item["Year"].Text, PersonnelNo);
                    }
                }
                i += 1;
            }
            // Unlike bulk approve, this also resets the grid to page 1 before rebinding.
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdSpecificExtraworkList.DataBind();
            loadGridAgain();
            Pages.Clear();
            PageNumbers.Clear();
            ShowDetail = false;
        }

        #endregion

        #region Method's

        /// <summary>
        /// Adds a RecDate descending sort to the grid, which matches the SortType and
        /// SortExpression defaults.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var sortExpr = new GridSortExpression();

            sortExpr.SortOrder = GridSortOrder.Descending;
            sortExpr.FieldName = "RecDate";

            grdSpecificExtraworkList.MasterTableView.SortExpressions.AddSortExpression(sortExpr);
        }

        public void SetSearchParameter()
        {
            // The year is taken as the number at index 4 of TodayDate()'s result, and it prefixes
            // every date range below.
            var tday = Convert.ToInt32(BrirariaUtility.TodayDate()[4].ToString());

            EspecificExtraWork.PageIndex = CurrentPageIndex;

            var section = ddlSections.SelectedItem.Value;
            // "-1" (all sections) becomes an empty section filter.
            if (section == "-1") section = "";

            if (ddlPeriods.SelectedValue != "0")
            {
                var beginEnd = BrirariaDbConnection.GetBeginAndEndOfPeriod(ddlPeriods.SelectedValue);
                // For period "1" when the period begins in month "12", the begin date is put in
                // the previous year. For example, with tday Y and beginEnd ["12/..", "01/.."], the
                // range is (Y-1)/12/.. to Y/01/...
                if (ddlPeriods.SelectedValue == "1" && beginEnd[0].Substring(0, 2) == "12")
                {
                    EspecificExtraWork.BeginDateP = (tday - 1).ToString() + "/" + beginEnd[0];
                    EspecificExtraWork.EndDateP = (tday).ToString() + "/" + beginEnd[1];
                }
                else
                {
                    EspecificExtraWork.BeginDateP = tday.ToString() + "/" + beginEnd[0];
                    EspecificExtraWork.EndDateP = tday.ToString() + "/" + beginEnd[1];
                }
            }
            else
            {
                // With no period chosen ("0"), the range covers 01/01 to 12/30 of the current
                // year.
                EspecificExtraWork.BeginDateP = tday.ToString() + "/01/01";
                EspecificExtraWork.EndDateP = tday.ToString() + "/12/30";
            }

            EspecificExtraWork.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);

            // In can-accept mode, any search kind other than "1" gets the filter "status = -1".
            // Kind "6" is then switched to kind "1"'s filter, so kind "3" yields "status = -1" and
            // kind "6" yields the kind-1 filter.
            if (chkCanAcceptMode.Checked)
            {
                if (ddlSerachKind.SelectedValue != "1") EspecificExtraWork.StatusP = "status = -1";
                if (ddlSerachKind.SelectedValue == "6") EspecificExtraWork.StatusP = searchKindMode("1");
            }

            EspecificExtraWork.PageSize = PageSize;
            EspecificExtraWork.AdminPerno = BasePage.PersonnelNo;
            EspecificExtraWork.SelectAll = SelectAll;
            EspecificExtraWork.EditedByMe = chkSearchMode.Checked;
            EspecificExtraWork.JustCanApprove = chkCanAcceptMode.Checked;
            EspecificExtraWork.Section = section;
            EspecificExtraWork.SortType = SortType;
            EspecificExtraWork.SortExpression = SortExpression;
            // Period "0" is passed as an empty string, meaning no period.
            EspecificExtraWork.PeriodItem = ddlPeriods.SelectedValue == "0" ? string.Empty : ddlPeriods.SelectedValue;
        }

        //----------------SearchGrid

        private void LoadGridView(string status, string perno, string section)
        {
            // The callers in this class pass an empty perno, so from them only the bulk-button
            // toggling below runs. A non-empty perno would add an access check for non-admins.
            if (!string.IsNullOrEmpty(perno))
            {
                if (!BasePage.isWebKartAdmin())
                {
                    // The access check applies only when the first row of the admin's dedicated
                    // sections for code 6 is not "-1". A failed check shows an error and empties
                    // the grid.
                    if (Sections.AdminDedicatedSection(BasePage.PersonnelNo, 6).Tables[0].Rows[0][0].ToString().Trim() != "-1")
                    {
                        if (!Sections.CanAccessThisPersonInThisPermission(perno, BasePage.PersonnelNo, "65"))
                        {
                            lblError.Text = talriVanResource.canNotAccessThisPerson;

                            grdSpecificExtraworkList.DataSource = null;
                            grdSpecificExtraworkList.DataBind();

                            return;
                        }
                    }
                }
            }

            // Bulk approve and bulk return buttons are shown only for search kind "1".
            if (ddlSerachKind.SelectedItem.Value.Equals("1"))
            {
                btnApproveAll.Visible = true;
                btnReturnAll.Visible = true;
            }
            else
            {
                btnApproveAll.Visible = false;
                btnReturnAll.Visible = false;
            }


        }

        /// <summary>
        /// Hides the detail panel and refreshes the bulk buttons. Any exception shows an error and
        /// empties the grid.
        /// </summary>
        private void loadGridAgain()
        {
            pnlExtraWorkDetail.Visible = false;
            try
            {
                // Section value "0" skips the refresh.
                if (ddlSections.SelectedValue != "0") LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "", ddlSections.SelectedItem.Value);
            }
            catch
            {
                lblError.Text = talriVanResource.notValidFunction;
                grdSpecificExtraworkList.DataSource = null;
                grdSpecificExtraworkList.DataBind();
            }
        }

        /// <summary>
        /// Shared by the filter handlers. The page index is reset first, so SetSearchParameter
        /// passes page 1 before the bind.
        /// </summary>
        private void SetGridParameters()
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdSpecificExtraworkList.DataBind();
            loadGridAgain();
            Pages.Clear();
            PageNumbers.Clear();
        }

        private void InvisibleButtom()
        {
            btnApprove.Visible = false;
            btnReturn.Visible = false;
            btnDelete.Visible = false;
        } //hide button

        private void VisibleButtom()
        {
            btnApprove.Visible = true;
            btnReturn.Visible = true;
            btnDelete.Visible = true;
        } //show button

        /// <summary>
        /// Admins get every section. Other users get the sections returned for their personnel
        /// number with code 65.
        /// </summary>
        private void loadSectionList()
        {
            if (BasePage.isWebKartAdmin())
            {
                var dsSection = Sections.AllSection();
                foreach (DataRow r in dsSection.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
            }
            else
            {
                DataSet dsAdminSection = Sections.AdminDedicatedSection(BasePage.PersonnelNo, 65);
                // A non-admin with no dedicated sections is redirected to the site root, and the
                // response ends there.
                if (dsAdminSection.Tables[0].Rows.Count == 0)
                    Response.Redirect("~", true);

                // A first row with CODE "-1" gives the user the full section list instead of the
                // dedicated rows.
                if (dsAdminSection.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    DataSet dsSections = Sections.AllSection();
                    foreach (DataRow r in dsSections.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
                }
                else
                {
                    foreach (DataRow r in dsAdminSection.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
                }
            }
        }

        /// <summary>
        /// Maps a search-kind value to a SQL-like status condition. Kind "1" matches statuses 0, 4
        /// and every status above 5 except 10 and 11. Unknown kinds, including "2", return an empty
        /// string.
        /// </summary>
        private static string searchKindMode(string searchKind)
        {
            var status = string.Empty;
            switch (searchKind)
            {
                case "1":
                    status = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";
                    break;
                case "3":
                    status = " status = 1 ";
                    break;
                case "4":
                    status = " status = 2 ";
                    break;
                case "5":
                    status = " status = 10 ";
                    break;
                case "6":
                    status = " 1 = 1 ";
                    break;
                case "7":
                    status = " status = 11 ";
                    break;
            }

            return status;
        }

        /// <summary>
        /// Admins get the fixed degree "10". Other users get the degree from
        /// GetApproveDegreeForvacation with type 5, the page's section, status and owner.
        /// </summary>
        private string GetApproveDegree(string pagePerno, string section, string pageType, string status)
        {
            var approveDegree = string.Empty;

            // If IsFreeOFGroupManager is true for the current user, the section argument is
            // replaced by "-1".
            if (Personels.IsFreeOFGroupManager(_perno))
            {
                section = "-1";
            }

            if (!isWebKartAdmin())
            {
                var ApproveDegreeSM = Briraria.WebKart.Domain.Request.GetApproveDegreeForvacation(_perno, 5, section, pageType, status, pagePerno);
                approveDegree = ApproveDegreeSM;
            }
            else
            {
                approveDegree = "10";
            }
            return approveDegree;
        }

        /// <summary>
        /// Fills the comment grid with the workflow rows for the given page number, page type and
        /// year.
        /// </summary>
        private void ShowVacationWorkFlow(string pageNo, string pageType, string year)
        {
            grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
            grdPageCommentList.DataBind();
        }

        private void ShowVacationDetail(string pageNo, string year)
        {
            // Buttons are hidden first, so only the status rules below can reveal them.
            ShowDetail = true;
            InvisibleButtom();
            ShowVacationWorkFlow(pageNo, "5", year);
            // The page number, year and a "1" flag are stored in Session under "pn", "Y" and "DB"
            // for other code that reads those keys.
            Session.Add("pn", pageNo);
            Session.Add("Y", year);
            Session.Add("DB", "1");
            pnlExtraWorkDetail.Visible = true;
            DataSet ds = EspecificExtraWork.ExtraWorkDetailForPerson(pageNo, year, "1");
            try
            {
                lblName.Text = ds.Tables[0].Rows[0]["PersonName"].ToString();
                // The owner's personnel number is converted to Latin digits before it is passed to
                // GetApproveDegree.
                var perno = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["PERNo"].ToString());
                lbllastChangeDate.Text = ds.Tables[0].Rows[0]["lastChangeDate"].ToString();

                lblpageNo.Text = ds.Tables[0].Rows[0]["PAGENO"].ToString();
                lblBeginDate.Text = ds.Tables[0].Rows[0]["RecDate"].ToString();
                lblAmount.Text = BrirariaUtility.ConvertMinuteToHour3Section(ds.Tables[0].Rows[0]["Amount"].ToString(), 3);
                lblStatus.Text = BrirariaUtility.StatusType(ds.Tables[0].Rows[0]["status"].ToString());
                lblPeriod.Text = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["Period"].ToString());
                var status = ds.Tables[0].Rows[0]["status"].ToString();
                // The status label gets one of two fixed suffixes, depending on whether IsTransfer
                // reads "True".
                if (ds.Tables[0].Rows[0]["IsTransfer"].ToString() == "True")
                    lblStatus.Text += " - انتقال داده شده - ";
                else
                    lblStatus.Text += " - انتقال داده نشده - ";
                lblYear.Text = year;
                // The section is stored in Session and used by both the degree lookup and the
                // hierarchy check below.
                Section = ds.Tables[0].Rows[0]["Section"].ToString();

                AdminStatus = GetApproveDegree(perno, Section, "-1", status);
                // Status 0 or 4 shows approve, return and delete, but delete only for admins.
                if (Convert.ToInt32(status) == 0 || Convert.ToInt32(status) == 4)
                {
                    VisibleButtom();
                    if (!isWebKartAdmin())
                    {
                        btnDelete.Visible = false;
                    }
                }
                // For status 6 to 9, non-admins who are not IsFreeOFGroupManager get buttons only
                // at the right level. With a hierarchy for code 67, the degree must be exactly
                // status+1 (status 7 needs degree 8). Without one, any degree above the status is
                // enough. Delete stays hidden in both cases.
                if (Convert.ToInt32(status) >= 6 && Convert.ToInt32(status) <= 9)
                {
                    if (!isWebKartAdmin() && !Personels.IsFreeOFGroupManager(_perno))
                    {
                        if (Briraria.WebKart.Domain.Request.HasHierarchy(BasePage.PersonnelNo, 67, Section))
                        {
                            if (Convert.ToInt32(status) + 1 == Convert.ToInt32(AdminStatus))
                            {
                                VisibleButtom();
                                btnDelete.Visible = false;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(status) < Convert.ToInt32(AdminStatus))
                            {
                                VisibleButtom();
                                btnDelete.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Admins and IsFreeOFGroupManager users get the buttons for statuses 6 to
                        // 9, but the latter without delete.
                        VisibleButtom();
                        if (Personels.IsFreeOFGroupManager(_perno))
                        {
                            btnDelete.Visible = false;
                        }
                    }
                }
                // For status 2, only admins get delete.
                if (Convert.ToInt32(status) == 2)
                {
                    if (isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                    }
                }
                //اگر رد شده باشد و اپراتور باشد
                if (Convert.ToInt32(status) == 10 || Convert.ToInt32(status) == 1)
                {
                    if (isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                    }
                }

                // For status 11, admins get approve, return and delete, and other users get no
                // buttons.
                if (Convert.ToInt32(status) == 11)
                {
                    if (isWebKartAdmin())
                    {
                        VisibleButtom();
                    }
                }
            }
            catch { }
        }

        #endregion

    }
}
