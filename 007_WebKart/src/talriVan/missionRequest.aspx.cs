/*
 * Runs an ASP.NET page where an approver searches mission requests in a Telerik grid, opens one of
 * them and acts on it. The search controls feed SetSearchParameter, which copies paging, date
 * range, section, status filter and sort into the shared Mission parameters on every request. The
 * handlers then rebind the grid and call loadGridAgain, which checks the dates and shows or hides
 * the bulk buttons. Clicking a row fills a detail panel through ShowMissionDetail, which also
 * computes AdminStatus, and the single-request approve, reject and return buttons need that value
 * to be set first. Checkbox selections build up in SelectedPages, which the approve-all and
 * deny-all handlers walk item by item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using KingOf.Net.Web.UI.WebControls;
using System.Data;
using System.Drawing;

using WebKart.brirariaWinkartClass;

using Briraria.WebKart.Domain;

using WebKart.Properties;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public class missionRequest : BasePage
    {
        #region    *********************** controls ***********************

        /// <summary>
        /// Protected fields whose names match control IDs in the page markup. ASP.NET assigns them
        /// when it builds the control tree, so renaming one needs the same change in the markup.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image Image1;
        protected Panel pnlSearchHandler;
        protected global::System.Web.UI.WebControls.Image imgSearch;
        protected Label lblError;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpeSearch;
        protected Panel pnlSearch;
        protected CheckBox chkCanAcceptMode;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtbeginDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected Panel pnlBeginDate;
        protected UpdatePanel UpdatePanel1;
        protected PersianCalendar beginDateCalander;
        protected CheckBox chkSearchMode;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected Panel pnlEndDate;
        protected UpdatePanel UpdatePanel2;
        protected PersianCalendar endDateCalander;
        protected DropDownList ddlSections;
        protected DropDownList ddlSerachKind;
        protected Button btnSearchRequest;
        protected Panel pnlvacationDetail;
        protected Label lblpageNo;
        protected Label lblName;
        protected Label lblBeginTime;
        protected Label lblBeginDate;
        protected Label lblEndTime;
        protected Label lblEndDate;
        protected Label lblLocation;
        protected Label lblCity;
        protected Label lbllastChangeDate;
        protected Label lblMissionType;
        protected Label lblStatus;
        protected Label lblDesc;
        protected Label lblType;
        protected Label lblYear;
        protected RadGrid rdGridTimes;
        protected TextBox txtAdminParaf;
        protected Label lblparafLabel;
        protected Button btnApprove;
        protected Button btnReject;
        protected Button btnReturn;
        protected Button btnDelete;
        protected Button btnEdit;
        protected Button btnShowList;
        protected RadGrid grdPageCommentList;
        protected Button btnDenyAll;
        protected Button btnApproveAll;
        protected RadGrid grdVacationList;
        protected ObjectDataSource missionODS;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;
        #endregion

        #region    *********************** properties ***********************

        /// <summary>
        /// Rows per grid page, kept in ViewState so the value survives postbacks. It reads 0 until
        /// Page_Load sets 20 on the first request.
        /// </summary>
        public int PageSize
        {
            get { return Convert.ToInt32(ViewState[StrPageSize]); }
            set { ViewState[StrPageSize] = value; }
        }
        /// <summary>
        /// One-based page number for the search. A stored 0 or a missing value reads back as 1, so
        /// handlers that reset paging by assigning 0 actually ask for page 1.
        /// </summary>
        public int CurrentPageIndex
        {
            get { var id = (Convert.ToInt32(ViewState[StrCurrentPageIndex]) == 0) ? 1 : Convert.ToInt32(ViewState[StrCurrentPageIndex]); return id; }
            set { ViewState[StrCurrentPageIndex] = value; }
        }
        /// <summary>
        /// Kept in ViewState like the other properties and reads 0 when never set.
        /// </summary>
        public int TotalRowCount
        {
            get { return Convert.ToInt32(ViewState[StrTotalRowCount]); }
            set { ViewState[StrTotalRowCount] = value; }
        }
        /// <summary>
        /// Sort direction passed to the search. It defaults to DESC, and the sort handler flips it
        /// between ASC and DESC.
        /// </summary>
        public string SortType
        {
            get { return (ViewState[StrSortType] == null) ? "DESC" : ViewState[StrSortType].ToString(); }
            set { ViewState[StrSortType] = value; }
        }
        /// <summary>
        /// Column name used for ordering. It defaults to BEGINDATE, which matches the first grid
        /// sort set by SetSortParameterForGrid.
        /// </summary>
        public string SortExpression
        {
            get { return (ViewState[StrSortExpression] == null) ? "BEGINDATE" : ViewState[StrSortExpression].ToString(); }
            set { ViewState[StrSortExpression] = value; }
        }
        /// <summary>
        /// Reads true when nothing is stored, so a fresh ViewState acts as if all sections are
        /// chosen. The section dropdown handler sets it true only when the "-1" entry is picked.
        /// </summary>
        public bool SelectAll
        {
            get { return (ViewState[StrSelectAll] == null) || Convert.ToBoolean(ViewState[StrSelectAll]); }
            set { ViewState[StrSelectAll] = value; }
        }
        #endregion


        #region    *********************** methods ***********************

        /// <summary>
        /// Copies the current UI state into the Mission search parameters. It runs at the end of
        /// every Page_Load and again in handlers after they change paging, filters or sort, so the
        /// next bind sees the new values.
        /// </summary>
        public void SetSearchParameter()
        {
            Mission.PageIndex = CurrentPageIndex;
            // The "-1" entry is the all-sections choice added by loadSectionList, and it turns
            // into an empty section filter.
            var section = ddlSections.SelectedItem.Value;
            if (section == "-1")
                section = "";
            // Element 4 of TodayDate() is used as the year part, the same way Page_Load builds the
            // default begin date.
            var regionalYear = BrirariaUtility.TodayDate()[4];

            Mission.PageSize = PageSize;
            Mission.AdminPerno = PersonnelNo;
            // If either date box is empty, both bounds fall back to the whole current year from
            // 01/01 to 12/30, even if the other box is filled.
            if (string.IsNullOrEmpty(txtbeginDate.Text) || string.IsNullOrEmpty(txtEndDate.Text))
            {
                Mission.BeginDateP = string.Format("{0}/{1}", regionalYear, "01/01");
                Mission.EndDateP = string.Format("{0}/{1}", regionalYear, "12/30");
            }
            else
            {
                Mission.BeginDateP = txtbeginDate.Text;
                Mission.EndDateP = txtEndDate.Text;
            }
            // searchKindMode turns the dropdown value into a status condition. Kinds it does not
            // list give an empty string.
            Mission.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);
            // In can-accept mode the status condition is replaced. Kind "1" keeps its own
            // condition, kind "6" also gets the kind "1" condition, and every other kind gets
            // "status = -1". Trace: kind "3" with the box ticked gives "status = -1" instead of "
            // status = 1 ".
            if (chkCanAcceptMode.Checked)
            {
                if (ddlSerachKind.SelectedValue != "1")
                    Mission.StatusP = "status = -1";
                if (ddlSerachKind.SelectedValue == "6")
                    Mission.StatusP = searchKindMode("1");
            }
            Mission.EditedByMe = chkSearchMode.Checked;
            Mission.JustCanApprove = chkCanAcceptMode.Checked;

            Mission.Section = section;
            Mission.SortExpression = SortExpression;
            Mission.SortType = SortType;
            Mission.SelectAll = SelectAll;
        }
        /// <summary>
        /// Puts a descending BEGINDATE sort on the grid's master table, so the grid's sort marker
        /// matches the SortExpression and SortType defaults.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var sort = new GridSortExpression
            {
                SortOrder = GridSortOrder.Descending,
                FieldName = "BEGINDATE"
            };
            grdVacationList.MasterTableView.SortExpressions.AddSortExpression(sort);
        }

        /// <summary>
        /// Finds the signed-in person, sets defaults on the first request, then refreshes the
        /// search parameters on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reading PersonnelNo can throw. In that case SignOut is called and the method carries
            // on.
            try
            {
                perno = PersonnelNo;
            }
            catch
            {
                SignOut();
            }

            if (!IsPostBack)
            {
                // Admins see neither the edited-by-me checkbox nor the can-accept checkbox.
                // Can-accept is forced off, so SetSearchParameter never applies its status
                // override for them.
                if (isWebKartAdmin())
                {
                    chkSearchMode.Visible = false;
                    chkCanAcceptMode.Checked = false;
                    chkCanAcceptMode.Visible = false;
                }
                PageSize = 20;
                SelectAll = true;
                // The default range runs from the first day of the current year to the value
                // returned by GetLastDayOfYear, in year/month/day form.
                txtbeginDate.Text = String.Format("{0}/{1}/{2}", BrirariaUtility.TodayDate()[4], "01", "01");
                txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();

                // Sections must be loaded before SetSearchParameter runs, because it reads
                // ddlSections.SelectedItem.
                loadSectionList();


                loadGridAgain();
                SetSortParameterForGrid();
                // Session "pageIndex" holds the grid position of the row shown in the detail
                // panel. The previous and next buttons move it by one.
                Session.Add("pageIndex", 0);

            }
            SetSearchParameter();
        }
        /// <summary>
        /// Attached to each data row in ItemCreated. Just before rendering, it sets the row's
        /// CheckBox1 to match whether the row is selected, so rows re-selected in OnItemDataBound
        /// show as ticked.
        /// </summary>
        void grdVacationList_ItemPreRender(object sender, EventArgs e)
        {
            (((GridEditableItem)(sender as GridDataItem))["CheckBoxTemplateColumn"].FindControl("CheckBox1") as CheckBox).Checked = (((GridItem)(sender as GridDataItem)).Selected);
        }


        /// <summary>
        /// A row click selects exactly one request: SelectedPages is emptied, the clicked row is
        /// added and its details are shown.
        /// </summary>
        protected void grdVacationList_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick" && e.Item as GridDataItem != null)
            {
                SelectedPages.Clear();
                GridDataItem clickedItem = e.Item as GridDataItem;
                e.Item.Selected = true;
                lblError.Visible = false;
                // The grid shows page numbers in Persian digits, so they are turned into Latin
                // digits before being used as a key.
                string pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)clickedItem)["PAGENO"].Text.Trim());
                if (!SelectedPages.Contains(clickedItem))
                {
                    SelectedPages.Add(clickedItem);
                }

                var year = ((GridEditableItem)clickedItem)["Year"].Text;
                // DataSetIndex is stored so btnPreReq_Click and btnNextReq_Click can step from
                // this row.
                Session["pageIndex"] = e.Item.DataSetIndex;
                ShowMissionDetail(pageNo, year, ((GridEditableItem)clickedItem)["Perno"].Text);
            }
        }


        /// <summary>
        /// Takes over the grid's sorting. It records the new column and direction, cancels the
        /// grid's own sort and reruns the search with the stored values.
        /// </summary>
        protected void grdVacationList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            pnlvacationDetail.Visible = false;

            if (CheckDate())
            {
                try
                {
                    // A section value of "0" skips sorting altogether, and the detail panel has
                    // already been hidden.
                    if (ddlSections.SelectedValue != "0")
                    {
                        var orderType = string.Empty;
                        SortExpression = e.SortExpression;
                        var newSort = new GridSortExpression();
                        switch (e.OldSortOrder)
                        {
                            // When this column had no previous order, the stored SortType decides:
                            // ASC becomes DESC and DESC becomes ASC. For example, after the first
                            // load SortType reads DESC, so the first click on a new column sorts
                            // it ascending.
                            case GridSortOrder.None:

                                if (SortType == "ASC")
                                {
                                    newSort.FieldName = e.SortExpression;
                                    newSort.SortOrder = GridSortOrder.Descending;
                                    SortType = "DESC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSort);
                                }
                                else if (SortType == "DESC")
                                {
                                    newSort.FieldName = e.SortExpression;
                                    newSort.SortOrder = GridSortOrder.Ascending;
                                    SortType = "ASC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSort);
                                }
                                break;
                            // An ascending column flips to descending and a descending one flips
                            // to ascending. SortType is updated to match so SetSearchParameter
                            // passes it on.
                            case GridSortOrder.Ascending:
                                newSort.FieldName = e.SortExpression;
                                newSort.SortOrder = GridSortOrder.Descending;
                                SortType = "DESC";
                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSort);
                                break;
                            case GridSortOrder.Descending:
                                newSort.FieldName = e.SortExpression;
                                newSort.SortOrder = GridSortOrder.Ascending;
                                SortType = "ASC";
                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSort);
                                break;
                        }
                        // Cancelling stops the grid from applying its own sort. The order comes
                        // instead from SortExpression and SortType, passed through
                        // SetSearchParameter before the rebind.
                        e.Canceled = true;
                        SetSearchParameter();
                        grdVacationList.Rebind();
                        LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "", ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    // Any failure while sorting leaves the grid as it was and only shows a
                    // message.
                    lblError.Text = talriVanResource.notValidFunction;
                }
            }
        }


        /// <summary>
        /// Turns the Gregorian date picked in the popup calendar into a Persian year/month/day and
        /// commits it to the begin-date box. To2Digit pads month 3 and day 7 to "03" and "07",
        /// giving the yyyy/MM/dd form that CheckDate checks.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var persianCal = new System.Globalization.PersianCalendar();
            var gregorianDate = beginDateCalander.SelectedDate;
            var day = BrirariaUtility.To2Digit(persianCal.GetDayOfMonth(gregorianDate).ToString());
            var month =BrirariaUtility.To2Digit( persianCal.GetMonth(gregorianDate).ToString());
            var year = persianCal.GetYear(gregorianDate).ToString();
            var newText = year + "/" + month + "/" + day;
            PopupControlExtender1.Commit(newText);
        }
        /// <summary>
        /// Same conversion as beginDateCalander_SelectionChanged, committed to the end-date box
        /// through the second popup extender.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var persianCal = new System.Globalization.PersianCalendar();
            var gregorianDate = endDateCalander.SelectedDate;
            var day = BrirariaUtility.To2Digit(persianCal.GetDayOfMonth(gregorianDate).ToString());
            var month = BrirariaUtility.To2Digit(persianCal.GetMonth(gregorianDate).ToString());
            var year = persianCal.GetYear(gregorianDate).ToString();
            var newText = year + "/" + month + "/" + day;
            PopupControlExtender2.Commit(newText);
        }
        /// <summary>
        /// Starts a new search from page 1 (CurrentPageIndex 0 reads back as 1) with an empty
        /// selection.
        /// </summary>
        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
        }
        /// <summary>
        /// Hides the detail panel and checks the date range. If the range is valid and a real
        /// section is chosen, it updates the bulk-action buttons; on an exception the grid is
        /// emptied.
        /// </summary>
        private void loadGridAgain()
        {
            pnlvacationDetail.Visible = false;

            if (CheckDate())
            {
                try
                {
                    if (ddlSections.SelectedValue != "0")
                    {
                        LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "", ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    lblError.Text = talriVanResource.notValidFunction;
                    grdVacationList.DataSource = null;
                    grdVacationList.DataBind();
                }
            }
        }
        /// <summary>
        /// Deletes the request shown in the detail panel, found by the page number and year labels
        /// that ShowMissionDetail filled, then refreshes the list.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            if (Mission.DeleteMission(lblpageNo.Text, lblYear.Text))
            {
                lblError.Text = talriVanResource.deleteRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdVacationList.DataBind();
                loadGridAgain();
                ShowDetail = false;
            }
            else
            {
                lblError.Text = talriVanResource.error;
            }
            // Whether or not the delete worked, the master page is asked to refresh its button
            // texts for missions. This only happens when the master is a talriVan.
            var page1 = (Master as talriVan);
            if (page1 != null) page1.SetButtonsTexts("mission");
        }
        /// <summary>
        /// Returns the displayed request to its sender. AdminStatus comes from the last
        /// ShowMissionDetail call, and an empty value means this user has no approval level for the
        /// request.
        /// </summary>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AdminStatus))
            {
                lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            else
            {
                pnlvacationDetail.Visible = false;
                // The acting approver is the perno field set in Page_Load, and txtAdminParaf
                // carries the approver's note.
                if (Mission.ReturnMission(lblpageNo.Text, lblYear.Text, perno, txtAdminParaf.Text))
                {
                    lblError.Text = talriVanResource.returnRequest;
                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdVacationList.DataBind();
                    loadGridAgain();

                    ShowDetail = false;
                }
                else
                    lblError.Text = talriVanResource.error;
                var page1 = (Master as talriVan);
                if (page1 != null) page1.SetButtonsTexts("mission");
            }
        }
        /// <summary>
        /// Approves the displayed request at the level held in AdminStatus.
        /// </summary>
        protected void btnApprove_Click(object sender, EventArgs e)
        {
            var pagePerno = "";
            // The request owner's personnel number is read from the grid only when exactly one row
            // is selected. Otherwise, or if reading it throws, an empty string is passed.
            if (grdVacationList.SelectedIndexes.Count == 1)
            {
                try
                {
                    int index = Convert.ToInt32(grdVacationList.SelectedIndexes[0]);
                    pagePerno = ((GridEditableItem)grdVacationList.Items[index])["Perno"].Text;
                }
                catch { }
            }
            if (string.IsNullOrEmpty(AdminStatus))
            {
                lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            else
            {
                pnlvacationDetail.Visible = false;
                var conflict = false;
                // The page number label holds Persian digits, so it is converted first.
                // ApproveMission returns "1" on success and "0" for a general error; any other
                // string is a message shown as it is.
                var msg = Mission.ApproveMission(BrirariaUtility.ConevertFarsiNumberToLatin(lblpageNo.Text), AdminStatus, lblYear.Text, perno, txtAdminParaf.Text, new BrirariaResourceManager(), out conflict, pagePerno);
                if (msg.Equals("1"))
                {
                    ShowDetail = false;
                    lblError.Text = talriVanResource.approveRequest;
                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdVacationList.DataBind();
                    loadGridAgain();
                }
                else if (msg.Equals("0"))
                    lblError.Text = talriVanResource.error;
                else lblError.Text = msg;
                var page = (Master as talriVan);
                if (page != null) page.SetButtonsTexts("mission");
            }
        }
        /// <summary>
        /// Rejects the displayed request, with the same AdminStatus requirement as btnReturn_Click.
        /// </summary>
        protected void btnReject_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(AdminStatus))
            {
                lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            else
            {
                pnlvacationDetail.Visible = false;
                if (Mission.rejectMission(lblpageNo.Text, lblYear.Text, perno, txtAdminParaf.Text))
                {
                    lblError.Text = talriVanResource.rejectRequest;
                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdVacationList.DataBind();
                    loadGridAgain();
                    ShowDetail = false;
                }
                else
                    lblError.Text = talriVanResource.error;
                var page = (Master as talriVan);
                if (page != null) page.SetButtonsTexts("mission");
            }
        }
        /// <summary>
        /// Picking the "-1" entry turns SelectAll on, and picking any specific section turns it
        /// off. The search restarts at page 1.
        /// </summary>
        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SelectAll = ddlSections.SelectedValue == "-1";
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
        }
        /// <summary>
        /// Filter changes all use the same refresh order: reset paging, push the parameters, clear
        /// the selection, rebind, then call loadGridAgain.
        /// </summary>
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
        }
        protected void chkSearchMode_CheckedChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
        }
        /// <summary>
        /// Goes back from the detail view to the list without resetting the current page.
        /// </summary>
        protected void btnShowList_Click(object sender, EventArgs e)
        {
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            pnlvacationDetail.Visible = false;
            loadGridAgain();
            ShowDetail = false;
        }

        /// <summary>
        /// Moves the detail view one row forward in Session "pageIndex" and shows that row, then
        /// rebinds the grid and keeps the panel visible. An index outside the grid's items throws,
        /// and the catch just reloads the list.
        /// </summary>
        protected void btnPreReq_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                Session["pageIndex"] = (int.Parse(Session["pageIndex"].ToString()) + 1);
                var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(
                    ((GridEditableItem)grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())])["PAGENO"].Text);
                var year = ((GridEditableItem)grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())])["Year"].Text;
                ShowMissionDetail(pageNo, year, ((GridEditableItem)grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())])["Perno"].Text);
                SetSearchParameter();
                SelectedPages.Clear();
                grdVacationList.DataBind();
                loadGridAgain();
                pnlvacationDetail.Visible = true;
            }
            catch { loadGridAgain(); }
        }
        /// <summary>
        /// Same as btnPreReq_Click, but steps Session "pageIndex" back by one.
        /// </summary>
        protected void btnNextReq_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                Session["pageIndex"] = (int.Parse(Session["pageIndex"].ToString()) - 1);
                var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(
                    ((GridEditableItem)grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())])["PAGENO"].Text);
                var year = ((GridEditableItem)grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())])["Year"].Text;
                ShowMissionDetail(pageNo, year, ((GridEditableItem)grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())])["Perno"].Text);
                SetSearchParameter();
                SelectedPages.Clear();
                grdVacationList.DataBind();
                loadGridAgain();
                pnlvacationDetail.Visible = true;
            }
            catch { loadGridAgain(); }
        }
        /// <summary>
        /// Ticking or clearing can-accept mode changes the status condition built in
        /// SetSearchParameter, so the search restarts at page 1.
        /// </summary>
        protected void chkCanAcceptMode_CheckedChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
        }
        /// <summary>
        /// The perno parameter hides the field of the same name. Both callers in this class pass an
        /// empty string, so the access check is skipped and only the bulk-button visibility is set.
        /// </summary>
        private void LoadGridView(string status, string perno, string section)
        {
            if (!string.IsNullOrEmpty(perno))
            {
                if (!isWebKartAdmin())
                {
                    // For a non-admin whose dedicated section for permission 6 is not "-1", access
                    // to the given person must be granted explicitly, or the grid is emptied.
                    if (Sections.AdminDedicatedSection(PersonnelNo, 6).Tables[0].Rows[0][0].ToString().Trim() != "-1" && !Sections.CanAccessThisPersonInThisPermission(perno, PersonnelNo, "6"))
                    {
                        lblError.Text = talriVanResource.canNotAccessThisPerson;
                        grdVacationList.DataSource = null;
                        grdVacationList.DataBind();
                        return;
                    }
                }
            }
            // Because && binds tighter than ||, search kind "1" shows the approve-all and deny-all
            // buttons to everyone, while kind "7" shows them only to admins.
            if (ddlSerachKind.SelectedItem.Value.Equals("1") || ddlSerachKind.SelectedItem.Value.Equals("7") && isWebKartAdmin())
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
        /// Returns false and sets lblError when both dates are filled and either one is malformed,
        /// or when CompareDates returns 2 or 3. Any other result passes. If either box is empty it
        /// returns true without any checks.
        /// </summary>
        private bool CheckDate()
        {
            var checkExit = true;
            if (txtbeginDate.Text != ("") && txtEndDate.Text != (""))
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    var i = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    if (i == 2)
                    {
                        lblError.Text = talriVanResource.CompareDates;
                        checkExit = false;
                    }
                    else if (i == 3)
                    {
                        lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                        checkExit = false;
                    }
                }
                else
                {
                    lblError.Text = talriVanResource.wrongDate;
                    checkExit = false;
                }
            }
            else
                return true;
            return checkExit;
        }
        /// <summary>
        /// Fills the detail panel for one request and decides which action buttons the viewer gets.
        /// All buttons start hidden, and each status rule below may reveal some of them.
        /// </summary>
        private void ShowMissionDetail(string pageNo, string year, string perno)
        {
            ShowDetail = true;
            // The perno parameter here is the request owner, used below for the group-manager
            // checks.
            perno = BrirariaUtility.ConevertFarsiNumberToLatin(perno);
            InvisibleButtom();
            // Loads the workflow history grid with page type "2".
            showMissionWorkFlow(pageNo, "2", year);
            pnlvacationDetail.Visible = true;
            // Only the first row of the first table is read. If it is missing, the exception is
            // swallowed and the panel keeps whatever labels were already set.
            DataSet ds = Mission.MissionDetailForPerson(pageNo, year, "1", perno);

            try
            {
                lblName.Text = ds.Tables[0].Rows[0]["PersonName"].ToString();
                lbllastChangeDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["lastChangeDate"].ToString());
                lblpageNo.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["PAGENO"].ToString());
                lblMissionType.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                lblBeginDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["BEGINDATE"].ToString());
                lblEndDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["ENDDATE"].ToString());
                lblBeginTime.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["BEGINTIME"].ToString());
                lblEndTime.Text = BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["ENDTIME"].ToString());
                lblStatus.Text = BrirariaUtility.StatusType(ds.Tables[0].Rows[0]["status"].ToString());
                
                string status = ds.Tables[0].Rows[0]["status"].ToString();
                string type = ds.Tables[0].Rows[0]["TYPE"].ToString();
                // IsTransfer is compared to "True" as text, so any other value, including DBNull,
                // gets the second suffix.
                if (ds.Tables[0].Rows[0]["IsTransfer"].ToString() == "True")
                    lblStatus.Text += " - انتقال داده شده - ";
                else
                    lblStatus.Text += " - انتقال داده نشده - ";

                // The text parts are HTML-encoded because lblDesc also gets a literal <br/> and
                // renders as markup.
                lblDesc.Text = HttpUtility.HtmlEncode(lblName.Text) + " : " + HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["userDescription"].ToString());
                lblDesc.Text += "<br/>";
                lblDesc.Text += "تائيد / رد کننده : ";
                if (ds.Tables[0].Rows[0]["ApprovedPerson"] != null)
                {
                    lblDesc.Text += string.Format(" {0} ", HttpUtility.HtmlEncode(Personels.PesonnelFullName(ds.Tables[0].Rows[0]["ApprovedPerson"].ToString())));
                }
                lblDesc.Text += HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["RejectCommand"].ToString());
                lblYear.Text = year;
                lblCity.Text = " " + ds.Tables[0].Rows[0]["cityName"];
                lblLocation.Text = " " + HttpUtility.HtmlEncode(ds.Tables[0].Rows[0]["LOCATION"].ToString());
                // Clearing the note box stops a note from a previous request being sent with an
                // action on this one.
                txtAdminParaf.Text = "";
                // Daily missions also show their hour rows from MissionHoutForView.
                if (ds.Tables[0].Rows[0]["isDaily"].ToString() == "True")
                {
                    rdGridTimes.Visible = true;
                    rdGridTimes.DataSource = Mission.MissionHoutForView(pageNo, year, 1);
                    rdGridTimes.DataBind();
                }
                else
                {
                    rdGridTimes.Visible = false;
                }

                // MissionType, Section and AdminStatus are kept for later postbacks. The approve,
                // reject and return handlers depend on the AdminStatus computed here.
                MissionType = ds.Tables[0].Rows[0]["Type"].ToString();
                Section = ds.Tables[0].Rows[0]["Section"].ToString();
                var empPerno = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["PERNO"].ToString());


                // GetApproveDegree gives the viewer's approval level for this owner, section, type
                // and status. An empty result means no right to act.
                AdminStatus = Mission.GetApproveDegree(empPerno, Section, type, status, null);


                //چک ستاد حقوق
                if (Convert.ToInt32(status) == 0 || Convert.ToInt32(status) == 4)
                {
                    // Status 0 or 4 gives every viewer the full button set, except that non-admins
                    // lose the delete button.
                    VisibleButtom();
                    //پرسنل ستاد حقوق
                    if (!isWebKartAdmin())
                    {
                        btnDelete.Visible = false;
                    }
                }
                // For status 6 to 9, an ordinary viewer with hierarchy 37 on this section may act
                // only at the very next level, while one without it may act at any higher level.
                // Trace: status 7 with AdminStatus 8 passes both tests, but AdminStatus 9 passes
                // only without the hierarchy.
                if (Convert.ToInt32(status) >= 6 && Convert.ToInt32(status) <= 9)
                {

                    //پرسنل ستاد حقوق
                    if (!isWebKartAdmin() && !Personels.IsFreeOFGroupManager(perno))
                    {
                        if (Briraria.WebKart.Domain.Request.HasHierarchy(PersonnelNo, 37, Section))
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
                    else//جهت ادمین و...
                    {

                        // Admins, and viewers whose request owner is free of a group manager, get
                        // all buttons. In the free-of-manager case the delete button is hidden.
                        VisibleButtom();
                        if (Personels.IsFreeOFGroupManager(perno))
                        {
                            btnDelete.Visible = false;
                        }
                    }
                }
                // For status 2, and for status 1 or 10 below, only admins get the delete button;
                // every other button stays hidden.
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
                // Only admins can act on status 11.
                if (Convert.ToInt32(status) == 11)
                {
                    if (isWebKartAdmin())
                    {
                        VisibleButtom();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Hides the approve, reject, return and delete buttons along with the note label and box.
        /// </summary>
        private void InvisibleButtom()
        {
            btnApprove.Visible = false;
            btnReject.Visible = false;
            btnReturn.Visible = false;
            btnDelete.Visible = false;
            lblparafLabel.Visible = false;
            txtAdminParaf.Visible = false;
        }
        /// <summary>
        /// Undoes InvisibleButtom. Callers hide the delete button again where needed.
        /// </summary>
        private void VisibleButtom()
        {
            btnApprove.Visible = true;
            btnReject.Visible = true;
            btnReturn.Visible = true;
            btnDelete.Visible = true;
            lblparafLabel.Visible = true;
            txtAdminParaf.Visible = true;
        }

        /// <summary>
        /// Binds the workflow comment grid for a request found by page number, page type and year.
        /// </summary>
        private void showMissionWorkFlow(string pageNo, string pageType, string year)
        {
            grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
            grdPageCommentList.DataBind();
        }

        /// <summary>
        /// Fills the section dropdown, always starting with the "-1" all-sections entry that
        /// SetSearchParameter maps to an empty filter.
        /// </summary>
        private void loadSectionList()
        {
            if (isWebKartAdmin())
            {

                var data = Sections.AllSection();
                var empty2 = new ListItem
                {
                    Text = "تمام قسمت ها",
                    Value = "-1"
                };
                ddlSections.Items.Add(empty2);
                foreach (DataRow row in data.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));
            }
            else
            {
                // Non-admins get their dedicated sections for permission 8. If there are none,
                // they are sent to the application root and the response ends.
                var sectionCode = Sections.AdminDedicatedSection(PersonnelNo, 8);
                if (sectionCode.Tables[0].Rows.Count == 0) Response.Redirect("~", true);
                // A "-1" code in the first row grants every section; otherwise only the returned
                // sections are listed.
                if (sectionCode.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {

                    var data = Sections.AllSection();
                    var empty2 = new ListItem
                    {
                        Text = "تمام قسمت ها",
                        Value = "-1"
                    };
                    ddlSections.Items.Add(empty2);
                    foreach (DataRow row in data.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));

                }
                else
                {
                    var empty2 = new ListItem
                    {
                        Text = "تمام قسمت ها",
                        Value = "-1"
                    };
                    ddlSections.Items.Add(empty2);
                    foreach (DataRow row in sectionCode.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));
                }
            }
        }


        /// <summary>
        /// Maps the search-kind value to a status condition string used as a filter. Kind "6" gives
        /// a condition that is always true, and unknown kinds give an empty string. Kind "1" covers
        /// status 0, 4 and every status above 5 except 10 and 11, so 6 to 9 and anything from 12
        /// up.
        /// </summary>
        private static string searchKindMode(string searchKind)
        {
            var keyValue = string.Empty;
            switch (searchKind)
            {
                case "1":
                    keyValue = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";
                    break;
                case "3":
                    keyValue = " status = 1 ";
                    break;
                case "4":
                    keyValue = " status = 2 ";
                    break;
                case "5":
                    keyValue = " status = 10 ";
                    break;
                case "6":
                    keyValue = " 1 = 1 ";
                    break;
                case "7":
                    keyValue = " status = 11 ";
                    break;
            }
            return keyValue;
        }

        /// <summary>
        /// Row checkbox handler, which takes the checkbox's parent's parent as the grid row. A tick
        /// on a row not yet listed adds it to SelectedPages; otherwise the entry with the same
        /// PAGENO text is removed, matched by text rather than by reference. The row's Selected
        /// state then follows the checkbox.
        /// </summary>
        protected void ToggleRowSelection(object sender, EventArgs e)
        {
            var chk = sender as CheckBox;
            var page = (GridDataItem)(chk.Parent.Parent as GridItem);
            if (chk.Checked && !SelectedPages.Contains(page))
            {
                SelectedPages.Add(page);
            }
            else
            {
                var duble = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => ((GridEditableItem)t)["PAGENO"].Text.ToString() == ((GridEditableItem)page)["PAGENO"].Text.ToString());
                if (duble != null)
                {
                    SelectedPages.Remove(duble);
                }
            }
            (chk.Parent.Parent as GridItem).Selected = chk.Checked;
        }
        #endregion
        /// <summary>
        /// Header checkbox handler. When checked, it selects every row on the current grid page and
        /// adds each one to SelectedPages without duplicates. When unchecked, it deselects each row
        /// and removes its PAGENO match from SelectedPages.
        /// </summary>
        protected void ToggleSelectedState(object sender, EventArgs e)
        {
            CheckBox headerCheckBox = (sender as CheckBox);
            if (headerCheckBox.Checked)
            {
                foreach (GridDataItem dataItem in grdVacationList.MasterTableView.Items)
                {
                    CheckBox cb = (dataItem.FindControl("CheckBox1") as CheckBox);
                    if (cb != null)
                    {
                        cb.Checked = true;
                        GridDataItem page = (GridDataItem)(cb.Parent.Parent as GridItem);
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
                foreach (GridDataItem dataItem in grdVacationList.MasterTableView.Items)
                {
                    CheckBox cb = (dataItem.FindControl("CheckBox1") as CheckBox);
                    cb.Checked = true;
                    var page = (GridDataItem)(cb.Parent.Parent as GridItem);
                    var page1 = BrirariaUtility.ConevertFarsiNumberToLatin(
                                    ((GridEditableItem)page)["PAGENO"].Text.Trim());
                    var duble = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => ((GridEditableItem)t)["PAGENO"].Text.ToString() == ((GridEditableItem)page)["PAGENO"].Text.ToString());
                    if (duble != null)
                    {
                        SelectedPages.Remove(duble);
                    }
                    dataItem.Selected = false;
                }
            }
        }
        /// <summary>
        /// Hooks the pre-render checkbox sync onto each data row as it is created.
        /// </summary>
        protected void grdVacationList_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item as GridDataItem != null)
            {
                e.Item.PreRender += grdVacationList_ItemPreRender;
            }
        }
        /// <summary>
        /// Approves every request in SelectedPages, working out the approval level for each row
        /// from its own person, section, type and status. Rows the approver cannot act on are
        /// passed over without a message. The run is logged before, during and after the loop.
        /// </summary>
        protected void btnApproveAll_Click(object sender, EventArgs e)
        {
            try
            {
                var selectIndex = 0; var notApprove = 0;
                var conflict = false;
                var approvedPages = string.Empty;
                BrirariaLog.Log(string.Format("==========Approving {0} mission(s) by {1} =========", SelectedPages.Count, PersonnelNo));
                while (selectIndex < SelectedPages.Count)
                {
                    var item = (GridDataItem)SelectedPages[selectIndex];
                    var perno = BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PERNO"].Text);
                    var section = ((GridEditableItem)item)["Section"].Text;
                    var type = ((GridEditableItem)item)["Type"].Text;
                    // An empty status cell counts as 0, so such a row is treated as approvable.
                    var status = string.IsNullOrEmpty(((GridEditableItem)item)["Status"].Text) ? 0 : Convert.ToInt32(((GridEditableItem)item)["Status"].Text);
                    // This overwrites the shared AdminStatus, so after the loop it holds the level
                    // of the last selected row, not of the displayed request.
                    AdminStatus = Mission.GetApproveDegree(perno, section, type, status.ToString(), null);

                    // Only status 0, 4 and 6 to 9 are approved here. A conflict reported by
                    // ApproveMission is counted so that one summary message can be shown.
                    if (!string.IsNullOrEmpty(AdminStatus.Trim()) && (status == 0 || status == 4 || (status >= 6 && status <= 9)))
                    {
                        Mission.ApproveMission(BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PageNo"].Text.Trim()),
                                    AdminStatus,
                                    ((GridEditableItem)item)["Year"].Text
                                    , PersonnelNo, "", new BrirariaResourceManager(), out conflict,
                                    BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PerNo"].Text));

                        if (conflict)
                            notApprove++;
                    }
                    // Only admins approve status 11 rows here.
                    if (status == 11)
                    {
                        if (isWebKartAdmin())
                            Mission.ApproveMission(BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PageNo"].Text.Trim()),
                                    AdminStatus,
                                    ((GridEditableItem)item)["Year"].Text
                                    , PersonnelNo, "", new BrirariaResourceManager(), out conflict,
                                    BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PerNo"].Text));
                        if (conflict)
                        {
                            notApprove++;
                            if (string.IsNullOrEmpty(approvedPages))
                                approvedPages += ((GridEditableItem)item)["PageNo"].Text.Trim();
                            else
                                approvedPages += ", " + ((GridEditableItem)item)["PageNo"].Text.Trim();
                        }
                    }
                    BrirariaLog.Log(string.Format("{0} => by:{1} PagePerno:{2};PageNo:{3};AdminStatus:{4};Type:{5};Status:{6}", selectIndex, PersonnelNo,
                        ((GridEditableItem)item)["PerNo"].Text,
                        ((GridEditableItem)item)["PageNo"].Text,
                        AdminStatus,
                        ((GridEditableItem)item)["Type"].Text,
                        ((GridEditableItem)item)["Status"].Text));
                    selectIndex++;
                }
                SetSearchParameter();
                SelectedPages.Clear();
                grdVacationList.DataBind();
                loadGridAgain();
                ShowDetail = false;
                // One message covers every row that hit a conflict, and rows that were approved
                // get no message.
                if (notApprove > 0)
                {
                    lblError.Visible = true;
                    lblError.Text = String.Format("برگه یا برگه های تایید نشده، به علت تداخل با برگه های دیگر در نرم افزار وین کارت قابل تایید نمی باشد. در صورت تمایل می توانید این برگه ها را رد نمایید");
                }
                BrirariaLog.Log("======================================END===========================================");
            }
            catch (Exception ex)
            {
                // Any exception stops the loop and is only logged. The list is not refreshed in
                // that case, but the master page texts still are.
                BrirariaLog.Log(ex, "NameSpace = WebKart.talriVan ,ClassName = 'missionRequest.aspx.cs' ,MethodName = btnApproveAll_Click ,");
            }
            var page = (Master as talriVan);
            if (page != null) page.SetButtonsTexts("mission");
        }

        /// <summary>
        /// Rejects every selected request the user has an approval level for, with the same status
        /// rules as btnApproveAll_Click. It uses a local level, so the shared AdminStatus is not
        /// touched, and the list restarts at page 1.
        /// </summary>
        protected void btnDenyAll_Click(object sender, EventArgs e)
        {
            var selectIndex = 0;
            while (selectIndex < SelectedPages.Count)
            {
                var item = (GridDataItem)SelectedPages[selectIndex];
                var perno = BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PERNO"].Text);
                var section = ((GridEditableItem)item)["Section"].Text;
                var type = ((GridEditableItem)item)["Type"].Text;
                var status = string.IsNullOrEmpty(((GridEditableItem)item)["Status"].Text) ? 0 : Convert.ToInt32(((GridEditableItem)item)["Status"].Text);
                var adminStatus = Mission.GetApproveDegree(perno, section, type, status.ToString(), null);
                if (!string.IsNullOrEmpty(adminStatus))
                {
                    if (status == 0 || status == 4 || (status >= 6 && status <= 9))
                    {
                        Mission.rejectMission(BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PageNo"].Text.Trim()),
                            ((GridEditableItem)item)["Year"].Text
                            , PersonnelNo, "");
                    }
                    if (status == 11)
                    {
                        if (isWebKartAdmin())
                            Mission.rejectMission(BrirariaUtility.ConevertFarsiNumberToLatin(((GridEditableItem)item)["PageNo"].Text.Trim()),
                                ((GridEditableItem)item)["Year"].Text
                                , PersonnelNo, "");
                    }
                }
                selectIndex++;
            }
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
            ShowDetail = false;
            var page = (Master as talriVan);
            if (page != null) page.SetButtonsTexts("mission");
        }

        /// <summary>
        /// Re-selects rows whose page number is still in SelectedPages after a rebind, so ticks
        /// survive paging and sorting. The page number is read from column index 1 of the bound
        /// row.
        /// </summary>
        protected void grdVacationList_OnItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                var pageNo = ((System.Data.DataRowView)(e.Item.DataItem)).Row.ItemArray[1].ToString();
                var duble = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => ((GridEditableItem)t)["PAGENO"].Text == pageNo);
                if (duble != null && SelectedPages.Contains(duble))
                    e.Item.Selected = true;
            }
        }

        /// <summary>
        /// A new page size restarts the search at page 1 and closes the detail panel.
        /// </summary>
        protected void grdVacationList_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            pnlvacationDetail.Visible = false;
            grdVacationList.DataBind();

        }

        /// <summary>
        /// The grid reports a zero-based page index, while CurrentPageIndex is one-based, so grid
        /// page 2 becomes search page 3.
        /// </summary>
        protected void grdVacationList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlvacationDetail.Visible = false;
            SetSearchParameter();
        }


        private readonly Color[] _rowColors = { Color.PaleVioletRed };
        /// <summary>
        /// The acting user's personnel number, copied from PersonnelNo in Page_Load and passed as
        /// the approver to reject, return and single approve.
        /// </summary>
        private string perno = string.Empty;

        #region    *********************** Fields ***********************

        /// <summary>
        /// ViewState keys used by the properties at the top of the class.
        /// </summary>
        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";
        private const string StrSelectAll = "SelectAll";
        #endregion
    }
}
