/*
 * Lists vacation requests in a Telerik RadGrid for an administrator, filtered by a Persian date
 * range, a section, a search kind and two checkboxes. The admin can open one request's detail
 * (workflow history, remaining balance, archive of the same period) and approve, reject, return,
 * delete or edit it, or approve or deny every checked row at once. Paging and sort state live in
 * ViewState. SetSearchParameter copies the controls into the Vacation members on every request and
 * again in each handler before the grid rebinds. Checked rows are kept in SelectedPages, and
 * Session keys "pageIndex", "pn", "Y" and "DB" carry the open request between postbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.DirectoryServices;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;
using WebKart.brirariaWinkartClass;


namespace WebKart.talriVan
{
    public partial class VacationRequest : BasePage
    {
        
        /// <summary>
        /// Rows per grid page, kept in ViewState; Convert.ToInt32 turns a missing entry into 0
        /// until Page_Load sets 20 on first load.
        /// </summary>
        public int PageSize { get { return Convert.ToInt32(ViewState[strPageSize]); } set { ViewState[strPageSize] = value; } }
        /// <summary>
        /// One-based page number handed to Vacation.PageIndex. A stored 0 or a missing entry reads
        /// back as 1, so the handlers that assign 0 to restart a search get page 1.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                int cpi = Convert.ToInt32(ViewState[strCurrentPageIndex]);
                if (cpi == 0) cpi = 1;
                return cpi;
            }
            set { ViewState[strCurrentPageIndex] = value; }
        }
        /// <summary>
        /// ViewState-backed row total; a missing entry reads as 0.
        /// </summary>
        public int TotalRowCount { get { return Convert.ToInt32(ViewState[strTotalRowCount]); } set { ViewState[strTotalRowCount] = value; } }
        /// <summary>
        /// Sort direction text, "ASC" or "DESC", defaulting to "DESC" so the first load lists
        /// newest begin dates first.
        /// </summary>
        public string SortType
        {
            get { return (ViewState[strSortType] == null) ? "DESC" : ViewState[strSortType].ToString(); }
            set { ViewState[strSortType] = value; }
        }
        /// <summary>
        /// Column name used for server-side sorting. It defaults to "BEGINDATE", which matches the
        /// sort indicator that SetSortParameterForGrid puts on the grid.
        /// </summary>
        public string SortExpression
        {
            get { return (ViewState[strSortExpression] == null) ? "BEGINDATE" : ViewState[strSortExpression].ToString(); }
            set { ViewState[strSortExpression] = value; }
        }
        /// <summary>
        /// Defaults to true. ddlSections_SelectedIndexChanged keeps it true only while the "-1"
        /// (all sections) entry is chosen.
        /// </summary>
        public bool SelectAll { 
            get { return (ViewState[strSelectAll] == null) ? true : Convert.ToBoolean(ViewState[strSelectAll]); }
            set{ ViewState[strSelectAll] = value; }
        }
        private readonly Color[] _rowColors = {Color.PaleVioletRed};
        /// <summary>
        /// Personnel number of the signed-in user, read in Page_Load on every request. The return,
        /// reject and single-approve calls send it as the acting person.
        /// </summary>
        string perno = string.Empty;

        /// <summary>
        /// ViewState keys for the properties above; renaming one loses the stored value on the next
        /// postback.
        /// </summary>
        private const string strPageSize = "PageSize";
        private const string strCurrentPageIndex = "CurrentPageIndex";
        private const string strTotalRowCount = "TotalRowCount";
        private const string strSortType = "SortType";
        private const string strSortExpression = "SortExpression";

        private const string strSelectAll = "SelectAll";

        /// <summary>
        /// Adds a descending BEGINDATE sort expression to the master table view so the grid header
        /// shows the same order that SortExpression and SortType default to.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var sortExpr = new GridSortExpression();
            sortExpr.SortOrder = GridSortOrder.Descending;
            sortExpr.FieldName = "BEGINDATE";
            grdVacationList.MasterTableView.SortExpressions.AddSortExpression(sortExpr);
        
        }

        /// <summary>
        /// Copies the current filter controls and the ViewState paging and sort values into the
        /// Vacation members, so any later DataBind reads the current search.
        /// </summary>
        public void SetSearchParameter()
        {
            Vacation.PageIndex = CurrentPageIndex;
            // The "-1" entry added by loadSectionList means every section and is sent as an empty
            // section.
            string section = ddlSections.SelectedItem.Value;
            // Element 4 of TodayDate() is used as the year here and in Page_Load.
            var currentYear = BrirariaUtility.TodayDate()[4];
            if (section == "-1")
                section = "";
            Vacation.PageSize = PageSize;
            Vacation.AdminPerno = PersonnelNo;
            // If either date box is empty, the whole current year is searched, from 01/01 to 12/30
            // of that year. CheckDate accepts empty boxes for the same reason.
            if (string.IsNullOrEmpty(txtbeginDate.Text) || string.IsNullOrEmpty(txtEndDate.Text))
            {
                Vacation.BeginDateP = string.Format("{0}/{1}", currentYear, "01/01");
                Vacation.EndDateP = string.Format("{0}/{1}", currentYear, "12/30");
            }
            else
            {
                Vacation.BeginDateP = txtbeginDate.Text;
                Vacation.EndDateP = txtEndDate.Text;
            }
            Vacation.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);
            // With "can accept" checked, every kind except "1" becomes the filter "status = -1".
            // Kind "6" is then replaced by kind "1"'s filter. For example, kind "3" gives "status
            // = -1", kind "6" gives the kind "1" filter, and kind "1" keeps its own filter.
            if (chkCanAcceptMode.Checked)
            {
                if (ddlSerachKind.SelectedValue != "1")
                    Vacation.StatusP = "status = -1";
                if (ddlSerachKind.SelectedValue == "6")
                    Vacation.StatusP = searchKindMode("1");
            }
            Vacation.SelectAll = SelectAll;
            Vacation.EditedByMe = chkSearchMode.Checked;
            Vacation.JustCanApprove = chkCanAcceptMode.Checked;
            Vacation.Section = section;
            Vacation.SortType = SortType;
            Vacation.SortExpression = SortExpression;
        }

        /// <summary>
        /// Reads the signed-in user, prepares the controls and the first grid state on first load,
        /// then refreshes the search parameters on every request so postback handlers see the
        /// current filters.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading PersonnelNo throws, the user is signed out.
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
                    // Administrators do not get the "edited by me" and "can accept" filters; the
                    // accept filter is also forced off so SetSearchParameter never applies it for
                    // them.
                    if (isWebKartAdmin())
                    {
                        chkSearchMode.Visible = false;
                        chkCanAcceptMode.Checked = false;
                        chkCanAcceptMode.Visible = false;
                    }

                    PageSize = 20;
                    SelectAll = true;

                        // The result is split on a comma into two parts, and each part is prefixed
                        // with the current year. For example, "07/01,06/31" gives "<year>/07/01"
                        // and "<year>/06/31". A result with no comma throws on index 1 and leaves
                        // Page_Load through the outer catch.
                        string pPGetBeginAndEndDateStr = DataBase.GetStartDateAndEndDateOfPeriod();

                    BeginPeriodDate = string.Format("{0}/{1}", BrirariaUtility.TodayDate()[4],
                                                        (pPGetBeginAndEndDateStr.Split(',')[0].ToString()));
                    EndPeriodDate = string.Format("{0}/{1}", BrirariaUtility.TodayDate()[4],
                                                      (pPGetBeginAndEndDateStr.Split(',')[1].ToString()));


                    // The date boxes start at the first day of the current year and at the last
                    // day as returned by GetLastDayOfYear.
                    txtbeginDate.Text = string.Format("{0}/{1}/{2}", BrirariaUtility.TodayDate()[4],
                                                      "01", "01");
                    txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();

                    // The section list must be filled before loadGridAgain, because that method
                    // reads ddlSections.SelectedValue and SelectedItem.
                    loadSectionList();


                    loadGridAgain();
                    SetSortParameterForGrid();
                    Session.Add("pageIndex", 0);
                }
                SetSearchParameter();
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }
        /// <summary>
        /// The bulk approve and deny buttons are enabled only while at least one row is checked.
        /// </summary>
        protected void Page_Prerender(object sender, EventArgs e)
        {
            btnApproveAll.Enabled = (SelectedPages.Count > 0);
            btnDenyAll.Enabled = (SelectedPages.Count > 0);
        }
        
        /// <summary>
        /// Attached to each data row in grdVacationList_ItemCreated. It copies the row's Selected
        /// flag into its CheckBox1 just before rendering, so selections made by row click, data
        /// binding or the header checkbox show as checks.
        /// </summary>
        private void grdVacationList_ItemPreRender(object sender, EventArgs e)
        {

            ((((sender as GridDataItem)["CheckBoxTemplateColumn"].FindControl("CheckBox1")) as CheckBox) as CheckBox).Checked = (sender as GridDataItem).Selected;
        }

        
        /// <summary>
        /// A row click makes that row the only selection, stores its index in the data set for the
        /// next and previous buttons, and opens its detail.
        /// </summary>
        protected void grdVacationList_ItemCommand(object source, GridCommandEventArgs e)
        {

            if (e.CommandName == "RowClick" && e.Item as GridDataItem != null)
            {
                SelectedPages.Clear();

                var dataItem = e.Item as GridDataItem;
                e.Item.Selected = true;
                // PAGENO may be shown in Persian digits; it is converted to Latin digits before
                // the detail lookup.
                var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PAGENO"].Text.Trim());
                if (!SelectedPages.Contains(dataItem))
                {
                    SelectedPages.Add(dataItem);
                }
               
                var year = (dataItem["Year"].Text);
                //determine the index of item in dataset datasource
                
                Session["pageIndex"] = e.Item.DataSetIndex;
                btnEdit.Visible = false;
                
                ShowVacationDetail(pageNo, year);
            }
        }

        /// <summary>
        /// Sorting is done by the data query, not by the grid. The handler chooses the new column
        /// and direction, cancels the grid's own sort, and rebinds with the new SortExpression and
        /// SortType. It does nothing when the dates fail CheckDate or the section value is "0".
        /// </summary>
        protected void grdVacationList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            if (CheckDate())
            {
                try
                {
                    if (ddlSections.SelectedValue != "0")
                    {

                        string ft = string.Empty;
                        SortExpression = e.SortExpression;




                        GridSortExpression sortExpr = new GridSortExpression();
                        switch (e.OldSortOrder)
                        {

                            // With no previous order on the column, the stored direction is
                            // flipped. When the old order is known, the new direction is its
                            // opposite. For example, ENDDATE that was Ascending becomes
                            // SortExpression "ENDDATE" with SortType "DESC".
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
                            // Cancelling stops the grid from sorting its current rows itself.
                            // SetSearchParameter must run before Rebind so the query gets the new
                            // order.
                            e.Canceled = true;
                            pnlvacationDetail.Visible = false;                    
                            SetSearchParameter();
                            grdVacationList.Rebind();
                        
                        LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "",
                                     ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    // Any failure while re-sorting is reported with the generic invalid-function
                    // message.
                    lblError.Text = WebKart.Properties.talriVanResource.notValidFunction;

                }
            }


        }

        /// <summary>
        /// Turns the picked calendar date into a Persian "yyyy/MM/dd" string with two-digit month
        /// and day, and commits it through the popup extender. For example, Persian month 3 day 5
        /// gives "&lt;year&gt;/03/05".
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var pc = new PersianCalendar();
            DateTime todayDate = beginDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(todayDate).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(todayDate).ToString());
            string dateVal = pc.GetYear(todayDate) + "/" + month + "/" + day;
            PopupControlExtender1.Commit(dateVal);
        }

        /// <summary>
        /// Same conversion as the begin-date calendar, committed through the end-date popup.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            var pc = new PersianCalendar();
            DateTime todayDate = endDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(todayDate).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(todayDate).ToString());
            string dateVal = pc.GetYear(todayDate) + "/" + month + "/" + day;
            PopupControlExtender2.Commit(dateVal);
        }

        /// <summary>
        /// A new search restarts at page 1 and drops checked rows; those could belong to results no
        /// longer listed.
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
        /// Hides the detail panel and, when the dates are valid and the section is not "0", calls
        /// LoadGridView with an empty personnel number. That skips its access check and only sets
        /// bulk button visibility. On an exception it shows an error and binds the grid to nothing.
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
                        LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "",
                                     ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    lblError.Text = WebKart.Properties.talriVanResource.notValidFunction;
                    grdVacationList.DataSource = null;
                    grdVacationList.DataBind();
                }
            }
        }

        /// <summary>
        /// Deletes the request whose page number and year ShowVacationDetail placed in lblpageNo
        /// and lblYear. On success it refreshes the list and closes the detail. SetButtonsTexts is
        /// called on the master page after both outcomes.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            if (Vacation.DeleteVacation(lblpageNo.Text, lblYear.Text))
            {
                lblError.Text = WebKart.Properties.talriVanResource.deleteRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdVacationList.DataBind();
                loadGridAgain();
               
                ShowDetail = false;
            }
            else
            {
                lblError.Text = WebKart.Properties.talriVanResource.error;
            }
            talriVan m = (talriVan)Master;
            m.SetButtonsTexts("vacation");
        }

        /// <summary>
        /// Sends the open request back to its owner with the admin's comment.
        /// </summary>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
            
            // When the setting IsCommentRequired is "1", an empty comment stops the action with a
            // fixed Persian message.
            if(WebSetting.ReadWebKartSetting().IsCommentRequired =="1" && string.IsNullOrEmpty(txtAdminParaf.Text.Trim()))
            {
                lblError.Text = "ثبت علت برگشت برگه، اجباری است";
                return;
            }


            // AdminStatus is the degree from GetApproveDegree, computed in ShowVacationDetail or,
            // after a bulk approve, for the last row processed. An empty degree means the admin
            // may not act, so the privilege message is shown.
            if (string.IsNullOrEmpty(AdminStatus))
            {
                lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
                return;
            }
            
            
            pnlvacationDetail.Visible = false;


            // Returns the request as the signed-in user with the typed comment. On success the
            // list is rebuilt and the selection cleared.
            if (Vacation.ReturnVacation(lblpageNo.Text, lblYear.Text, perno,txtAdminParaf.Text))
            {
                lblError.Text = WebKart.Properties.talriVanResource.returnRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdVacationList.DataBind();
                
                loadGridAgain();
                
                ShowDetail = false;
            }
            else
                lblError.Text = WebKart.Properties.talriVanResource.error;
            
            ShowDetail = false;
            talriVan m = (talriVan)Master;
            m.SetButtonsTexts("vacation");
        }

        /// <summary>
        /// Rejects the open request, with the same comment and privilege checks as btnReturn_Click.
        /// </summary>
        protected void btnReject_Click(object sender, EventArgs e)
        {
            
                if (WebSetting.ReadWebKartSetting().IsCommentRequired == "1" && string.IsNullOrEmpty(txtAdminParaf.Text.Trim()))
                {
                    lblError.Text = "ثبت علت رد برگه، اجباری است";
                    return;
                }
                if (string.IsNullOrEmpty(AdminStatus))
                {
                    lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
                    return;
                }
            
            pnlvacationDetail.Visible = false;


            // Rejects the request as the signed-in user. The comment is whatever is in
            // txtAdminParaf, and may be empty when comments are not required.
            if (Vacation.RejectVacation(lblpageNo.Text, lblYear.Text, perno,txtAdminParaf.Text))
            {
                lblError.Text = WebKart.Properties.talriVanResource.rejectRequest;
                SetSearchParameter();
                SelectedPages.Clear();
                grdVacationList.DataBind();
                
                loadGridAgain();
                ShowDetail = false;
            }
            else
                lblError.Text = WebKart.Properties.talriVanResource.error;
            
            ShowDetail = false;
            talriVan m = (talriVan)Master;
            m.SetButtonsTexts("vacation");
        }
        /// <summary>
        /// Opens addVacation.aspx for the request last shown in detail. The query string is built
        /// from the Session values that ShowVacationDetail stores, plus the owner's number when
        /// exactly one grid row is selected. A failure while reading that row is ignored and leaves
        /// the number empty.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            string selectedPerNo = "";
            if (grdVacationList.SelectedIndexes.Count == 1)
            {
                try
                {
                    int i = Convert.ToInt32(grdVacationList.SelectedIndexes[0]);
                    selectedPerNo = BrirariaUtility.ConevertFarsiNumberToLatin(((grdVacationList.Items[i] as GridEditableItem)["Perno"].Text));
                }
                catch
                {
                    
                }
            }
            SelectedPages.Clear();
            
            ShowDetail = false;
            Response.Redirect("addVacation.aspx?vapa=" + Session["pn"].ToString().Trim() + "&y=" + Session["y"] + "&dbk=" + Session["DB"] + "&selectedPerNo=" + selectedPerNo);
        }

        /// <summary>
        /// Choosing a section restarts the search. SelectAll stays true only for the "-1" (all
        /// sections) entry.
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
        /// A new search kind restarts at page 1 with an empty selection.
        /// </summary>
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
        }

        /// <summary>
        /// Toggling the "edited by me" filter restarts the search the same way.
        /// </summary>
        protected void chkSearchMode_CheckedChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdVacationList.DataBind();
            loadGridAgain();
        }
        /// <summary>
        /// Returns from the detail to the list, keeping the current page index.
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
        /// Moves to the grid item whose index is one above the stored Session index and shows its
        /// detail. Any failure, such as an index past the last item, only reloads the list.
        /// </summary>
        protected void btnPreReq_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                Session["pageIndex"] = int.Parse(Session["pageIndex"].ToString()) + 1;
                var dataItem = grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())] as GridEditableItem;
                if (dataItem != null)
                {
            
                    var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PAGENO"].Text);
                    var year = (dataItem["Year"].Text);
          
                    ShowVacationDetail(pageNo, year);
                    // The refresh calls loadGridAgain, which hides the detail panel, so the panel
                    // is shown again at the end.
                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdVacationList.DataBind();
                    loadGridAgain();
                    pnlvacationDetail.Visible = true;
                }
            }
            catch
            {
                loadGridAgain();
            }
        }

        /// <summary>
        /// Moves to the grid item one index below the stored Session index. A negative index fails
        /// into the catch and only reloads the list.
        /// </summary>
        protected void btnNextReq_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                Session["pageIndex"] = int.Parse(Session["pageIndex"].ToString()) - 1;
                var dataItem = grdVacationList.Items[int.Parse(Session["pageIndex"].ToString())] as GridEditableItem;
                if (dataItem != null)
                {

                    var pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PAGENO"].Text);
                    var year = (dataItem["Year"].Text);

                    ShowVacationDetail(pageNo, year);
                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdVacationList.DataBind();
                    loadGridAgain();
                    pnlvacationDetail.Visible = true;
                }
            }
            catch
            {
                loadGridAgain();

            }
        }
        /// <summary>
        /// Toggling "can accept" restarts the search, because SetSearchParameter changes the status
        /// filter with it.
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
        /// When a personnel number is given and the user is not an administrator, the admin must
        /// either have the all-sections code "-1" or pass CanAccessThisPersonInThisPermission for
        /// that person. Otherwise the grid is emptied. It then shows the bulk buttons only for kind
        /// "1" (waiting), or for kind "7" when the user is an administrator.
        /// </summary>
        private void LoadGridView(string status, string perno, string section)
        {
            if (!string.IsNullOrEmpty(perno))
            {
                if (!isWebKartAdmin())
                    if (Sections.AdminDedicatedSection(PersonnelNo, 6).Tables[0].Rows[0][0].ToString().Trim() != "-1" && !Sections.CanAccessThisPersonInThisPermission(perno, PersonnelNo, "6"))
                    {
                        lblError.Text = WebKart.Properties.talriVanResource.canNotAccessThisPerson;
                        grdVacationList.DataSource = null;
                        grdVacationList.DataBind();
                        return;
                    }
            }

            if (ddlSerachKind.SelectedItem.Value.Equals("1") ||
                (ddlSerachKind.SelectedItem.Value.Equals("7") && isWebKartAdmin()))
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
        /// Returns true when either date box is empty. Otherwise both dates must pass
        /// CheckInputDate, and CompareDates must not return 2 or 3; each of these has its own error
        /// message. Any other comparison result passes. It writes only to lblError.
        /// </summary>
        private bool CheckDate()
        {
            bool value = true;
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    int compareResult = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    if (compareResult == 2)
                    {
                        lblError.Text = WebKart.Properties.talriVanResource.CompareDates;
                        value = false;
                    }
                    else if (compareResult == 3)
                    {
                        lblError.Text = WebKart.Properties.talriVanResource.dateDifferenceMoreThanOneYear;
                        value = false;
                    }
                }
                else
                {
                    lblError.Text = WebKart.Properties.talriVanResource.wrongDate;
                    value = false;

                }
            }
            else
                return true;
            
            return value;
        }


        /// <summary>
        /// Fills the detail panel for one request and decides which action buttons the current user
        /// gets. It also stores the request in Session for the edit page and sets AdminStatus,
        /// which approve, reject and return rely on.
        /// </summary>
        private void ShowVacationDetail(string pageNo, string year)
        {
            ShowDetail = true;
            // All actions start hidden; the status checks below turn on only what applies.
            InvisibleButtom();
            BrirariaLog.Log("ShowVacationDetail-PageNo:" + pageNo + ",Year:" + year);
            

            ShowVacationWorkFlow(pageNo, "1", year);


            // "pn", "Y" and "DB" are read back by btnEdit_Click when building the edit page
            // address.
            Session.Add("pn", pageNo);
            Session.Add("Y", year);

            Session.Add("DB", "1");
            pnlvacationDetail.Visible = true;


            string selectedPerNo ="";
            // The request owner's number is taken from the grid only when exactly one row is
            // selected; otherwise an empty number is passed to the detail query.
            if (grdVacationList.SelectedIndexes.Count == 1)
            {
                try
                {
                    int i = Convert.ToInt32(grdVacationList.SelectedIndexes[0]);
                    selectedPerNo = BrirariaUtility.ConevertFarsiNumberToLatin(((grdVacationList.Items[i] as GridEditableItem)["Perno"].Text));
                }
                catch
                {

                }
            }

            DataSet ds = Vacation.VacationDetailForPerson(pageNo, year, "1", selectedPerNo);

            // Any failure from here on, such as a detail query that returns no rows, is logged and
            // not rethrown. The panel then stays visible with whatever labels were filled before
            // the failure.
            try
            {
                BrirariaLog.Log("Line1-PageNo:" + pageNo + ",Year:" + year);

                if (WebSetting.ReadWebKartSetting().DisableShowingMorLeft.Equals("1"))
                    pnlRemainVacation.Visible = false;

                BrirariaLog.Log("Line2-PageNo:" + pageNo + ",Year:" + year);

                lblName.Text = ds.Tables[0].Rows[0]["PersonName"].ToString();
                string pagePerno = BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["PERNo"].ToString());
                lbllastChangeDate.Text = ds.Tables[0].Rows[0]["lastChangeDate"].ToString();
                lblpageNo.Text = ds.Tables[0].Rows[0]["PAGENO"].ToString();

                lblVacationType.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                lblBeginDate.Text = ds.Tables[0].Rows[0]["BEGINDATE"].ToString();
                lblEndDate.Text = ds.Tables[0].Rows[0]["ENDDATE"].ToString();
                lblBeginTime.Text = ds.Tables[0].Rows[0]["BEGINTIME"].ToString();
                lblEndTime.Text = ds.Tables[0].Rows[0]["ENDTIME"].ToString();

                lblStatus.Text = BrirariaUtility.StatusType(ds.Tables[0].Rows[0]["status"].ToString());
                string Status = ds.Tables[0].Rows[0]["status"].ToString();
                int j = int.Parse(ds.Tables[0].Rows[0]["TYPE"].ToString());

                BrirariaLog.Log("Line3-PageNo:" + pageNo + ",Year:" + year);
                BrirariaLog.Log("Line3.5-status:" + Status);
                BrirariaLog.Log("Line3.6-WebKartAdmin = " + isWebKartAdmin().ToString());
                    
                // The status label gets a fixed Persian suffix chosen by whether IsTransfer reads
                // "True".
                if (ds.Tables[0].Rows[0]["IsTransfer"].ToString() == "True")
                    lblStatus.Text += " - انتقال داده شده - ";
                else
                    lblStatus.Text += " - انتقال داده نشده - ";
                lblDesc.Text = lblName.Text + " : " + ds.Tables[0].Rows[0]["userDescription"].ToString();
                lblDesc.Text += "<br/>";
                lblDesc.Text += "تائید / رد کننده : ";
                if (ds.Tables[0].Rows[0]["ApprovedPerson"] != null)
                {
                    lblDesc.Text += string.Format(" {0} ", Personels.PesonnelFullName(ds.Tables[0].Rows[0]["ApprovedPerson"].ToString()));
                }
                lblDesc.Text += (ds.Tables[0].Rows[0]["RejectCommand"] == null) ? string.Empty : ds.Tables[0].Rows[0]["RejectCommand"].ToString();
                
                
                lblYear.Text = year;
                VacationType = (ds.Tables[0].Rows[0]["Type"].ToString());
                Section = (ds.Tables[0].Rows[0]["Section"].ToString());

                BrirariaLog.Log("Line4-PageNo:" + pageNo + ",Year:" + year);
                cpeArchive.Collapsed = true;
                VacationRemain(BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["PERNO"].ToString()));

             txtAdminParaf.Text = string.Empty;
             // The approval degree for this admin, section, type and status is kept in
             // AdminStatus. The button rules below compare it with the numeric status, and the
             // single approve, reject and return handlers require it to be non-empty.
             AdminStatus = Vacation.GetApproveDegree(pagePerno, Section, VacationType, Status);
               
                //check if selected request status is waiting
                if (Convert.ToInt32(Status) == (int)BrirariaEnum.ApplyStateType.WatingForApprove || 
                    Convert.ToInt32(Status) == (int)BrirariaEnum.ApplyStateType.ReturnedToUserForReApply)
                {
                    
                    VisibleButtom();
                    if (!isWebKartAdmin())
                    {

                        btnDelete.Visible = false;
                        btnEdit.Visible = false;
                    }
                }

                BrirariaLog.Log("Line5-PageNo:" + pageNo + ",Year:" + year);

                
                

                // For statuses in the AdminComment to AdminComment4 range, a non-administrator
                // with a group manager sees actions only when their degree fits the request's
                // current step.
                if (Convert.ToInt32(Status) >= (int)BrirariaEnum.ApplyStateType.AdminComment && Convert.ToInt32(Status) <= (int)BrirariaEnum.ApplyStateType.AdminComment4)
                {
                    BrirariaLog.Log("Line6-PageNo:" + pageNo + ",Year:" + year);
                    
                    if (!isWebKartAdmin() && !Personels.IsFreeOFGroupManager(perno))
                        {
                            //Check If Admin Has Additional Hierarchy Persimission then Show Approve And Deny Buttons
                            
                            if (Briraria.WebKart.Domain.Request.HasHierarchy(PersonnelNo, (int)BrirariaEnum.AllTransactionTypes.Vacation, Section))
                            {
                                // With hierarchy permission the degree must be exactly the next
                                // step; without it any higher degree is enough. For example,
                                // status 7 with degree 9 is hidden under hierarchy (7+1 is not 9)
                                // but shown without it (7 is less than 9).
                                if (Convert.ToInt32(Status) + 1 == Convert.ToInt32(AdminStatus))
                                {
                                    VisibleButtom();
                                    btnDelete.Visible = false;
                                    btnEdit.Visible = false;
                                }

                            }
                            else
                            {
                                if (Convert.ToInt32(Status) < Convert.ToInt32(AdminStatus))
                                {
                                    VisibleButtom();
                                    btnDelete.Visible = false;
                                    btnEdit.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            // Administrators and users without a group manager reach this branch.
                            // All actions are shown first, and the checks below only hide delete
                            // and edit when the step condition holds.
                            BrirariaLog.Log("Line7-PageNo:" + pageNo + ",Year:" + year);
                            VisibleButtom();
                            if (Personels.IsFreeOFGroupManager(perno))
                            {
                                if (Briraria.WebKart.Domain.Request.HasHierarchy(PersonnelNo,(int) BrirariaEnum.AllTransactionTypes.Vacation,"-1"))
                                {
                                    if (Convert.ToInt32(Status) + 1 == Convert.ToInt32(AdminStatus))
                                    {
                                        btnDelete.Visible = false;
                                        btnEdit.Visible = false;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToInt32(Status) < Convert.ToInt32(AdminStatus))
                                    {
                                        VisibleButtom();
                                        btnDelete.Visible = false;
                                        btnEdit.Visible = false;
                                    }
                                }
                            }
                        }
                }

                // These checks are separate ifs, not an else chain, so each one can add buttons to
                // what the earlier checks left visible.
                if (Convert.ToInt32(Status) == (int)BrirariaEnum.ApplyStateType.Changed)
                {
                    BrirariaLog.Log("Line8-PageNo:" + pageNo + ",Year:" + year);
                    if (isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                        btnEdit.Visible = true;
                    }
                }

                // Enabled requests, and status 1, give administrators only the delete button.
                if (Convert.ToInt32(Status) == (int)BrirariaEnum.ApplyStateType.Enabled || Convert.ToInt32(Status) == 1)
                {
                    BrirariaLog.Log("Line9-PageNo:" + pageNo + ",Year:" + year);
                    if (isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                    }
                }              
                // Requests still in the workflow give administrators every action.
                if (Convert.ToInt32(Status) == (int)BrirariaEnum.ApplyStateType.InWordFlow)
                {
                    BrirariaLog.Log("Line10-PageNo:" + pageNo + ",Year:" + year);
                    if (isWebKartAdmin())
                    {
                        VisibleButtom();
                    }
                }

               

                ShowArchivedVacationList(
                    BrirariaUtility.ConevertFarsiNumberToLatin(ds.Tables[0].Rows[0]["PERNO"].ToString()),
                    ds.Tables[0].Rows[0]["BEGINDATE"].ToString().Trim(), year);
                BrirariaLog.Log("Line11-PageNo:" + pageNo + ",Year:" + year);
            }
            catch (Exception ex)
            {
                BrirariaLog.Log("ShowVacationDetail-Error:" + ex.Message + ", StackTrace: " + ex.StackTrace);
            }
            finally
            {
                BrirariaLog.Log("ShowVacationDetail-end:" + pageNo + ",Year:" + year);
            }
        }
        /// <summary>
        /// Shows the owner's remaining leave. Elements 2 and 3 of RemainMorakhasiUntilNow are whole
        /// minutes, shown as hours in Persian digits. A negative value is converted from its
        /// absolute value and prefixed with "-"; for example, -90 shows as "-" followed by
        /// ConvertMinuteToHour("90") in Persian digits.
        /// </summary>
        private void VacationRemain(string perno)
        {
            var mRemain = 0;
            var hRemain = 0;
            var currentDate = BrirariaUtility.TodayDate();
            if (BrirariaUtility.IsMonth(perno))
            {
                mRemain = int.Parse(Vacation.RemainMorakhasiUntilNow(currentDate[6].ToString(), perno, currentDate[4].ToString(), true)[2].ToString());
                
                if (mRemain < 0)
                    lblremainUptoMonth.Text = "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(mRemain).ToString()));
                else

                    lblremainUptoMonth.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mRemain.ToString()));
                
                hRemain = int.Parse(Vacation.RemainMorakhasiUntilNow(currentDate[6].ToString(), perno, currentDate[4].ToString(), true)[3].ToString());
                
                if (hRemain < 0)
                    lblremainUptoYearbyMonth.Text = "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(hRemain).ToString()));
                else

                    lblremainUptoYearbyMonth.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(hRemain.ToString()));
            }
            else
            {
                mRemain = int.Parse(Vacation.RemainMorakhasiUntilNow(currentDate[6].ToString(), perno, currentDate[4].ToString(), true)[2].ToString());
                if (mRemain < 0)
                    lblremainUptoMonth.Text = "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(mRemain).ToString()));
                else

                    lblremainUptoMonth.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(mRemain.ToString()));
                hRemain = int.Parse(Vacation.RemainMorakhasiUntilNow(currentDate[6].ToString(), perno, currentDate[4].ToString(), true)[3].ToString());
                if (hRemain < 0)
                    lblremainUptoYearbyMonth.Text = "-" + BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(Math.Abs(hRemain).ToString()));
                else

                    lblremainUptoYearbyMonth.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(hRemain.ToString()));
                
            }
        }
        /// <summary>
        /// Hides the five action buttons together with the comment label and box, so the comment
        /// field only appears when an action is offered.
        /// </summary>
        private void InvisibleButtom()
        {
            btnApprove.Visible = false;
            btnReject.Visible = false;
            btnReturn.Visible = false;
            btnDelete.Visible = false;
            btnEdit.Visible = false;

            lblparafLabel.Visible = false;
            txtAdminParaf.Visible = false;
        }
        /// <summary>
        /// Shows the five action buttons and the comment field together.
        /// </summary>
        private void VisibleButtom()
        {
            btnApprove.Visible = true;
            btnReject.Visible = true;
            btnReturn.Visible = true;
            btnDelete.Visible = true;
            btnEdit.Visible = true;

            lblparafLabel.Visible = true;
            txtAdminParaf.Visible = true;
        }
        /// <summary>
        /// Binds the request's workflow history; ShowVacationDetail always passes page type "1".
        /// </summary>
        private void ShowVacationWorkFlow(string pageNo, string pageType, string year)
        {
            grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
            grdPageCommentList.DataBind();
        }


        /// <summary>
        /// Lists the owner's requests for the period around the given date and totals their hourly
        /// leave. For owners where IsMonth is true, only the first four characters of the date, in
        /// Latin digits, are passed to FindBeginAndEndDate1.
        /// </summary>
        private void ShowArchivedVacationList(string perno, string iDate, string year)
        {

            string beginDate, endDate;
            if (!BrirariaUtility.IsMonth(perno))
            {
                var bEndDates = BrirariaUtility.FindBeginAndEndDate1(perno, iDate, int.Parse(year));
                beginDate = bEndDates[0];
                endDate = bEndDates[1];
            }
            else
            {
                var bEndDates = BrirariaUtility.FindBeginAndEndDate1(perno, BrirariaUtility.ConevertFarsiNumberToLatin(iDate.Substring(0, 4)),
                                                                int.Parse(year));
                beginDate = bEndDates[0];
                endDate = bEndDates[1];
            }

            // The filter " 1 = 1" lists requests of every status in the period.
            DataSet archives = Vacation.PersonVacationList(perno,
                                                           beginDate, endDate, " 1 = 1", string.Empty,false);
            archiveVacationList.DataSource = null;
            archiveVacationList.DataSource = archives;
            archiveVacationList.DataBind();


            
            int nBartar = 0;
            int nBartarMin = 0;
            foreach (DataRow r in archives.Tables[0].Rows)
            {
                // Only rows with ISDAILY "0" and status "10" count toward the totals. Substring(5,
                // 5) takes "MM/dd" from a "yyyy/MM/dd" date, and a shorter date throws into
                // ShowVacationDetail's catch.
                if (r["ISDAILY"].ToString().Trim() == "0" && r["status"].ToString().Trim() == "10")
                {
                    nBartar++;
                    nBartarMin += Briraria.WebKart.Domain.Request.CalcHourlyRequestLenght(
                        BrirariaUtility.ConevertFarsiNumberToLatin(r["beginDate"].ToString().Substring(5, 5)),
                        BrirariaUtility.ConevertFarsiNumberToLatin(r["endDate"].ToString().Substring(5, 5)),
                        BrirariaUtility.ConevertFarsiNumberToLatin(r["beginTime"].ToString()),
                        BrirariaUtility.ConevertFarsiNumberToLatin(r["endTime"].ToString()));
                }
            }

            lblCountHourVacations.Text = BrirariaUtility.ConevertLatinNumberToFarsi(nBartar.ToString());
            lblTotalHourVacations.Text = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(nBartarMin.ToString())); ;
        }
        /// <summary>
        /// Fills the section drop-down. Administrators, and admins whose first dedicated section
        /// code is "-1", get an all-sections entry plus every section. Other admins get the
        /// all-sections entry plus only their dedicated sections for permission 6.
        /// </summary>
        private void loadSectionList()
        {
            if (isWebKartAdmin())
            {
                var allSection = Sections.AllSection();

                var itm = new ListItem();
                itm.Text = "تمام قسمت ها";
                itm.Value = "-1";
                ddlSections.Items.Add(itm);

                foreach (DataRow r in allSection.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
            }
            else
            {
                DataSet ds = Sections.AdminDedicatedSection(PersonnelNo, 6);
                // An admin with no dedicated section for this permission is redirected to the site
                // root and the response ends.
                if (ds.Tables[0].Rows.Count == 0)
                    Response.Redirect("~", true);
                if (ds.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    var allSection = Sections.AllSection();

                    var itm = new ListItem();
                    itm.Text = "تمام قسمت ها";
                    itm.Value = "-1";
                    ddlSections.Items.Add(itm);

                    foreach (DataRow r in allSection.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
                }
                else
                {
                    var itm = new ListItem();
                    itm.Text = "تمام قسمت ها";
                    itm.Value = "-1";
                    ddlSections.Items.Add(itm);

                    foreach (DataRow r in ds.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(r["NAME"].ToString(), r["CODE"].ToString()));
                }
            }
        }

        /// <summary>
        /// Maps a search-kind value to a status filter fragment for the query. Kind "1" covers
        /// statuses 0 and 4 and anything above 5 except 10 and 11, so status 7 matches it. Kind "5"
        /// is status 10, kind "7" is 11, and kind "6" matches all. Any other value, such as "2",
        /// returns an empty string.
        /// </summary>
        static string searchKindMode(string searchKind)
        {
            var value = string.Empty;
            switch (searchKind)
            {
                case "1":
                    value = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";
                    break;
                case "3":
                    value = " status = 1 ";
                    break;
                case "4":
                    value = " status = 2 ";
                    break;
                case "5":
                    value = " status = 10 ";
                    break;
                case "6"://all
                    value = " 1 = 1 ";
                    break;
                case "7"://inworkFlow
                    value = " status = 11 ";
                    break;
            }
            return value;
        }

        

        /// <summary>
        /// Row checkbox handler. The checkbox's grandparent is the row item. A checked row not yet
        /// held is added. Otherwise the held entry with the same PAGENO text is removed, matching
        /// by page number rather than by item reference.
        /// </summary>
        protected void ToggleRowSelection(object sender, EventArgs e)
        {
            CheckBox cb = (sender as CheckBox);
            GridDataItem page = (GridDataItem)((((cb.Parent).Parent) as GridItem));
            if (cb.Checked && !SelectedPages.Contains(page))
            {
                SelectedPages.Add(page);
            }
            else
            {
                GridDataItem dataitemToRemove = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => (t["PAGENO"].Text.ToString()) == (page["PAGENO"].Text.ToString()));
                if (dataitemToRemove != null)
                {
                    SelectedPages.Remove(dataitemToRemove);
                }
            }
            (cb.Parent.Parent as GridItem).Selected = cb.Checked;
        }
        
        /// <summary>
        /// Header checkbox handler, applied to the rows of the current page only. Checking adds
        /// each row to SelectedPages and selects it.
        /// </summary>
        protected void ToggleSelectedState(object sender, EventArgs e)
        {
            CheckBox headerCheckBox = (sender as CheckBox);
            if (headerCheckBox.Checked)
            {
                foreach (GridDataItem dataItem in grdVacationList.MasterTableView.Items)
                {
                    CheckBox checkBox = (dataItem.FindControl("CheckBox1") as CheckBox);
                    if (checkBox != null)
                    {
                        checkBox.Checked = true;
                        GridDataItem page = (GridDataItem)(((checkBox.Parent.Parent) as GridItem));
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
                // Unchecking removes each row by its PAGENO text and deselects it. The checkbox
                // value set here is replaced at render time, because grdVacationList_ItemPreRender
                // copies the row's Selected flag, now false, into it.
                foreach (GridDataItem dataItem in grdVacationList.MasterTableView.Items)
                {
                    CheckBox checkBox = (dataItem.FindControl("CheckBox1") as CheckBox);
                    checkBox.Checked = true;
                    GridDataItem page = (GridDataItem)(((checkBox.Parent.Parent) as GridItem));
                    string pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(page["PAGENO"].Text.Trim());
                    GridDataItem dataitemToRemove = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => (t["PAGENO"].Text.ToString()) == (page["PAGENO"].Text.ToString()));
                    if (dataitemToRemove != null)
                    {
                        SelectedPages.Remove(dataitemToRemove);
                    }
                    dataItem.Selected = false;
                }
            }
        }

        /// <summary>
        /// Items are created again on every request, so the pre-render hook that syncs row
        /// checkboxes is attached each time a data item is created.
        /// </summary>
        protected void grdVacationList_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                e.Item.PreRender += new EventHandler(this.grdVacationList_ItemPreRender);
            
            }
        }


        /// <summary>
        /// Approves the request shown in detail at the admin's AdminStatus degree, with the typed
        /// comment. A return value of "1" means success and refreshes the list, "0" shows the
        /// generic error, and any other value is shown as the message. Exceptions are logged with
        /// lineNo and not rethrown.
        /// </summary>
        protected void btnApprove_Click(object sender, EventArgs e)
        {
            
            
            var selectedPerNo = "";
            if (grdVacationList.SelectedIndexes.Count == 1)
            {
                try
                {
                    int i = Convert.ToInt32(grdVacationList.SelectedIndexes[0]);
                    selectedPerNo = ((grdVacationList.Items[i] as GridEditableItem)["Perno"].Text);
                }
                catch
                {
                   
                }
            }

            // lineNo records how far the try block got, for the log entry written by the catch.
            int lineNo = 0;
            try
            {
                pnlvacationDetail.Visible = false;

                BrirariaLog.Log(string.Format("btnApprove_Click selected Vacation data {{   pagePerno = {0} ,  perno = {1} ,  Year = {2}  ,   AdminStatus = {3}}}", BrirariaUtility.ConevertFarsiNumberToLatin(lblpageNo.Text.Trim()), perno, lblYear.Text, AdminStatus));

                var returnValue = Vacation.ApproveVacation(BrirariaUtility.ConevertFarsiNumberToLatin(lblpageNo.Text),
                                                            AdminStatus,
                                                            lblYear.Text, perno, txtAdminParaf.Text, new BrirariaResourceManager(), selectedPerNo);
                lineNo = 1;
                if (returnValue.Equals("1"))
                {
                    SelectedPages.Clear();
                    ShowDetail = false;
                    lblError.Text = WebKart.Properties.talriVanResource.approveRequest;
                    SetSearchParameter();
                    grdVacationList.DataBind();
                    loadGridAgain();
                    
                }
                else if (returnValue.Equals("0"))
                    lblError.Text = WebKart.Properties.talriVanResource.error;
                else
                    lblError.Text = returnValue;
            }
            catch (Exception exception)
            {
               BrirariaLog.Log(exception, "NameSpace = WebKart.talriVan ,ClassName = 'VacationRequest.aspx.cs' ,MethodName = btnApprove_Click ,ErrorLineStep = " + lineNo.ToString());
            }

            talriVan m = (talriVan) Master;
            m.SetButtonsTexts("vacation");
        }


        /// <summary>
        /// Approves every checked row in turn, logging a step number before each stage so a failure
        /// can be located from the log. An exception stops the loop, skips the refresh, and is only
        /// logged. SetButtonsTexts still runs.
        /// </summary>
        protected void btnApproveAll_Click(object sender, EventArgs e)
        {

            int lineNo =0;
            
            BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
            try
            {
                var i = 0;
                var pListAdded = 0;
                var lstWEmployeeName = string.Empty;
                
                var selectedPages = string.Empty;
                SelectedPages.Cast<GridDataItem>().ToList<GridDataItem>().ForEach(t => { selectedPages +=  BrirariaUtility.ConevertFarsiNumberToLatin((t["PAGENO"].Text).Trim()) + Environment.NewLine; });
                BrirariaLog.Log("selectedPages  " + Environment.NewLine + selectedPages);
                lineNo = 1;
                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                while ( i < SelectedPages.Count)
                {
                    lineNo = 2;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    var dataItem = (GridDataItem)SelectedPages[i];
                    lineNo = 3;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    //address of the datasewt and field containing page no 
                    lineNo = 4;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    var itemPerno = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PERNO"].Text);
                    lineNo = 5;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    var pageSection = dataItem["Section"].Text;
                    lineNo = 6;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    var pageType = dataItem["Type"].Text;
                    lineNo = 7;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));

                    //address of the datasewt and field containing page status 
                    var pageStatus = string.IsNullOrEmpty(dataItem["Status"].Text) ? 0 : Convert.ToInt32(dataItem["Status"].Text);
                    lineNo = 8;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    // The degree is recomputed for each row and written into the shared
                    // AdminStatus. After the loop it holds the last row's degree, which the
                    // single-request handlers then use.
                    AdminStatus = Vacation.GetApproveDegree(itemPerno, pageSection, pageType,
                                                            pageStatus.ToString());

                    BrirariaLog.Log(
                      string.Format(
                          " btnApproveAll_Click selected Vacation data {{   pagePerno = {0} ,  pageSection = {1} ,  pageType = {2}  ,  pageStatus = {3} ,  AdminStatus = {4}}}",
                          itemPerno.Trim(), pageSection.Trim(), pageType, pageStatus, AdminStatus));
                    lineNo = 9;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    var isUpdated = false;


                  
                    
                    // A row is approved only when the admin has a degree and the row is waiting,
                    // returned for reapply, or in the AdminComment to AdminComment4 range. The
                    // comment is empty and success is reported through isUpdated.
                    if (!string.IsNullOrEmpty(AdminStatus.Trim()) && 
                        (pageStatus == (int)(BrirariaEnum.ApplyStateType.WatingForApprove) 
                        || pageStatus == (int)(BrirariaEnum.ApplyStateType.ReturnedToUserForReApply) ||
                        (pageStatus >= (int)(BrirariaEnum.ApplyStateType.AdminComment) && pageStatus <= (int)(BrirariaEnum.ApplyStateType.AdminComment4))))
                        {
                            lineNo = 10;
                            BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                            var reval = Vacation.ApproveVacation(
                                BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PageNo"].Text.Trim()), AdminStatus, dataItem["Year"].Text,
                                PersonnelNo, 
                                string.Empty /*for approve doesn't need to comment*/ , 
                                new BrirariaResourceManager(), 
                                out isUpdated,dataItem["PerNo"].Text);

                            lineNo = 11;
                            BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));

                            lineNo = 12;
                            BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                            if (isUpdated)
                            {
                                lineNo = 13;
                                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                                pListAdded++;
                            }
                        }
                    
                    
                        
                    
                    lineNo = 14;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    // Rows still in the workflow are approved only for administrators. This branch
                    // does not check whether the degree is empty.
                    if (pageStatus == (int)(BrirariaEnum.ApplyStateType.InWordFlow))
                    {
                        lineNo = 15;
                        BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                        lineNo = 3;
                        lineNo = 16;
                        BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                        if (isWebKartAdmin())
                            {
                                lineNo = 17;
                                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                                var reval = Vacation.ApproveVacation(
                                    BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PageNo"].Text.Trim()), AdminStatus, dataItem["Year"].Text,
                                    PersonnelNo,
                                    string.Empty, //for approve doesn't need to comment
                                    new BrirariaResourceManager(),
                                    out isUpdated, dataItem["PerNo"].Text);

                                lineNo = 18;
                                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                                if (isUpdated)
                                {
                                    lineNo = 19;
                                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                                    pListAdded++;
                                    lineNo = 20;
                                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                                    if (string.IsNullOrEmpty(lstWEmployeeName))
                                    {
                                        lineNo = 21;
                                        BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                                        lstWEmployeeName += dataItem["PageNo"].Text.Trim();
                                    }
                                    else
                                    {
                                        lineNo = 22;
                                        BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                                        lstWEmployeeName += ", " + dataItem["PageNo"].Text.Trim();
                                    }
                                }
                            }
                    }
                    i++;
                }
                lineNo = 23;
                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                SetSearchParameter();
                lineNo = 24;
                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                grdVacationList.DataBind();
                lineNo = 25;
                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                loadGridAgain();
                lineNo = 26;
                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                 SelectedPages.Clear();
                 lineNo = 27;
                 BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                lineNo = 28;
                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                ShowDetail = false;
                lineNo = 29;
                BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                // The fixed Persian message is shown whenever at least one call reported isUpdated
                // as true.
                if (pListAdded > 0)
                {
                    lineNo = 30;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    lblError.Visible = true;
                    lineNo = 31;
                    BrirariaLog.Log(string.Format("Approve btnApproveAll_Click LinNo = {0} ", lineNo));
                    lblError.Text =
                        string.Format("برگه یا برگه های تایید نشده، به علت تداخل با برگه های دیگر در نرم افزار وین کارت قابل تایید نمی باشد. در صورت تمایل می توانید این برگه ها را رد نمایید");
                }
                
                 
            }
            catch (Exception exception)
            {
                BrirariaLog.Log(exception, "NameSpace = WebKart.talriVan ,ClassName = 'VacationRequest.aspx.cs' ,MethodName = btnApproveAll_Click ,ErrorLineStep = " + lineNo.ToString());
                
            }

            talriVan m = (talriVan)Master;
            m.SetButtonsTexts("vacation");
        }

        /// <summary>
        /// Rejects every checked row that the admin holds a degree for. The comment check applies
        /// only while a detail is open. The degree is kept in a local variable, so AdminStatus is
        /// not changed, and the RejectVacation results are ignored.
        /// </summary>
        protected void btnDenyAll_Click(object sender, EventArgs e)
        {
            if (ShowDetail && WebSetting.ReadWebKartSetting().IsCommentRequired == "1" && string.IsNullOrEmpty(txtAdminParaf.Text.Trim()))
            {
                lblError.Text = "ثبت علت رد برگه، اجباری است";
                return;
            }
            var i = 0;
            while (i < SelectedPages.Count)
            {

                var dataItem = (GridDataItem)SelectedPages[i];
                //address of the datasewt and field containing page no 

                var itemPerno = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PERNO"].Text);
                var pageSection = dataItem["Section"].Text;
                var pageType = dataItem["Type"].Text;

                //address of the datasewt and field containing page status 
                var pageStatus = string.IsNullOrEmpty(dataItem["Status"].Text) ? 0 : Convert.ToInt32(dataItem["Status"].Text);
                var localAdminStatus = Vacation.GetApproveDegree(itemPerno, pageSection, pageType,
                                                        pageStatus.ToString());

                if (!string.IsNullOrEmpty(localAdminStatus))
                {
                    // Eligible statuses match the bulk approve. Unlike that handler, the
                    // in-workflow case below also needs a non-empty degree, because it sits inside
                    // this check.
                    if (pageStatus == (int)(BrirariaEnum.ApplyStateType.WatingForApprove) ||
                        pageStatus == (int)(BrirariaEnum.ApplyStateType.ReturnedToUserForReApply) ||
                        (pageStatus >= (int)(BrirariaEnum.ApplyStateType.AdminComment) && pageStatus <= (int)(BrirariaEnum.ApplyStateType.AdminComment4)))
                    {

                        Vacation.RejectVacation(
                           BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PageNo"].Text.Trim()), dataItem["Year"].Text, PersonnelNo, string.Empty);

                    }
                    if (pageStatus == (int)(BrirariaEnum.ApplyStateType.InWordFlow))
                    {
                        if (isWebKartAdmin())
                            Vacation.RejectVacation(
                                BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PageNo"].Text.Trim()), dataItem["Year"].Text, PersonnelNo,string.Empty);
                    }


                }

                i++;
            }
            SetSearchParameter();
            grdVacationList.DataBind();
            loadGridAgain();
            SelectedPages.Clear();
            ShowDetail = false;
            talriVan m = (talriVan)Master;
            m.SetButtonsTexts("vacation");
        }

   
        /// <summary>
        /// While rows bind, any row whose value at data column position 1 equals the PAGENO text of
        /// a held selection is marked selected again. This keeps checks across paging and
        /// rebinding.
        /// </summary>
        protected void grdVacationList_OnItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.Item)
            {
                string pageNo =  ((System.Data.DataRowView)(e.Item.DataItem)).Row.ItemArray[1].ToString();
                GridDataItem dataitemToShallBeSelected = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => (t["PAGENO"].Text.ToString()) == (pageNo));
                if (dataitemToShallBeSelected != null && SelectedPages.Contains(dataitemToShallBeSelected))
                    e.Item.Selected = true;
            
            }
        }

        /// <summary>
        /// Changing the page size restarts at page 1 and rebinds with the new size.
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
        /// The grid's page index starts at 0 and CurrentPageIndex starts at 1, so NewPageIndex 2
        /// becomes page 3. No explicit DataBind is called here.
        /// </summary>
        protected void grdVacationList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlvacationDetail.Visible = false;
            SetSearchParameter();
        }

        /// <summary>
        /// Replaces Page.Master with a typed talriVan. The cast throws if the page runs under any
        /// other master page.
        /// </summary>
        public talriVan Master
        {
            get { return (talriVan)base.Master; }
        }
    }
}
