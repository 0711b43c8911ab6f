/*
 * Runs a page that lists requests from IoInfo in the grdIOList grid, shows one request in a detail
 * panel, and lets the user approve, reject, return or delete requests one at a time or in bulk.
 * Paging, sort and the all-sections flag live in ViewState, and SetSearchParameter copies them,
 * together with the filter controls, into IoInfo. Most handlers that change the list follow the
 * same order: update that state, call SetSearchParameter, clear SelectedPages, DataBind, then call
 * LoadGridAgain to validate dates, check access and set the bulk-button visibility. A row click
 * calls ShowIoDetail, which sets AdminStatus, Year, Section and two ViewState entries that the
 * approve, reject and return handlers read later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using KingOf.Net.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using System.Drawing;
using WebKart.Properties;
using System.Linq;

namespace WebKart.talriVan
{
    public partial class ioRequest : BasePage
    {
        /// <summary>
        /// Personnel number captured in Page_Load on every request. It is passed as the acting user
        /// to return, approve and reject, and a non-empty value turns on the access check in
        /// LoadGridView.
        /// </summary>
        private string _perno = string.Empty;

        /// <summary>
        /// ViewState keys for the properties below, so paging, sort and section state survive
        /// postbacks without session storage.
        /// </summary>
        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";
        private const string StrSelectAll = "SelectAll";

        /// <summary>
        /// Returns 0 while unset, because Convert.ToInt32(null) gives 0. Page_Load sets it to 20 on
        /// first load, and the grid's page-size event overwrites it.
        /// </summary>
        public int PageSize
        {
            get { return Convert.ToInt32(ViewState[StrPageSize]); }
            set { ViewState[StrPageSize] = value; }
        }

        /// <summary>
        /// A stored 0 reads back as 1, so setting 0 means "first page". Handlers reset it to 0 when
        /// the filter changes, and grdIOList_OnPageIndexChanged stores the grid's zero-based index
        /// plus one. Example: stored 0 or 1 both give 1, and stored 3 gives 3.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                int currentIndex = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (currentIndex == 0) currentIndex = 1;
                return currentIndex;
            }
            set { ViewState[StrCurrentPageIndex] = value; }
        }

        public int TotalRowCount
        {
            get { return Convert.ToInt32(ViewState[StrTotalRowCount]); }
            set { ViewState[StrTotalRowCount] = value; }
        }

        /// <summary>
        /// Defaults to "DESC" when unset. GrdIoListSortCommand flips it on each sort click, and
        /// SetSearchParameter passes it to IoInfo.
        /// </summary>
        public string SortType
        {
            get { return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString(); }
            set { ViewState[StrSortType] = value; }
        }

        /// <summary>
        /// Defaults to the CLOCKDATE column, matching the initial grid sort added by
        /// SetSortParameterForGrid.
        /// </summary>
        public string SortExpression
        {
            get { return ViewState[StrSortExpression] == null ? "CLOCKDATE" : ViewState[StrSortExpression].ToString(); }
            set { ViewState[StrSortExpression] = value; }
        }

        /// <summary>
        /// An unset value counts as true. DdlSectionsSelectedIndexChanged makes it true only when
        /// the "-1" all-sections entry is chosen.
        /// </summary>
        public bool SelectAll
        {
            get { return ViewState[StrSelectAll] == null || Convert.ToBoolean(ViewState[StrSelectAll]); }
            set { ViewState[StrSelectAll] = value; }
        }

        /// <summary>
        /// Copies the current page, filters and sort into IoInfo. Page_Load calls it on every
        /// request, and handlers call it again after changing CurrentPageIndex, PageSize or the
        /// sort, because the Page_Load call ran before those changes.
        /// </summary>
        public void SetSearchParameter()
        {
            IoInfo.PageIndex = CurrentPageIndex;
            var section = ddlSections.SelectedItem.Value;
            // The "-1" all-sections entry is sent to IoInfo as an empty section.
            if (section == "-1") section = "";
            var today = BrirariaUtility.TodayDate();
            IoInfo.PageSize = PageSize;
            IoInfo.AdminPerno = PersonnelNo;
            // The fifth element of TodayDate is used as the year part of a yyyy/MM/dd string, as
            // Page_Load also does.
            var currentPersianYear = today[4];

            // If either date box is empty, the whole year from 01/01 to 12/30 is searched instead
            // of the typed range. CheckDate skips validation in that case, so this default is what
            // applies.
            if (string.IsNullOrEmpty(txtbeginDate.Text) || (string.IsNullOrEmpty(txtEndDate.Text)))
            {
                IoInfo.BeginDateP = String.Format("{0}/{1}", currentPersianYear, ("01/01"));
                IoInfo.EndDateP = String.Format("{0}/{1}", currentPersianYear, "12/30");
            }
            else
            {
                IoInfo.BeginDateP = txtbeginDate.Text;
                IoInfo.EndDateP = txtEndDate.Text;
            }

            // The status filter is the text fragment chosen by SearchKindMode for the selected
            // search kind. An unknown kind gives an empty filter.
            IoInfo.StatusP = SearchKindMode(ddlSerachKind.SelectedItem.Value);

            // With the can-accept box ticked, any kind other than "1" is forced to "status = -1",
            // except kind "6", which then gets kind "1"'s filter. Example: kind "3" ticked gives
            // "status = -1", kind "6" ticked gives the kind-1 filter, and kind "1" keeps its own
            // filter.
            if (chkCanAcceptMode.Checked)
            {
                if (ddlSerachKind.SelectedValue != "1") IoInfo.StatusP = "status = -1";
                if (ddlSerachKind.SelectedValue == "6") IoInfo.StatusP = SearchKindMode("1");
            }

            IoInfo.EditedByMe = chkSearchMode.Checked;
            IoInfo.JustCanApprove = chkCanAcceptMode.Checked;
            IoInfo.Section = section;
            IoInfo.SortExpression = SortExpression;
            IoInfo.SortType = SortType;
            IoInfo.SelectAll = SelectAll;
        }

        /// <summary>
        /// Adds a descending CLOCKDATE sort to the grid's master table. This matches the SortType
        /// and SortExpression defaults, so the grid's sort arrow agrees with the sort sent to
        /// IoInfo on first load.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var objsortExpr = new GridSortExpression();
            objsortExpr.SortOrder = GridSortOrder.Descending;
            objsortExpr.FieldName = "CLOCKDATE";
            grdIOList.MasterTableView.SortExpressions.AddSortExpression(objsortExpr);
        }

        /// <summary>
        /// On first load it seeds the date range, page size, the all-sections flag and the section
        /// list, then loads and sorts the grid. On every request it ends by refreshing IoInfo from
        /// the controls before any postback event handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // If PersonnelNo throws, the user is signed out; the rest of the method still runs
            // afterwards.
            try
            {
                _perno = PersonnelNo;
            }
            catch
            {
                SignOut();
            }
            if (!IsPostBack)
            {
                var today = BrirariaUtility.TodayDate();
                // The begin date becomes the first day of the current year in yyyy/MM/dd form; the
                // end date comes from GetLastDayOfYear.
                txtbeginDate.Text = string.Format("{0}/{1}/{2}", today[4], "01", "01");
                txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();
                PageSize = 20;
                SelectAll = true;
                // The section list must be filled before LoadGridAgain, which reads
                // ddlSections.SelectedValue and SelectedItem.
                LoadSectionList();

                LoadGridAgain();
                SetSortParameterForGrid();

                // Admins never see the edited-by-me and can-accept filters. Unticking can-accept
                // keeps SetSearchParameter from narrowing their status filter.
                if (isWebKartAdmin())
                {
                    chkSearchMode.Visible = false;
                    chkCanAcceptMode.Visible = false;
                    chkCanAcceptMode.Checked = false;
                }
            }

            // Runs on postbacks too, so IoInfo reflects the posted control values before the event
            // handlers below run.
            SetSearchParameter();
        }

        /// <summary>
        /// Converts the picked calendar date to Persian-calendar year, month and day, passes month
        /// and day through To2Digit, and joins them as year/month/day. The text goes to the popup
        /// extender, which commits it to its target control.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var pc = new System.Globalization.PersianCalendar();
            var dt = beginDateCalander.SelectedDate;
            var day = (BrirariaUtility.To2Digit(pc.GetDayOfMonth(dt).ToString()));
            var month = (BrirariaUtility.To2Digit(pc.GetMonth(dt).ToString()));
            var s = pc.GetYear(dt) + "/" + month + "/" + day;

            PopupControlExtender1.Commit(s);
        }

        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var pc = new System.Globalization.PersianCalendar();
            var dt = endDateCalander.SelectedDate;
            var day = (BrirariaUtility.To2Digit(pc.GetDayOfMonth(dt).ToString()));
            var month = (BrirariaUtility.To2Digit(pc.GetMonth(dt).ToString()));
            var s = pc.GetYear(dt) + "/" + month + "/" + day;

            PopupControlExtender2.Commit(s);
        }

        /// <summary>
        /// Attached to each data row by GrdIoListItemCreated. It runs late in the page cycle and
        /// makes the row checkbox show the row's Selected flag, whatever value was set on the
        /// checkbox earlier in the request.
        /// </summary>
        private void grdIOList_ItemPreRender(object sender, EventArgs e)
        {
            var row = (GridDataItem)sender;
            var chkbox = (CheckBox)row["CheckBoxTemplateColumn"].FindControl("CheckBox1");
            chkbox.Checked = ((sender as GridDataItem).Selected == true);
        }

        /// <summary>
        /// A row click makes that row the only selection, records its index in
        /// Session["pageIndex"], and opens its details.
        /// </summary>
        protected void GrdIoListItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick")
            {
                if (e.Item is GridDataItem)
                {
                    // Clearing first means a row click replaces any checkbox selection with just
                    // this row.
                    SelectedPages.Clear();
                    var item = e.Item as GridDataItem;
                    e.Item.Selected = true;
                    lblError.Visible = false;
                    // Page numbers and dates in the grid cells are displayed with Farsi digits, so
                    // they are converted to Latin digits before being used as keys.
                    var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(item["PageNo"].Text.Trim());
                    if (!SelectedPages.Contains(item))
                    {
                        SelectedPages.Add(item);
                    }

                    // The request year is the first four characters of the converted clock date.
                    // Example: "1402/05/10" gives "1402".
                    var thisYear = BrirariaUtility.ConevertFarsiNumberToLatin(item["CLOCKDATE"].Text).Substring(0, 4);
                    Session["pageIndex"] = e.Item.DataSetIndex;

                    ShowIoDetail(pageNo, thisYear);
                }
            }
        }

        /// <summary>
        /// Handles the grid's own sort command: it records the new field and direction, cancels the
        /// grid's built-in sort, and reloads through IoInfo so the sort is applied where the data
        /// is fetched.
        /// </summary>
        protected void GrdIoListSortCommand(object source, GridSortCommandEventArgs e)
        {
            pnlvacationDetail.Visible = false;
            // Invalid dates leave the error text set by CheckDate and skip the sort.
            if (!CheckDate())
            {
                return;
            }

            try
            {
                if (ddlSections.SelectedValue != "0")
                {
                    SortExpression = e.SortExpression;
                    var objsortExpr = new GridSortExpression();

                    // Ascending flips to Descending and Descending flips to Ascending. With no
                    // previous order, the stored SortType decides, and its default "DESC" makes
                    // the first click on a new column ascending.
                    switch (e.OldSortOrder)
                    {
                        case GridSortOrder.None:
                            if (SortType == "ASC")
                            {
                                objsortExpr.FieldName = e.SortExpression;
                                objsortExpr.SortOrder = GridSortOrder.Descending;
                                SortType = "DESC";
                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(objsortExpr);
                            }
                            else if (SortType == "DESC")
                            {
                                objsortExpr.FieldName = e.SortExpression;
                                objsortExpr.SortOrder = GridSortOrder.Ascending;
                                SortType = "ASC";
                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(objsortExpr);
                            }
                            break;

                        case GridSortOrder.Ascending:
                            objsortExpr.FieldName = e.SortExpression;
                            objsortExpr.SortOrder = GridSortOrder.Descending;
                            SortType = "DESC";
                            e.Item.OwnerTableView.SortExpressions.AddSortExpression(objsortExpr);
                            break;

                        case GridSortOrder.Descending:
                            objsortExpr.FieldName = e.SortExpression;
                            objsortExpr.SortOrder = GridSortOrder.Ascending;
                            SortType = "ASC";
                            e.Item.OwnerTableView.SortExpressions.AddSortExpression(objsortExpr);
                            break;
                    }

                    // Cancelling stops Telerik from applying its own sort. SetSearchParameter then
                    // pushes the new SortExpression and SortType before Rebind.
                    e.Canceled = true;
                    SetSearchParameter();
                    grdIOList.Rebind();
                    LoadGridView(SearchKindMode(ddlSerachKind.SelectedItem.Value), "",
                        ddlSections.SelectedItem.Value);
                }
            }
            catch
            {
                // Any exception in the sort path is shown as the generic not-valid message and the
                // grid is left as it was.
                lblError.Text = talriVanResource.notValidFunction;
            }
        }

        /// <summary>
        /// Same conversion as beginDateCalander_SelectionChanged, writing to the same extender, so
        /// either handler name can be wired to the begin-date calendar.
        /// </summary>
        protected void BeginDateCalanderSelectionChanged(object sender, EventArgs e)
        {
            var pc = new System.Globalization.PersianCalendar();
            var dt = beginDateCalander.SelectedDate;
            var day = (BrirariaUtility.To2Digit(pc.GetDayOfMonth(dt).ToString()));
            var month = (BrirariaUtility.To2Digit(pc.GetMonth(dt).ToString()));
            var s = pc.GetYear(dt) + "/" + month + "/" + day;

            PopupControlExtender1.Commit(s);
        }

        /// <summary>
        /// Same conversion as endDateCalander_SelectionChanged, writing to PopupControlExtender2.
        /// </summary>
        protected void EndDateCalanderSelectionChanged(object sender, EventArgs e)
        {
            var pc = new System.Globalization.PersianCalendar();
            var dt = endDateCalander.SelectedDate;
            var day = (BrirariaUtility.To2Digit(pc.GetDayOfMonth(dt).ToString()));
            var month = (BrirariaUtility.To2Digit(pc.GetMonth(dt).ToString()));
            var s = pc.GetYear(dt) + "/" + month + "/" + day;

            PopupControlExtender2.Commit(s);
        }

        /// <summary>
        /// Fills the editable request date (TextBox11) through PopupControlExtender31, using the
        /// same Persian-date format that BtnApproveClick validates.
        /// </summary>
        protected void IoDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var pc = new System.Globalization.PersianCalendar();
            var dt = PersianCalendar11.SelectedDate;
            var day = (BrirariaUtility.To2Digit(pc.GetDayOfMonth(dt).ToString()));
            var month = (BrirariaUtility.To2Digit(pc.GetMonth(dt).ToString()));
            var s = pc.GetYear(dt) + "/" + month + "/" + day;

            PopupControlExtender31.Commit(s);
        }

        /// <summary>
        /// Starts a new search from the first page with no selected rows.
        /// </summary>
        protected void BtnSearchRequestClick(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdIOList.DataBind();
            LoadGridAgain();
        }

        /// <summary>
        /// Validates the date range, then runs the access check and bulk-button visibility in
        /// LoadGridView. The detail panel is hidden because the row it showed may no longer be
        /// listed.
        /// </summary>
        private void LoadGridAgain()
        {
            // The label is made visible so a CheckDate or access message shows. LoadGridView hides
            // it again when the check passes.
            lblError.Visible = true;
            pnlvacationDetail.Visible = false;
            if (!CheckDate())
            {
                return;
            }

            try
            {
                // A section value of "0" skips LoadGridView entirely.
                if (ddlSections.SelectedValue != "0")
                {
                    LoadGridView(SearchKindMode(ddlSerachKind.SelectedItem.Value), "",
                        ddlSections.SelectedItem.Value);
                }
            }
            catch
            {
                // On any exception the grid is emptied, so a stale list is not shown beside the
                // error message.
                lblError.Text = talriVanResource.notValidFunction;
                grdIOList.DataSource = null;
                grdIOList.DataBind();
            }
        }

        /// <summary>
        /// Deletes the request whose number ShowIoDetail put in lblpageNo. On success the list is
        /// reloaded from page state and the detail view is closed.
        /// </summary>
        protected void BtnDeleteClick(object sender, EventArgs e)
        {
            if (IoInfo.DeleteIoRequest(lblpageNo.Text))
            {
                lblError.Text = talriVanResource.deleteRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdIOList.DataBind();
                LoadGridAgain();
                ShowDetail = false;
            }
            else lblError.Text = talriVanResource.error;

            // Runs whether or not the delete succeeded, so the master page's button texts are
            // refreshed after every attempt. The null-conditional skips it when the master is not
            // talriVan.
            talriVan baseMaster = Master as talriVan;
            baseMaster?.SetButtonsTexts("io");
        }

        /// <summary>
        /// Returns the shown request, with the comment text, using _perno as the acting user.
        /// </summary>
        protected void BtnReturnClick(object sender, EventArgs e)
        {
            // AdminStatus is set by ShowIoDetail from GetApproveDegree. An empty value means the
            // user has no approval degree for this request, so the action is refused before any
            // data call.
            if (string.IsNullOrEmpty(AdminStatus))
            {
                lblError.Visible = true;
                lblError.Text = talriVanResource.InsuficentPerivilageForApproveDenyReturnRequest;
                return;
            }
            pnlvacationDetail.Visible = false;
            if (IoInfo.ReturnIoRequest(lblpageNo.Text, _perno,txtAdminParaf.Text))
            {
                lblError.Text = talriVanResource.returnRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdIOList.DataBind();
                LoadGridAgain();
                ShowDetail = false;
            }
            else lblError.Text = talriVanResource.error;

            var baseMaster = Master as talriVan;
            baseMaster?.SetButtonsTexts("io");
        }

        /// <summary>
        /// Approves the shown request. When the evacuation fields are visible and the date was
        /// changed, the new date is validated first and sent with the chosen IO type and time.
        /// </summary>
        protected void BtnApproveClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AdminStatus))
            {
                lblError.Visible = true;
                lblError.Text = talriVanResource.InsuficentPerivilageForApproveDenyReturnRequest;
                return;
            }
            pnlvacationDetail.Visible = false;

            // The checks run only when TextBox11 holds a date different from the original stored
            // in ViewState["IoBeginDate"] by SetEvacautionSetting. An unchanged or empty date
            // skips straight to approval.
            if (!string.IsNullOrEmpty(TextBox11.Text) && ViewState["IoBeginDate"].ToString() != TextBox11.Text)
            {
                // A malformed date or time returns without setting any message.
                if (!BrirariaUtility.CheckInputDate(TextBox11.Text))
                {
                    return;
                }
                if (!BrirariaUtility.CheckInputTime(txtIoTime.Text))
                {
                    return;
                }
                // Ordinal comparison of zero-padded yyyy/MM/dd strings orders them by date, so any
                // date after the fourth TodayDate element is refused. Example: "1402/05/11"
                // against "1402/05/10" compares greater and is rejected.
                if (string.CompareOrdinal(TextBox11.Text, BrirariaUtility.TodayDate()[3].ToString()) > 0)
                {
                    lblError.Visible = true;
                    lblError.Text = talriVanResource.ioWrongDate;
                    return;
                }

                var webSetting = WebSetting.ReadWebKartSetting();

                // With AllowIoInCurrentDay "0", today's date is refused. With AllowIoInCurrentDay
                // "1" and IoEndDay "0", every day except today is refused. Example: under "1"/"0",
                // yesterday's date is rejected. Other setting combinations go on to the range
                // check.
                if (webSetting.AllowIoInCurrentDay == "0" && BrirariaUtility.ConvertShamsiToMiladi(TextBox11.Text).Date == DateTime.Now.Date)
                {
                    lblError.Visible = true;
                    lblError.Text = talriVanResource.IoNotInRange;
                    return;
                }
                if (webSetting.AllowIoInCurrentDay == "1" && webSetting.IoEndDay == "0" && BrirariaUtility.ConvertShamsiToMiladi(TextBox11.Text).Date != DateTime.Now.Date)
                {
                    lblError.Visible = true;
                    lblError.Text = talriVanResource.IoNotInRange;
                    return;
                }
                // The final range check uses the request owner's number stored in
                // ViewState["Perno1"] by ShowIoDetail, with the new date as both start and end.
                if (!BrirariaUtility.checkInvalidRange(WebSetting.ReadWebKartSetting(), ViewState["Perno1"].ToString(), TextBox11.Text, TextBox11.Text, BrirariaUtility.requestTypeEnum.IO))
                {
                    lblError.Visible = true;
                    lblError.Text = talriVanResource.IoNotInRange;
                    return;
                }
            }
            // Year comes from ShowIoDetail, taken from the request's clock date, not from the
            // typed date.
            if (IoInfo.ApproveIoRequest(lblpageNo.Text, AdminStatus, _perno, txtAdminParaf.Text, rdbIO.SelectedValue, TextBox11.Text, txtIoTime.Text, Year))
            {
                ShowDetail = false;
                lblError.Text = talriVanResource.approveRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdIOList.DataBind();
                LoadGridAgain();
                // The edit fields are cleared only on success, so after a failure the user can
                // correct them and try again.
                rdbIO.SelectedValue = null;
                TextBox11.Text = string.Empty;
                txtIoTime.Text = string.Empty;
            }
            else lblError.Text = talriVanResource.error;

            var baseMaster = Master as talriVan;
            baseMaster?.SetButtonsTexts("io");
        }

        /// <summary>
        /// Rejects the shown request with the comment text, using _perno as the acting user.
        /// </summary>
        protected void BtnRejectClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AdminStatus))
            {
                lblError.Visible = true;
                // Same refusal as the return and approve handlers, but this one reads the message
                // through BrirariaResourceManager by key instead of the generated resource
                // property.
                lblError.Text = new WebKart.brirariaWinkartClass.BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
                return;
            }
            pnlvacationDetail.Visible = false;
            if (IoInfo.RejectIoRequest(lblpageNo.Text, _perno, txtAdminParaf.Text))
            {
                lblError.Text = talriVanResource.rejectRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdIOList.DataBind();
                LoadGridAgain();
                ShowDetail = false;
            }
            else lblError.Text = talriVanResource.error;

            var baseMaster = Master as talriVan;
            baseMaster?.SetButtonsTexts("io");
        }

        /// <summary>
        /// Changing the section restarts from page one. Only the "-1" entry sets SelectAll, which
        /// SetSearchParameter then passes to IoInfo.
        /// </summary>
        protected void DdlSectionsSelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SelectAll = ddlSections.SelectedValue == "-1";
            SetSearchParameter();
            SelectedPages.Clear();
            grdIOList.DataBind();
            LoadGridAgain();
        }

        /// <summary>
        /// Search kind also controls the bulk buttons, which LoadGridView sets through
        /// LoadGridAgain.
        /// </summary>
        protected void DdlSerachKindSelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdIOList.DataBind();
            LoadGridAgain();
        }

        protected void ChkSearchModeCheckedChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdIOList.DataBind();
            LoadGridAgain();

        }

        /// <summary>
        /// Same reload as a search, but it also closes the detail view.
        /// </summary>
        protected void BtnShowListClick(object sender, EventArgs e)
        {
            pnlvacationDetail.Visible = false;
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdIOList.DataBind();
            LoadGridAgain();
            ShowDetail = false;
        }

        /// <summary>
        /// Adds or removes one row in SelectedPages to match its checkbox, then sets the row's
        /// Selected flag, which pre-render copies back to the checkbox.
        /// </summary>
        protected void ToggleRowSelection(object sender, EventArgs e)
        {
            var chkbox = sender as CheckBox;
            // The checkbox sits in a cell, and the cell sits in the grid row, so two Parent steps
            // reach the row.
            var page = (GridDataItem)(chkbox.Parent.Parent as GridItem);
            if ((chkbox.Checked && !SelectedPages.Contains(page)))
            {
                SelectedPages.Add(page);
            }
            else
            {
                // Removal matches on the PAGENO cell text, not on the row object, so an entry
                // added for the same request on an earlier postback is still found.
                var pageNo = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => t["PAGENO"].Text.ToString() == page["PAGENO"].Text.ToString());
                if (pageNo != null)
                {
                    SelectedPages.Remove(pageNo);
                }
            }

            (chkbox.Parent.Parent as GridItem).Selected = chkbox.Checked;
        }

        /// <summary>
        /// The header checkbox selects or clears every row on the current page, keeping
        /// SelectedPages in step.
        /// </summary>
        protected void ToggleSelectedState(object sender, EventArgs e)
        {
            var headerCheckBox = (sender as CheckBox);
            if (headerCheckBox.Checked)
            {
                // Only the rows on the current page are enumerated, so rows on other pages keep
                // their selection state.
                foreach (GridDataItem dataItem in grdIOList.MasterTableView.Items)
                {
                    var checkbox = (CheckBox)dataItem.FindControl("CheckBox1");
                    if (checkbox != null)
                    {
                        checkbox.Checked = true;
                        var page = (GridDataItem)(checkbox.Parent.Parent as GridItem);
                        if (page != null && !SelectedPages.Contains(page))
                        {
                            SelectedPages.Add(page);
                        }
                    }

                    dataItem.Selected = true;
                }
            }
            else
            {
                foreach (GridDataItem dataItem in grdIOList.MasterTableView.Items)
                {
                    var checkbox = (CheckBox)dataItem.FindControl("CheckBox1");
                    // The checkbox value set here is replaced during pre-render by the row's
                    // Selected flag, which is set to false below, so the box shows unchecked.
                    checkbox.Checked = true;

                    var page = (GridDataItem)(checkbox.Parent.Parent as GridItem);
                    var pageNoItem = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => t["PAGENO"].Text.ToString() == page["PAGENO"].Text.ToString());
                    if (pageNoItem != null)
                    {
                        SelectedPages.Remove(pageNoItem);
                    }

                    dataItem.Selected = false;
                }
            }
        }

        /// <summary>
        /// ItemCreated fires on the first bind and again when rows are rebuilt from ViewState, so
        /// every data row gets the pre-render hook on every request.
        /// </summary>
        protected void GrdIoListItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                e.Item.PreRender += grdIOList_ItemPreRender;
            }
        }

        /// <summary>
        /// بارگزاری اطلاعات مربوط به تمام در خواستهای مربوط به ترددها و گریدهای سایت    
        /// </summary>
        /// <param name="status">نوع وضعیت درخواست مرخصی در دسترس کاربر</param>
        /// <param name="personPerno">پرسنلی فردی که درخواست ارسال کرده است </param>
        /// <param name="section"></param>
        private void LoadGridView(string status, string personPerno, string section)
        {
            // Non-admins whose dedicated section list for permission 10 does not start with "-1"
            // must pass a per-person access check. Both callers pass an empty personPerno.
            if (!string.IsNullOrEmpty(_perno))
            {
                if (!isWebKartAdmin())
                {
                    if (
                        Sections.AdminDedicatedSection(PersonnelNo, 10).Tables[0]
                            .Rows[0][0].ToString().Trim() != "-1")
                    {
                        if (
                            !Sections.CanAccessThisPersonInThisPermission(personPerno, PersonnelNo, "10"))
                        {
                            // On denial the grid is emptied and the method returns with the error
                            // label still visible from LoadGridAgain.
                            lblError.Text = talriVanResource.canNotAccessThisPerson;
                            grdIOList.DataSource = null;
                            grdIOList.DataBind();
                            return;
                        }
                    }
                }
            }

            lblError.Visible = false;
            // Approve-all and deny-all appear for kind "1", or for kind "7" when the user is an
            // admin. These are the kinds whose statuses the bulk handlers act on.
            if (ddlSerachKind.SelectedItem.Value.Equals("1") || (ddlSerachKind.SelectedItem.Value.Equals("7")&&isWebKartAdmin()))
            {
                btnApproveAll.Visible = true;
                btnDenyAll.Visible = true;
            }
            else
            {
                btnApproveAll.Visible = false;
                btnDenyAll.Visible = false;
            }
        }

        /// <summary>
        /// Validates the typed range only when both dates are present. Empty dates pass, and
        /// SetSearchParameter then uses the whole-year default.
        /// </summary>
        private bool CheckDate()
        {
            bool success = true;

            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    var compareDate = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    // CompareDates result 2 and result 3 each set a message and fail. Result 1 or
                    // any other value passes.
                    switch (compareDate)
                    {
                        case 2:
                            {
                                lblError.Text = talriVanResource.CompareDates;
                                return success = false;
                            }
                        case 1:
                            break;
                        case 3:
                            {
                                lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                                return success = false;
                            }
                    }

                }
                else
                {
                    lblError.Text = talriVanResource.wrongDate;
                    return success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// فعال سازی قابل رویت بودن اطلاعات درخواست خروجی که در گرید فعال قرار دارد
        /// </summary>
        /// <param name="pageNo">شماره درخواست</param>
        /// <param name="year">سال درخواست</param>
        private void ShowIoDetail(string pageNo, string year)
        {
            // Fills the detail panel for one request and decides which action buttons to show from
            // its status, the user's role and the approval degree.
            ShowDetail = true;
            lblError.Text = string.Empty;
            // Everything editable is hidden first. Later steps show the action buttons only for
            // allowed cases, and SetEvacautionSetting shows the edit fields only when the
            // evacuation flag is 1.
            InvisibleButtom();
            lblIoPageType.Visible = false;
            txtIoTime.Visible = false;
            TextBox11.Visible = false;
            lblIoDate.Visible = false;
            lblIoTime.Visible = false;
            Panel11.Visible = false;
            ioSeprator.Visible = false;
            rdbIO.Visible = false;
            pnlvacationDetail.Visible = true;

            // Any exception inside the try is swallowed. A missing row or column stops filling
            // midway and leaves the buttons hidden as set above.
            var ds = IoInfo.IoDetail(pageNo, year);
            try
            {
                lblName.Text = ds.Tables[0].Rows[0]["PersonName"].ToString();
                lbllastChangeDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["lastChangeDate"].ToString());
                lblpageNo.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["id"].ToString());

                switch (ds.Tables[0].Rows[0]["IO_TYPE"].ToString())
                {
                    case "1":
                        lblIoType.Text = "ورود";
                        break;
                    case "2":
                        lblIoType.Text = "خروج";
                        break;
                }
                // A database null reads back as DBNull, whose ToString is empty, so the
                // IsNullOrEmpty test catches it and the enum's Default value is used. An enum's
                // GetHashCode returns its underlying integer.
                var ioType = ds.Tables[0].Rows[0]["IO_TYPE"] != null && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["IO_TYPE"].ToString()) ? Convert.ToInt32(ds.Tables[0].Rows[0]["IO_TYPE"]) : WebKart.Entity.Enums.Enums.IoType.Default.GetHashCode();
                var evacuationSystem = ds.Tables[0].Rows[0]["EvacuationSystem"] != null && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["EvacuationSystem"].ToString()) ? Convert.ToInt32(ds.Tables[0].Rows[0]["EvacuationSystem"]) : WebKart.Entity.Enums.Enums.EvacuationSystem.Default.GetHashCode();
                var perno = string.Empty;
                // The owner's number is kept in ViewState because BtnApproveClick needs it on a
                // later postback for the range check.
                ViewState["Perno1"] = perno = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["PERNO"].ToString()); ;
                string clockDate;
                string clockTime;
                string clockName;
                string systemName;
                lblDate.Text = clockDate = clockDate = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["CLOCKDATE"].ToString());
                lblRegDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["requestDate"].ToString());
                lblRegTime.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["requestTime"].ToString());
                lblTime.Text = clockTime = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["CLOCKTIME"].ToString());
                clockName = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["clockName"].ToString());
                systemName = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["SystemName"].ToString());
                // The status text is followed by a transferred or not-transferred suffix, chosen
                // by the IsTransfer column.
                lblStatus.Text = string.Format("{0}{1}", BrirariaUtility.StatusType(ds.Tables[0].Rows[0]["status"].ToString()), (Convert.ToBoolean(ds.Tables[0].Rows[0]["IsTransfer"]) ? " - انتقال داده شده " : " - انتقال داده نشده ").Replace('ی', 'ي'));
                // User-entered text and names are HTML-encoded because lblDesc also carries a raw
                // <br/> tag and is rendered as markup.
                lblDesc.Text = HttpUtility.HtmlEncode(lblName.Text) + " : " + HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["userDescription"]?.ToString());
                lblDesc.Text += "<br/>";
                lblDesc.Text += "تائید / رد کننده : ";
                if(ds.Tables[0].Rows[0]["approvedBy"]!=null)
                {
                    lblDesc.Text += string.Format(" {0} ",HttpUtility.HtmlEncode(Personels.PesonnelFullName(ds.Tables[0].Rows[0]["approvedBy"].ToString())));
                }
                lblDesc.Text += HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["adminDescription"].ToString());
                txtAdminParaf.Text = "";

                // The clock-dump grid is loaded with the raw database perno and date, not the
                // Farsi-digit display copies.
                LoadGrdDump(ds.Tables[0].Rows[0]["perno"].ToString(),
                    ds.Tables[0].Rows[0]["CLOCKDATE"].ToString());

                // Year, Section and AdminStatus are page state that the approve, reject and return
                // handlers reuse on a later postback.
                Year = BrirariaUtility.ConevertFarsiNumberToLatin(clockDate.Substring(0, 4));
                Section = ds.Tables[0].Rows[0]["Section"].ToString();
                var status = ds.Tables[0].Rows[0]["status"].ToString();
                SetEvacautionSetting(evacuationSystem, ioType, clockDate, clockTime, clockName, systemName);
                ShowIoWorkFlow(pageNo, "3", year);
                AdminStatus = IoInfo.GetApproveDegree(perno, Section, "-1", status, null);

                // Statuses 0 and 4 show all actions, but only admins keep the delete button.
                if (Convert.ToInt32(status) == 0 || Convert.ToInt32(status) == 4)
                {
                    VisibleButtom();
                    if (!isWebKartAdmin())
                    {
                        btnDelete.Visible = false;
                    }
                }
                // For statuses 6 to 9, a non-admin who is not a free group manager sees the
                // actions, without delete, only when their approval degree fits. Admins and free
                // group managers see all actions, and free group managers lose delete.
                if (Convert.ToInt32(status) >= 6 && Convert.ToInt32(status) <= 9)
                {
                    if (!isWebKartAdmin()&&!Personels.IsFreeOFGroupManager(_perno))
                    {
                        // With a hierarchy for code 39 in this section, only the next degree may
                        // act. Example: status 7 with AdminStatus "8" shows the buttons, while
                        // AdminStatus "9" does not.
                        if (Briraria.WebKart.Domain.Request.HasHierarchy(PersonnelNo, 39, Section))
                        {
                            if (Convert.ToInt32(status) + 1 == Convert.ToInt32(AdminStatus))
                            {
                                VisibleButtom();
                                btnDelete.Visible = false;
                            }
                        }
                        else
                        {
                            // Without that hierarchy, any higher degree may act. Example: status 7
                            // with AdminStatus "9" shows the buttons.
                            if (Convert.ToInt32(status) < Convert.ToInt32(AdminStatus))
                            {
                                VisibleButtom();
                                btnDelete.Visible = false;
                            }
                        }

                    }
                    else
                    {
                        VisibleButtom();
                        if (Personels.IsFreeOFGroupManager(_perno))
                        {
                            btnDelete.Visible = false;
                        }
                    }
                }

                // For status 2 only the delete button appears, and only for admins.
                if (Convert.ToInt32(status) == 2)
                {
                    if (isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                    }
                }

                if (Convert.ToInt32(status) == 10 || Convert.ToInt32(status) == 1)
                {
                    if (isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                    }
                }

                // Status 11 is actionable only by admins, who get every button.
                if (Convert.ToInt32(status) == 11)
                {
                    if (isWebKartAdmin())
                    {
                        VisibleButtom();
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// نمایش گردش کاری در خواست مربوطه
        /// </summary>
        /// <param name="pageNo">شماره در خواست مورد نظر</param>
        /// <param name="pageType">نوع در خواست مورد نظر 3 برای خروجی</param>
        /// <param name="year">سال درخواست مورد نظر</param>
        private void ShowIoWorkFlow(string pageNo, string pageType, string year)
        {
            // Page type "3" is passed by ShowIoDetail for these requests.
            grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
            grdPageCommentList.DataBind();
        }

        /// <summary>
        /// پر کردن گرید نمایش جزئیات ترددها مانند درخواست
        /// </summary>
        /// <param name="personPerno">پرسنلی فردی که در خواست ارسال کرده است</param>
        /// <param name="clockDate">روزی که در خواست خروج 
        /// برای آن ارسال شده است</param>
        private void LoadGrdDump(string personPerno, string clockDate)
        {
            // Loads the person's clock records from two days before to two days after the request
            // date. The date is converted to Gregorian to add days and converted back, taking the
            // first element of the result. Example: 1402/01/10 gives 1402/01/08 to 1402/01/12.
            DataSet tmp = IoInfo.PersonIoInfoClockDump(personPerno, BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(clockDate).AddDays(-2))[0].ToString(), BrirariaUtility.ConvertMiladiToShamsi(BrirariaUtility.ConvertShamsiToMiladi(clockDate).AddDays(2))[0].ToString());
            grdIODump.DataSource = tmp;
            grdIODump.DataBind();
        }

        /// <summary>
        /// Admins get "-1" all sections plus every section. Non-admins get their dedicated sections
        /// for permission 10, or every section when the first dedicated code is "-1".
        /// </summary>
        private void LoadSectionList()
        {
            if (isWebKartAdmin())
            {
                DataSet ds = Sections.AllSection();
                var listItem = new ListItem
                {
                    Text = "تمام قسمت ها",
                    Value = "-1"
                };
                ddlSections.Items.Add(listItem);
                foreach (DataRow row in ds.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));
            }
            else
            {
                DataSet dedis = Sections.AdminDedicatedSection(PersonnelNo, 10);

                // A user with no dedicated section is redirected to the application root.
                // Response.Redirect ends the response, so the row access below is not reached.
                if (dedis.Tables[0].Rows.Count == 0)
                    Response.Redirect("~");

                if (dedis.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    DataSet tmp = Sections.AllSection();
                    var listItem = new ListItem
                    {
                        Text = "تمام قسمت ها",
                        Value = "-1"
                    };
                    ddlSections.Items.Add(listItem);
                    foreach (DataRow row in tmp.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(row["NAME"].ToString(),
                            row["CODE"].ToString()));
                }
                else
                {
                    // Here only the dedicated rows are listed after the all-sections entry.
                    DataSet tmp = Sections.AllSection();
                    var listItem = new ListItem
                    {
                        Text = "تمام قسمت ها",
                        Value = "-1"
                    };
                    ddlSections.Items.Add(listItem);
                    foreach (DataRow row in dedis.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(row["NAME"].ToString(),
                            row["CODE"].ToString()));
                }
            }
        }

        /// <summary>
        /// Maps a search-kind value from ddlSerachKind to a status filter fragment. Unlisted kinds,
        /// such as "2", return an empty string. Example: "3" gives " status = 1 ".
        /// </summary>
        private static string SearchKindMode(string searchKind)
        {
            string search = string.Empty;
            switch (searchKind)
            {
                case "1":
                    {
                        // Kind "1" covers the statuses that the bulk and single approval paths act
                        // on: 0, 4, and above 5 except 10 and 11.
                        search = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11)";
                        break;
                    }
                case "3":
                    {
                        search = " status = 1 ";
                        break;
                    }
                case "4":
                    {
                        search = " status = 2 ";
                        break;
                    }
                case "5":
                    {
                        search = " status = 10 ";
                        break;
                    }
                case "6":
                    {
                        // Kind "6" uses an always-true condition, so every status is matched.
                        search = " 1 = 1 ";
                        break;
                    }
                case "7":
                    {
                        search = " status = 11 ";
                        break;
                    }
            }

            return search;
        }

        /// <summary>
        /// قابل رویت نبودن لینک ها ی تائید یا رد یا حذف گردش کاری
        /// </summary>
        private void InvisibleButtom()
        {
            btnDelete.Visible = false;
            btnApprove.Visible = false;
            btnReject.Visible = false;
            btnReturn.Visible = false;
            lblparafLabel.Visible = false;
            txtAdminParaf.Visible = false;
        }

        /// <summary>
        /// قابل رویت کردن لینک ها ی تائید یا رد یا حذف گردش کاری
        /// </summary>
        private void VisibleButtom()
        {
            btnDelete.Visible = true;
            btnApprove.Visible = true;
            btnReject.Visible = true;
            btnReturn.Visible = true;
            lblparafLabel.Visible = true;
            txtAdminParaf.Visible = true;
        }

        /// <summary>
        /// Restores each row's selection from SelectedPages when the grid rebinds, so ticked rows
        /// stay selected across paging and sorting. Rows with evacuation flag "1" are highlighted.
        /// </summary>
        protected void grdIOList_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType != GridItemType.AlternatingItem && e.Item.ItemType != GridItemType.Item) return;
            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                // The page number is read from the second column of the bound row, by position
                // rather than by name.
                var pageNo = ((System.Data.DataRowView)(e.Item.DataItem)).Row.ItemArray[1].ToString();
                // Matching on PAGENO text finds selections stored as row objects from earlier
                // binds.
                var checkedRec = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => t["PAGENO"].Text == pageNo);
                if (checkedRec != null)
                    if (SelectedPages.Contains(checkedRec))
                        e.Item.Selected = true;

                var item = e.Item as GridDataItem;
                // Non-data items returned earlier, so the cast to GridDataItem is safe here.
                if (item["EvacuationSystem"].Text != "1") return;
                e.Item.BackColor = Color.DarkGreen;
            }
        }

        /// <summary>
        /// Same reload as the other filter changes. SetSearchParameter reads this checkbox to
        /// narrow the status filter.
        /// </summary>
        protected void ChkCanAcceptModeCheckedChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdIOList.DataBind();
            LoadGridAgain();
        }

        /// <summary>
        /// تائید تمام درخواست های تائید نشده در لیست گریدی که انتخاب شده اند
        /// </summary>
        protected void BtnApproveAllClick(object sender, EventArgs e)
        {
            // The edit fields are cleared first, so bulk approval never sends a date, time or IO
            // type typed for a single request.
            rdbIO.SelectedValue = null;
            TextBox11.Text = string.Empty;
            txtIoTime.Text = string.Empty;
            var counter = 0;
            try
            {
                // Works through SelectedPages by index and reads each request's number, section,
                // year and status from the stored grid row cells.
                while (counter < SelectedPages.Count)
                {
                    var curnetGridDataItem = (GridDataItem)SelectedPages[counter];
                    var perno = BrirariaUtility.ConevertFarsiNumberToLatin(curnetGridDataItem["PERNO"].Text);
                    var section = curnetGridDataItem["Section"].Text;
                    var year = BrirariaUtility.ConevertFarsiNumberToLatin(curnetGridDataItem["CLOCKDATE"].Text.Substring(0, 4));
                    // An empty status cell counts as 0.
                    int status = string.IsNullOrEmpty(curnetGridDataItem["Status"].Text) ? 0 : Convert.ToInt32(curnetGridDataItem["Status"].Text);
                    // The AdminStatus page property is overwritten for each item, so after the
                    // loop it holds the last item's degree, not the shown request's.
                    AdminStatus = IoInfo.GetApproveDegree(perno, section, "-1", status.ToString(), null);
                    if (!string.IsNullOrEmpty(AdminStatus.Trim()))
                    {
                        // Only statuses 0, 4 and 6 to 9 are approved, and only when the user has a
                        // non-empty degree.
                        if (status == 0 || status == 4 || (status >= 6 && status <= 9))
                        {
                            IoInfo.ApproveIoRequest(
                                   BrirariaUtility.ConevertFarsiNumberToLatin(curnetGridDataItem["PageNo"].Text.Trim()),
                                   AdminStatus, PersonnelNo, "", rdbIO.SelectedValue, TextBox11.Text, txtIoTime.Text, year);
                        }
                    }
                    // Status 11 is approved for admins even when the degree is empty.
                    if(status==11)
                    {
                        if(isWebKartAdmin())
                        IoInfo.ApproveIoRequest(
                             BrirariaUtility.ConevertFarsiNumberToLatin(curnetGridDataItem["PageNo"].Text.Trim()),
                             AdminStatus, PersonnelNo, "", rdbIO.SelectedValue, TextBox11.Text, txtIoTime.Text, year);
                    }

                    counter++;
                }

                CurrentPageIndex = 0;
                SetSearchParameter();
                SelectedPages.Clear();
                grdIOList.DataBind();
                LoadGridAgain();
                ShowDetail = false;
            }
            catch (Exception exception)
            {
                // An exception stops the loop, is logged, and skips the reload. Items already
                // approved stay approved.
                BrirariaLog.Log(exception, "NameSpace = WebKart.talriVan ,ClassName = 'ioRequest.aspx.cs' ,MethodName = btnApproveAll_Click ,");
            }
            var baseMaster = Master as talriVan;
            baseMaster?.SetButtonsTexts("io");
        }

        /// <summary>
        /// رد تمام درخواست های تائید نشده در لیست گریدی که انتخاب شده اند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnDenyAllClick(object sender, EventArgs e)
        {
            // Mirrors approve-all but rejects. It has no try block and uses a local degree,
            // leaving the AdminStatus page property unchanged.
            var counter = 0;
            while (counter < SelectedPages.Count)
            {
                var curnetGridDataItem = (GridDataItem)SelectedPages[counter];
                var perno = BrirariaUtility.ConevertFarsiNumberToLatin(curnetGridDataItem["PERNO"].Text);
                var section = curnetGridDataItem["Section"].Text;

                var status = string.IsNullOrEmpty(curnetGridDataItem["Status"].Text)
                           ? 0
                           : Convert.ToInt32(curnetGridDataItem["Status"].Text);
                var adminStatus = IoInfo.GetApproveDegree(perno, section, "-1", status.ToString(), null);
                if (!string.IsNullOrEmpty(adminStatus))
                {
                    if (status == 0 || status == 4 || (status >= 6 && status <= 9))
                    {
                        IoInfo.RejectIoRequest(
                            BrirariaUtility.ConevertFarsiNumberToLatin(curnetGridDataItem["PageNo"].Text
                                                                                 .Trim()),
                            PersonnelNo, "");
                    }
                    // Unlike approve-all, status 11 here also needs a non-empty degree besides
                    // admin rights.
                    if (status == 11)
                    {
                        if (isWebKartAdmin())
                            IoInfo.RejectIoRequest(
                        BrirariaUtility.ConevertFarsiNumberToLatin(curnetGridDataItem["PageNo"].Text
                                                                             .Trim()),
                        PersonnelNo, "");
                    }
                }

                counter++;
            }

            // The reload starts from page one with an empty selection.
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdIOList.DataBind();
            LoadGridAgain();
            ShowDetail = false;

            var baseMaster = Master as talriVan;
            baseMaster?.SetButtonsTexts("io");
        }

        /// <summary>
        /// Shows and prefills the editable IO type, date and time fields only when the evacuation
        /// flag is 1. Otherwise it just labels where the record came from.
        /// </summary>
        private void SetEvacautionSetting(int evacuationSystem, int ioType, string clockDate, string clockTime, string clockName, string systemName)
        {
            if (evacuationSystem == 1)
            {
                rdbIO.Visible = true;
                // The radio list is preselected only for IO types 1 and 2. Other values, including
                // the enum default, leave it unchanged.
                if (ioType == 1 || ioType == 2)
                {
                    rdbIO.SelectedValue = ioType.ToString();
                }
                lblIoPageType.Visible = true;
                txtIoTime.Visible = true;
                TextBox11.Visible = true;
                Panel11.Visible = true;
                lblIoDate.Visible = true;
                lblIoTime.Visible = true;
                ioSeprator.Visible = true;
                rdbIO.Visible = true;
                // The original date is stored in ViewState so BtnApproveClick can tell whether the
                // user changed it and so needs validation.
                ViewState["IoBeginDate"] = TextBox11.Text = BrirariaUtility.ConevertFarsiNumberToLatin(clockDate);
                txtIoTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(clockTime);
                lblSystemName.Text = BrirariaUtility.ConevertLatinNumberToFarsi(systemName);
            }
            else if (evacuationSystem != 1)
            {

                // An empty clock name is shown as a fixed registered-by-user text.
                if (string.IsNullOrEmpty(clockName))
                {
                    lblSystemName.Text = "ثبت توسط کاربر";
                }
                else
                {
                    lblSystemName.Text = clockName;
                }
            }
        }

        /// <summary>
        /// A new page size restarts at page one and binds at once. LoadGridAgain is not called, so
        /// the bulk-button visibility stays as it was.
        /// </summary>
        protected void grdIOList_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            pnlvacationDetail.Visible = false;
            grdIOList.DataBind();
        }

        protected void grdIOList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid's page index is zero-based and IoInfo's is one-based. Example: the third
            // page, index 2, is stored as 3.
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlvacationDetail.Visible = false;
            SetSearchParameter();
        }
    }
}
