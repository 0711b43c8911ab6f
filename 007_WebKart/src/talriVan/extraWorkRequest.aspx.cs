/*
 * Code-behind for a page that lists ExtraWork requests in a Telerik RadGrid, shows one request
 * with its workflow history, and lets an approver approve, reject, return or delete it, or approve
 * or reject a checked batch. Paging, sort and filter state lives in ViewState-backed properties,
 * and SetSearchParameter copies that state, along with the date, section and search-kind controls,
 * onto ExtraWork. Page_Load calls SetSearchParameter on every request, so ExtraWork holds the
 * current filters before any event handler runs. Checked rows are tracked in SelectedPages, and
 * the grid's data-bind and PreRender hooks use it to restore row selection and checkbox state
 * after a rebind. Opening a row stores an approval degree in BasePage.AdminStatus, and the
 * single-request Approve, Reject and Return handlers only show a privilege message while it is
 * empty. Most actions finish with the same refresh sequence: SetSearchParameter, clear
 * SelectedPages, DataBind, then loadGridAgain.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Briraria.WebKart.Domain;
using KingOf.Net.Web.UI.WebControls;
using Telerik.Web.UI;
using WebKart.brirariaWinkartClass;
using WebKart.Properties;

namespace WebKart.talriVan
{
    /// <summary>
    /// صفحه درخواست اضافه کار
    /// </summary>
    public partial class extraWorkRequest : BasePage
    {
        #region Define Strings
        /// <summary>
        /// ViewState key for the grid page size, which is set to 20 on first load and replaced by
        /// the grid's page-size event.
        /// </summary>
        private const string StrPageSize = "PageSize";
        /// <summary>
        /// ViewState key for the 1-based page index that is sent to ExtraWork.PageIndex.
        /// </summary>
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        /// <summary>
        /// ViewState key for the current sort direction, held as the text "ASC" or "DESC".
        /// </summary>
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";
        /// <summary>
        /// ViewState key for the SelectAll flag, which is true only when the section list is on its
        /// -1 entry.
        /// </summary>
        private const string StrSelectAll = "SelectAll";
        /// <summary>
        /// Personnel number of the signed-in user, read in Page_Load. The Return, Approve and
        /// Reject handlers pass it as the acting user, and the status checks in ShowExtraWorkDetail
        /// use it.
        /// </summary>
        private string perno = string.Empty;
        #endregion

        #region ViewState
        /// <summary>
        /// Page size read from ViewState. An unset value converts to 0 until Page_Load stores 20.
        /// </summary>
        public int PageSize
        {
            get { return Convert.ToInt32(ViewState[StrPageSize]); }
            set { ViewState[StrPageSize] = value; }
        }
        /// <summary>
        /// The page index is 1-based. A stored 0 or a missing value reads back as 1, so handlers
        /// reset to the first page by assigning 0.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                // Convert.ToInt32 turns a missing ViewState entry into 0, and the next line maps
                // that 0 to page 1.
                var currenIndex = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (currenIndex == 0) currenIndex = 1;
                return currenIndex;
            }
            set { ViewState[StrCurrentPageIndex] = value; }
        }
        public int TotalRowCount
        {
            get { return Convert.ToInt32(ViewState[StrTotalRowCount]); }
            set { ViewState[StrTotalRowCount] = value; }
        }
        /// <summary>
        /// Sort direction, "DESC" when nothing is stored. The sort handler flips this between "ASC"
        /// and "DESC".
        /// </summary>
        public string SortType
        {
            get { return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString(); }
            set { ViewState[StrSortType] = value; }
        }
        /// <summary>
        /// Column used for sorting, "BEGINDATE" when unset. This matches the default descending
        /// sort that SetSortParameterForGrid adds to the grid.
        /// </summary>
        public string SortExpression
        {
            get
            {
                return ViewState[StrSortExpression] == null
                    ? "BEGINDATE"
                    : ViewState[StrSortExpression].ToString();
            }
            set { ViewState[StrSortExpression] = value; }
        }
        /// <summary>
        /// A missing value counts as true, so every section is included until the section dropdown
        /// stores false.
        /// </summary>
        public bool SelectAll
        {
            get
            {
                // Null short-circuits to true. Otherwise the stored bool is used, for example
                // false after picking a specific section.
                return ViewState[StrSelectAll] == null || Convert.ToBoolean(ViewState[StrSelectAll]);
            }
            set { ViewState[StrSelectAll] = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// ست کردن پارامترهای جستجو برای صورت وجیه
        /// </summary>
        public void SetSearchParameter()
        {
            // Copies the page's state and filter controls onto ExtraWork. It must run before each
            // grid bind so the bind uses the current page, dates, status filter, section and sort.
            ExtraWork.PageIndex = this.CurrentPageIndex;

            // The -1 item is the all-sections entry. It becomes an empty section filter, and
            // SelectAll carries the all-sections choice separately.
            var section = ddlSections.SelectedItem.Value;
            if (section == "-1") section = "";


            // Element 4 of TodayDate's result is used as the year part of the default date range.
            var today = BrirariaUtility.TodayDate();
            object currentYear = today[4];

            ExtraWork.PageSize = this.PageSize;

            ExtraWork.AdminPerno = BasePage.PersonnelNo;

            // If either date box is empty the whole year is searched. For example, a year part of
            // 1400 gives "1400/01/01" to "1400/12/30". checkDate accepts empty boxes for this
            // reason.
            if (string.IsNullOrEmpty(txtbeginDate.Text) || string.IsNullOrEmpty(txtEndDate.Text))
            {
                ExtraWork.BeginDateP = string.Format("{0}/{1}", currentYear, "01/01");
                ExtraWork.EndDateP = string.Format("{0}/{1}", currentYear, "12/30");
            }
            else
            {
                ExtraWork.BeginDateP = txtbeginDate.Text;
                ExtraWork.EndDateP = txtEndDate.Text;
            }

            // searchKindMode turns the search-kind value into a status condition string. An
            // unmatched value yields an empty string.
            ExtraWork.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);
            // With can-accept mode checked, only kind 1 keeps its own filter. Kind 6 is swapped
            // for kind 1's pending-status filter, and every other kind becomes "status = -1".
            if (chkCanAcceptMode.Checked)
            {
                // For example, kind 3 (status = 1) becomes "status = -1" here. Kind 6 also passes
                // through this line but is replaced again on the next condition.
                if (ddlSerachKind.SelectedValue != "1")
                    ExtraWork.StatusP = "status = -1";

                if (ddlSerachKind.SelectedValue == "6")
                    ExtraWork.StatusP = searchKindMode("1");
            }

            // The two checkboxes are passed on as flags beside the status string. JustCanApprove
            // repeats the can-accept choice that already reshaped StatusP above.
            ExtraWork.EditedByMe = chkSearchMode.Checked;
            ExtraWork.JustCanApprove = chkCanAcceptMode.Checked;
            ExtraWork.Section = section;
            // Sort column and direction come from ViewState, so a sort chosen in
            // grdExtraReqList_SortCommand is kept across later filter changes.
            ExtraWork.SortExpression = SortExpression;
            ExtraWork.SortType = SortType;
            ExtraWork.SelectAll = SelectAll;
        }

        /// <summary>
        /// مرتب سازی صورت وجیه بر اساس تاریخ شروع
        /// </summary>
        public void SetSortParameterForGrid()
        {
            //Sorting desc begin date
            var sortExpr = new GridSortExpression();
            // Adds a descending BEGINDATE sort to the master table view. This matches the SortType
            // and SortExpression defaults.
            sortExpr.SortOrder = GridSortOrder.Descending;
            sortExpr.FieldName = "BEGINDATE";
            grdExtraReqList.MasterTableView.SortExpressions.AddSortExpression(sortExpr);
        }
        #endregion

        #region Events

        /// <summary>
        /// رویداد بارگذاری صفحه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reading the personnel number is wrapped so that any failure signs the user out
            // instead of rendering the page.
            try
            {
                this.perno = BasePage.PersonnelNo;
            }
            catch
            {
                SignOut();
            }

            // The setup below runs only on first load. Later postbacks rely on ViewState for the
            // dropdowns, page size and SelectAll.
            if (!IsPostBack)
            {
                // Web-kart admins do not see the edited-by-me and can-accept filters. Can-accept
                // is also unchecked so it cannot narrow an admin's status filter.
                if (isWebKartAdmin())
                {
                    chkSearchMode.Visible = false;
                    chkCanAcceptMode.Checked = false;
                    chkCanAcceptMode.Visible = false;
                }

                PageSize = 20;
                SelectAll = true;

                // The begin box starts at the first day of the current year and the end box at the
                // year's last day, so the first list covers the whole year.
                var currentYear = BrirariaUtility.TodayDate()[4];
                txtbeginDate.Text = string.Format("{0}/{1}/{2}", currentYear, "01", "01");
                txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();

                // The section list must be filled before loadGridAgain, because loadGridAgain
                // reads ddlSections.SelectedValue and skips loading while it is "0".
                loadSectionList();
                loadGridAgain();
                SetSortParameterForGrid();
            }
            // Runs on every request after first-load setup, so any event handler that rebinds the
            // grid sees current filter values.
            SetSearchParameter();
        }

        /// <summary>
        /// ایجاد جستجوی آنچک باکس 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdExtraReqList_ItemPreRender(object sender, EventArgs e)
        {
            // The checkbox lives in the CheckBoxTemplateColumn cell under the ID CheckBox1.
            var chk = ((GridEditableItem)(sender as GridDataItem))["CheckBoxTemplateColumn"].FindControl(
                "CheckBox1") as CheckBox;
            // Syncs the row checkbox with the row's Selected state just before rendering.
            // grdExtraReqList_ItemCreated attaches this handler to every data row.
            chk.Checked = ((sender as GridDataItem)as GridItem).Selected;
        }

        /// <summary>
        /// واکنش نسبت به کلیک بر روی دکمه کاربر
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void grdExtraReqList_ItemCommand(object source, GridCommandEventArgs e)
        {
            // A row click replaces any checked rows with just the clicked row and opens its
            // details.
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                // Clearing first leaves the clicked row as the only entry in SelectedPages.
                SelectedPages.Clear();

                var dIt = e.Item as GridDataItem;
                e.Item.Selected = true;
                lblError.Visible = false;
                // Page numbers can appear in the grid with Farsi digits and are converted to Latin
                // digits before they are used to load details.
                string pageNo = (dIt["pageNo"].Text.Trim()).ConevertFarsiNumberToLatin();
                if (!SelectedPages.Contains(dIt))
                {
                    SelectedPages.Add(dIt);
                }

                string year = dIt["year"].Text;
                // Stores the clicked row's index in the data set in Session under "pageIndex".
                Session["pageIndex"] = e.Item.DataSetIndex;
                // The personnel number is also converted to Latin digits. ShowExtraWorkDetail then
                // loads the request and decides which action buttons to show.
                ShowExtraWorkDetail(pageNo, year, dIt["perno"].Text.ConevertFarsiNumberToLatin());
            }
        }

        /// <summary>
        /// واکنش نسبت به مرتب سازی اطلاعت موجود در grd
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void grdExtraReqList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            // Sorting hides the details panel, and nothing runs when the dates fail validation.
            pnlextraWorkDetail.Visible = false;
            if (checkDate())
            {
                try
                {
                    // A selected section value of "0" blocks sorting, the same guard loadGridAgain
                    // uses.
                    if (ddlSections.SelectedValue != "0")
                    {
                        var currentSortExpression = string.Empty;
                        // Sorting on a new column keeps the stored direction and flips it. The
                        // direction is not reset when the column changes.
                        SortExpression = e.SortExpression;
                        var newSortOrder = new GridSortExpression();
                        // The new order is the opposite of the grid's old order. For example,
                        // OldSortOrder Ascending becomes Descending and SortType becomes "DESC".
                        switch (e.OldSortOrder)
                        {
                            // The grid reports None when it has no order for this column. The
                            // direction is then flipped from the stored SortType instead, so
                            // "DESC" becomes Ascending.
                            case GridSortOrder.None:
                                if (SortType == "ASC")
                                {
                                    newSortOrder.FieldName = e.SortExpression;
                                    newSortOrder.SortOrder = GridSortOrder.Descending;
                                    SortType = "DESC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortOrder);
                                }
                                else if (SortType == "DESC")
                                {
                                    newSortOrder.FieldName = e.SortExpression;
                                    newSortOrder.SortOrder = GridSortOrder.Ascending;
                                    SortType = "ASC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortOrder);
                                }

                                break;
                            case GridSortOrder.Ascending:
                                {
                                    newSortOrder.FieldName = e.SortExpression;
                                    newSortOrder.SortOrder = GridSortOrder.Descending;
                                    SortType = "DESC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortOrder);
                                }
                                break;
                            case GridSortOrder.Descending:
                                {
                                    newSortOrder.FieldName = e.SortExpression;
                                    newSortOrder.SortOrder = GridSortOrder.Ascending;
                                    SortType = "ASC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(newSortOrder);
                                }
                                break;
                        }

                        // Cancelling stops the grid's own sort cycle. The explicit sort expression
                        // added above and the SortExpression and SortType pushed to ExtraWork
                        // decide the order.
                        e.Canceled = true;
                        SetSearchParameter();
                        grdExtraReqList.Rebind();
                        // Re-runs the access check and bulk-button visibility for the current
                        // search kind and section.
                        LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "", ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    // Any exception while sorting only shows the notValidFunction message in
                    // lblError.
                    lblError.Text = WebKart.Properties.talriVanResource.notValidFunction;
                }
            }
        }


      
        /// <summary>
        /// فعال سازی ماه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Converts the Gregorian date picked in the calendar into Persian calendar parts.
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            DateTime dt = beginDateCalander.SelectedDate;

            string day = pc.GetDayOfMonth(dt).ToString().To2Digit();
            string month = pc.GetMonth(dt).ToString().To2Digit();
            // Builds year/month/day text. Month and day pass through To2Digit and the year is used
            // as is.
            string date = pc.GetYear(dt) + "/" + month + "/" + day;

            // Commit sends the text back to the control that opened the popup and closes the
            // popup.
            PopupControlExtender1.Commit(date);
        }

        /// <summary>
        /// فعال سازی ماه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Same conversion as the begin-date handler, applied to the end-date calendar.
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            DateTime dt = endDateCalander.SelectedDate;

            string day = pc.GetDayOfMonth(dt).ToString().To2Digit();
            string month = pc.GetMonth(dt).ToString().To2Digit();
            string date = pc.GetYear(dt) + "/" + month + "/" + day;

            // Sends the formatted end date to the control that opened the second popup.
            PopupControlExtender2.Commit(date);
        }

        /// <summary>
        /// واکنش نسبت به رویداد کلیک بر روی دکمه جستجو
        /// نمایش
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            // Setting 0 makes the CurrentPageIndex getter return 1, so a new search starts on the
            // first page.
            this.CurrentPageIndex = 0;
            // Re-run after the page reset because Page_Load already pushed the old page index.
            SetSearchParameter();

            // Checked rows from the previous results do not carry into the new search.
            SelectedPages.Clear();
            grdExtraReqList.DataBind();
            loadGridAgain();
        }

        /// <summary>
        /// بارگذاری مجدد اطلاعات جدول پس از بروز هر واقعه ای در صفحه
        /// </summary>
        private void loadGridAgain()
        {
            // The error label is made visible here so any message from checkDate can show.
            // LoadGridView hides it again when loading continues.
            lblError.Visible = true;
            // Any open details panel is hidden whenever the grid is reloaded.
            pnlextraWorkDetail.Visible = false;
            // Invalid dates stop the reload, leaving the message that checkDate wrote to lblError.
            if (checkDate())
            {
                try
                {
                    // A section value of "0" skips LoadGridView. loadSectionList selects "0" for
                    // users whose dedicated sections include the -1 code.
                    if (ddlSections.SelectedValue != "0")
                    {
                        LoadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value), "",
                            ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    lblError.Text = WebKart.Properties.talriVanResource.notValidFunction;
                    // On failure the grid is bound to no data, so it renders empty instead of
                    // showing stale rows.
                    grdExtraReqList.DataSource = null;
                    grdExtraReqList.DataBind();
                }
            }
        }

        /// <summary>
        /// واکنش نسبت به رویداد کلیک بر روی دکمه حذف یک صورت وجیه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Page number and year come from the detail labels that ShowExtraWorkDetail filled.
            // Delete therefore acts on the request currently shown.
            if (ExtraWork.DeleteExtraWork(lblpageNo.Text, lblYear.Text))
            {
                lblError.Text = WebKart.Properties.talriVanResource.deleteRequest;


                // Standard refresh after a change: push filters, drop checked rows, rebind, then
                // recheck dates and button visibility.
                SetSearchParameter();
                SelectedPages.Clear();
                grdExtraReqList.DataBind();

                loadGridAgain();

                // Clears the shared flag that ShowExtraWorkDetail set when the details panel
                // opened.
                BasePage.ShowDetail = false;
            }
            else lblError.Text = WebKart.Properties.talriVanResource.error;

            // The master page refreshes its extrawork button texts whether or not the delete
            // succeeded.
            var briraria = this.Master as talriVan;
            if (briraria != null)
            {
                briraria.SetButtonsTexts("extrawork");
            }
        }

        /// <summary>
        /// واکنش نسبت به رویداد کلیک بر روی بازگشت 
        /// یک در خواست
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
            // AdminStatus is set by ShowExtraWorkDetail from GetApproveDegree. Empty means the
            // current user has no approval degree for the request shown.
            if (string.IsNullOrEmpty(BasePage.AdminStatus))
            {
                lblError.Visible = true;
                lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            else
            {
                pnlextraWorkDetail.Visible = false;
                // Returns the request shown in the panel, with the current user as actor and the
                // note typed into txtAdminParaf.
                if (ExtraWork.ReturnExtraRequest(lblpageNo.Text, perno, txtAdminParaf.Text, lblYear.Text))
                {
                    lblError.Text = WebKart.Properties.talriVanResource.returnRequest;


                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdExtraReqList.DataBind();

                    loadGridAgain();

                    BasePage.ShowDetail = false;
                }
                else lblError.Text = WebKart.Properties.talriVanResource.error;

                // Runs after both the success and the failure branch, but only when the user had
                // an approval degree.
                var briraria = this.Master as talriVan;
                if (briraria != null)
                {
                    briraria.SetButtonsTexts("extrawork");
                }
            }
        }
        /// <summary>
        /// واکنش نسبت به رویداد کلیک بر روت تائید
        /// یک در خواست
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApprove_Click(object sender, EventArgs e)
        {
            // Same privilege gate as Return. AdminStatus must come from the last request opened in
            // the panel.
            if (string.IsNullOrEmpty(BasePage.AdminStatus))
            {
                lblError.Visible = true;
                lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            else
            {
                pnlextraWorkDetail.Visible = false;
                // Unlike Return and Reject, approval also passes the stored approval degree and
                // the owner's personnel number from lblperno.
                if (ExtraWork.ApproveExtraRequest(lblpageNo.Text, BasePage.AdminStatus, perno, txtAdminParaf.Text,
                    lblYear.Text, lblperno.Text))
                {
                    lblError.Text = WebKart.Properties.talriVanResource.approveRequest;


                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdExtraReqList.DataBind();

                    loadGridAgain();

                    BasePage.ShowDetail = false;
                }
                else lblError.Text = WebKart.Properties.talriVanResource.error;

                var briraria = this.Master as talriVan;
                if (briraria != null)
                {
                    briraria.SetButtonsTexts("extrawork");
                }
            }
        }

        /// <summary>
        /// واکنش نسبت به رویداد کلیک بر روی رد 
        /// یک در خواست
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnReject_Click(object sender, EventArgs e)
        {
            // Same privilege gate as Return and Approve.
            if (string.IsNullOrEmpty(BasePage.AdminStatus))
            {
                lblError.Visible = true;
                lblError.Text = new BrirariaResourceManager().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            else
            {
                pnlextraWorkDetail.Visible = false;
                // Rejects the request shown in the panel using the same argument order as Return.
                if (ExtraWork.RejectExtraRequest(lblpageNo.Text, perno, txtAdminParaf.Text, lblYear.Text))
                {
                    lblError.Text = WebKart.Properties.talriVanResource.rejectRequest;


                    SetSearchParameter();
                    SelectedPages.Clear();
                    grdExtraReqList.DataBind();

                    loadGridAgain();

                    BasePage.ShowDetail = false;
                }
                else lblError.Text = WebKart.Properties.talriVanResource.error;

                var briraria = this.Master as talriVan;
                if (briraria != null)
                {
                    briraria.SetButtonsTexts("extrawork");
                }
            }
        }
        /// <summary>
        /// واکنش نسبت به رویداد تغییر یک قسمت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets to page 1 for the new section filter.
            this.CurrentPageIndex = 0;

            // SelectAll is true only for the -1 all-sections entry. SetSearchParameter then sends
            // an empty Section together with this flag.
            SelectAll = ddlSections.SelectedValue == "-1";
            SetSearchParameter();
            SelectedPages.Clear();
            grdExtraReqList.DataBind();
            loadGridAgain();
        }

        /// <summary>
        /// واکنش نسبت به رویداد تغییر یک نوع جستجو
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same reset-and-refresh sequence as the search button, triggered by a new search
            // kind.
            this.CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdExtraReqList.DataBind();
            loadGridAgain();
        }

        /// <summary>
        /// واکنش نسبت به رویداد تغییر حالت جستجو
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void chkSearchMode_CheckedChanged(object sender, EventArgs e)
        {
            // The edited-by-me checkbox is copied to ExtraWork.EditedByMe, and the list restarts
            // at page 1.
            this.CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();

            grdExtraReqList.DataBind();
            loadGridAgain();
        }

        /// <summary>
        /// واکنش نسبت به رویداد کلیک بر روی دکمه نمایش فهرست
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnShowList_Click(object sender, EventArgs e)
        {
            // Hides the details panel and reloads the list with the current filters without
            // resetting the page index.
            pnlextraWorkDetail.Visible = false;
            SetSearchParameter();
            SelectedPages.Clear();

            grdExtraReqList.DataBind();
            loadGridAgain();
            BasePage.ShowDetail = false;
        }

        /// <summary>
        /// واکنش نسبت به رویداد کلیک بر روی دکمه نمایش
        /// </summary>
        /// <param name="status"></param>
        /// <param name="perno"></param>
        /// <param name="section"></param>
        private void LoadGridView(string status, string perno, string section)
        {
            // Despite its name, this method binds no data. It only checks access to a specific
            // person, when one is given, and sets the bulk-button visibility.
            if (!string.IsNullOrEmpty(perno))
            {
                if (!isWebKartAdmin())
                {
                    // The person check applies only to non-admins whose first dedicated-section
                    // row for permission 11 is not -1. A -1 there skips the check.
                    if (Sections.AdminDedicatedSection(BasePage.PersonnelNo, 11).Tables[0].Rows[0][0].ToString().Trim() !=
                        "-1")
                    {
                        // If the user lacks permission "10" over that person, the grid is emptied
                        // and the method stops before the buttons are changed.
                        if (!Sections.CanAccessThisPersonInThisPermission(perno, BasePage.PersonnelNo, "10"))
                        {
                            lblError.Text = talriVanResource.canNotAccessThisPerson;
                            grdExtraReqList.DataSource = null;
                            grdExtraReqList.DataBind();
                            return;
                        }
                    }
                }
            }

            // Hides the label that loadGridAgain made visible, so the next render does not show an
            // old message.
            lblError.Visible = false;

            if (ddlSerachKind.SelectedItem.Value == "1" && grdExtraReqList.Items.Count > 0) btnApproveAll.Visible = true;

            // Bulk approve and deny are shown for kind 1, and for kind 7 only to web-kart admins.
            // Every other kind hides both.
            if ((ddlSerachKind.SelectedItem.Value.Equals("1")) ||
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
        /// چک کردن معتبر بودن تاریخ های جستجو
        /// </summary>
        /// <returns></returns>
        private bool checkDate()
        {
            // Starts as valid, so empty boxes or an unlisted CompareDates result pass the check.
            var retVal = true;

            // Both boxes must be filled before any check runs. If either is empty the check
            // passes, and SetSearchParameter falls back to the whole-year range.
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    // The numeric result picks the outcome: 1 passes, 2 shows the CompareDates
                    // message and fails, 3 shows the more-than-one-year message and fails.
                    int dateresult = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    if (dateresult == 2)
                    {
                        lblError.Text = WebKart.Properties.talriVanResource.CompareDates;
                        retVal = false;
                    }
                    else if (dateresult == 1)
                    {
                        retVal = true;
                    }
                    else if (dateresult == 3)
                    {
                        lblError.Text = WebKart.Properties.talriVanResource.dateDifferenceMoreThanOneYear;
                        retVal = false;
                    }
                }
                else
                {
                    // At least one box failed CheckInputDate, so the wrongDate message is shown
                    // and the check fails.
                    lblError.Text = WebKart.Properties.talriVanResource.wrongDate;
                    retVal = false;
                }
            }
            else retVal = true;

            return retVal;
        }

        /// <summary>
        /// نمایش صورت وجیه
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="year"></param>
        /// <param name="Perno"></param>
        private void ShowExtraWorkDetail(string pageNo, string year, string Perno)
        {
            // Sets the shared detail flag and first hides every action button. The status rules
            // below then show only the buttons this user may use.
            BasePage.ShowDetail = true;
            invisibleButtom();
            pnlextraWorkDetail.Visible = true;
            lblError.Text = string.Empty;
            // Loads the request by page number, year and owner. Every field below reads row 0 of
            // the first table.
            var extrarequest = ExtraWork.ExtraWorkDetail(pageNo, year, "1", Perno);


            // Any exception here, such as an empty table or a status that is not a number, is
            // caught below. The panel stays visible with some labels unfilled and the action
            // buttons hidden.
            try
            {
                lblYear.Text = year;
                lblName.Text = extrarequest.Tables[0].Rows[0]["PersonName"].ToString();
                lbllastChangeDate.Text =
                    BrirariaUtility.ConevertLatinNumberToFarsi(extrarequest.Tables[0].Rows[0]["lastChangeDate"].ToString());
                // Labels show Farsi digits. lblpageNo keeps the converted page number that the
                // Delete, Return, Approve and Reject handlers later send back.
                lblpageNo.Text = BrirariaUtility.ConevertLatinNumberToFarsi(pageNo);
                lblDate.Text =
                    BrirariaUtility.ConevertLatinNumberToFarsi(extrarequest.Tables[0].Rows[0]["beginDate"].ToString());
                lblRegDate.Text =
                    BrirariaUtility.ConevertLatinNumberToFarsi(extrarequest.Tables[0].Rows[0]["requestDate"].ToString());

                lblBeginTime.Text =
                    BrirariaUtility.ConevertLatinNumberToFarsi(extrarequest.Tables[0].Rows[0]["beginTime"].ToString());

                lblEndTime.Text =
                    BrirariaUtility.ConevertLatinNumberToFarsi(extrarequest.Tables[0].Rows[0]["endTime"].ToString());

                lblStatus.Text = BrirariaUtility.StatusType(extrarequest.Tables[0].Rows[0]["status"].ToString());

                // The raw status code drives every button rule below, while lblStatus shows
                // StatusType's text for it.
                string status = extrarequest.Tables[0].Rows[0]["status"].ToString();

                // The owner's personnel number from the data row, in Latin digits, is used to look
                // up the approval degree.
                string PersonelPerno =
                    extrarequest.Tables[0].Rows[0]["PERNO"].ToString().ConevertFarsiNumberToLatin();

                // The Perno argument from the clicked row is kept in lblperno, which
                // btnApprove_Click passes as the request owner.
                lblperno.Text = Perno;

                // lblDesc is built as markup with a <br/>, so every value taken from the data is
                // HTML-encoded before it is appended.
                lblDesc.Text = HttpUtility.HtmlEncode(lblName.Text) + " : " +
                               HttpUtility.HtmlEncode(extrarequest.Tables[0].Rows[0]["userDescription"].ToString());
                lblDesc.Text += "<br/>";
                lblDesc.Text += "تائید / رد کننده : ";

                // Adds the full name of the person in approvedBy when that column is not null.
                if (extrarequest.Tables[0].Rows[0]["approvedBy"] != null)
                {
                    lblDesc.Text += string.Format(" {0} ", HttpUtility.HtmlEncode(Personels.PesonnelFullName(extrarequest.Tables[0].Rows[0]["approvedBy"].ToString())));
                }

                lblDesc.Text +=
                    HttpUtility.HtmlEncode(extrarequest.Tables[0].Rows[0][
                        "adminDescription"].ToString());

                txtAdminParaf.Text = "";


                // A non-empty PersonelsName marks a group request and shows its list of people.
                // Otherwise it is labelled as an individual request.
                if (!string.IsNullOrEmpty(extrarequest.Tables[0].Rows[0]["PersonelsName"].ToString()))
                {
                    lblpersonelList.Text = HttpUtility.HtmlEncode(extrarequest.Tables[0].Rows[0]["PersonelsName"].ToString());
                    lblRequestType.Text = "درخواست گروهی";
                    lblpersonelList.Visible = true;
                }
                else
                {
                    lblpersonelList.Visible = false;
                    lblRequestType.Text = "درخواست انفرادی";
                }

                // Binds the workflow history grid for this page, using page type "4" and the year.
                showExtraWorkReqWorkFlow(pageNo, "4", year);


                // Section and AdminStatus are stored on BasePage. The next single-request Approve,
                // Reject or Return click reads AdminStatus as the user's degree for this request.
                BasePage.Section = extrarequest.Tables[0].Rows[0]["Section"].ToString();
                BasePage.AdminStatus = ExtraWork.GetApproveDegree(PersonelPerno, BasePage.Section, "-1", status, null,
                    false, false);

                //اگر نوع در خواست صبت شده باشد  . ثبت شده به حالت مرخصی یا تائید اصلاحات مرخصی ثبت اولیه و یا برگشت ظده به ثبت اولیه باشد
                //واحد ثبت کلی و گرفتن گزارش ساعت را هم لحاظ می نمایم
                if ((int.Parse(status) == 0) | (int.Parse(status) == 4))
                {
                    // Status 0 or 4 shows every action button, but only web-kart admins keep
                    // Delete.
                    visibleButtom();
                    if (!BasePage.isWebKartAdmin())
                    {
                        btnDelete.Visible = false;
                    }
                }


                //مسئول ثبت علی رغم تائید یا رد قادر به اصلاح می باشد مسی می تواند مدار تائید را عبور کرده و به مراحل بالای تائید برود
                //انجام اصلاحات توسط مدیران ثبت مرخصی و تائید مشروط کاربران می باشد
                if (int.Parse(status) >= 6 && int.Parse(status) <= 9)
                {
                    // For statuses 6 to 9, users who are neither admins nor free of group manager
                    // only get buttons when their degree fits the current level.
                    if ((!BasePage.isWebKartAdmin()) && (!Personels.IsFreeOFGroupManager(perno)))
                    {
                        // With a hierarchy for permission 41 in this section, the degree must be
                        // exactly the next level. For example, status 7 needs AdminStatus 8.
                        if (Briraria.WebKart.Domain.Request.HasHierarchy(BasePage.PersonnelNo, 41, BasePage.Section))
                        {
                            //در حالت تائید در سطح بالاتر از انجام اصلاحات صرف نظر می کنیم
                            if (int.Parse(status) + 1 == Convert.ToInt32(BasePage.AdminStatus))
                            {
                                visibleButtom();
                                btnDelete.Visible = false;
                            }
                        }
                        else
                        {
                            //در حالت تائید در سطح بالاتر و یا پیدا نکردن مقام تائید کننده از انجام اصلاحات صرف نظر می کنیم
                            if (int.Parse(status) < Convert.ToInt32(BasePage.AdminStatus))
                            {
                                visibleButtom();
                                btnDelete.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Admins and users free of group manager get all buttons. Those free of
                        // group manager then lose Delete.
                        visibleButtom();
                        if (Personels.IsFreeOFGroupManager(perno))
                        {
                            btnDelete.Visible = false;
                        }
                    }
                }

                // Status 2 adds only Delete, and only for web-kart admins.
                if (int.Parse(status) == 2)
                {
                    if (BasePage.isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                    }
                }

                // Statuses 1 and 10 also add only Delete for web-kart admins.
                if ((int.Parse(status) == 10) || (int.Parse(status) == 1))
                {
                    if (BasePage.isWebKartAdmin())
                    {
                        btnDelete.Visible = true;
                    }
                }

                // Status 11 shows the full button set only to web-kart admins, matching the
                // admin-only handling of status 11 in the bulk actions.
                if (int.Parse(status) == 11)
                {
                    if (BasePage.isWebKartAdmin())
                    {
                        visibleButtom();
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// نمایش وضعیت در گردش کار صورت وجیه
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="pageType"></param>
        /// <param name="year"></param>
        private void showExtraWorkReqWorkFlow(string pageNo, string pageType, string year)
        {
            // PageWorkFlow is called with the page number, page type and year, and its result is
            // bound straight to the history grid.
            grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
            grdPageCommentList.DataBind();
        }

        /// <summary>
        /// بازگذاری لیست قسمت ها
        /// </summary>
        private void loadSectionList()
        {
            // Admins get an all-sections entry with value -1 followed by every section as
            // name/code pairs.
            if (isWebKartAdmin())
            {
                var dsSections = Sections.AllSection();
                var lstAll = new ListItem
                {
                    Text = "تمام قسمت ها",
                    Value = "-1"
                };
                ddlSections.Items.Add(lstAll);
                foreach (DataRow drSection in dsSections.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(drSection["NAME"].ToString(), drSection["CODE"].ToString()));
            }
            else
            {
                // Non-admins get the sections dedicated to them under permission 11.
                var dsSections = Sections.AdminDedicatedSection(BasePage.PersonnelNo, 11);

                // A user with no dedicated section is redirected to the site root, and the true
                // argument ends the response.
                if (dsSections.Tables[0].Rows.Count == 0)
                    Response.Redirect("~", true);


                // A CODE of -1 in the first row grants every section. The list is built the same
                // way as for admins.
                if (dsSections.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    var dsAllSections = Sections.AllSection();
                    var lstAll = new ListItem
                    {
                        Text = "تمام قسمت ها",
                        Value = "-1"
                    };
                    ddlSections.Items.Add(lstAll);
                    foreach (DataRow drSection in dsAllSections.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(drSection["NAME"].ToString(), drSection["CODE"].ToString()));

                    // Selects the item whose value is "0". While it stays selected, loadGridAgain
                    // and the sort handler skip loading.
                    ddlSections.SelectedValue = "0";
                }
                else
                {
                    var lstAll = new ListItem
                    {
                        Text = "تمام قسمت ها",
                        Value = "-1"
                    };
                    // Otherwise the -1 entry is followed only by the user's dedicated sections.
                    ddlSections.Items.Add(lstAll);

                    foreach (DataRow drSection in dsSections.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(drSection["NAME"].ToString(), drSection["CODE"].ToString()));
                }
            }
        }

        /// <summary>
        /// تولید راهکار های جستجوی در درخواست ها
        /// </summary>
        /// <param name="searchKind"></param>
        /// <returns></returns>
        private string searchKindMode(string searchKind)
        {
            // Returns an empty string for any kind not listed, including kind "2".
            var retVal = string.Empty;

            switch (searchKind)
            {
                case "1": //همه در خواست های تائید نشده     
                    // Kind 1 matches statuses 0 and 4, plus every status above 5 except 10 and 11.
                    // For example, 6, 9 and 12 match, while 5 and 10 do not.
                    retVal = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11)";
                    break;
                case "3": //درخواست های تائید شده
                    retVal = " status = 1 ";
                    break;
                case "4": //درخواست های رد شده
                    retVal = " status = 2 ";
                    break;
                case "5":
                    retVal = " status = 10 ";
                    break;
                //همه درخواست ها  
                case "6":
                    // Kind 6 uses a condition that is always true, so no status filter applies.
                    retVal = " 1=1 ";
                    break;

                case "7":
                    retVal = " status = 11 ";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// عدم نمایش گزینه های اعمال شونده بر روی صورت وجیه
        /// </summary>
        private void invisibleButtom()
        {
            // Hides the four action buttons and the note field, so ShowExtraWorkDetail starts from
            // a state with no actions.
            btnDelete.Visible = false;
            btnApprove.Visible = false;
            btnReject.Visible = false;
            btnReturn.Visible = false;
            lblparafLabel.Visible = false;
            txtAdminParaf.Visible = false;
        }


        /// <summary>
        /// نمایش گزینه های اعمال بر روی صورت وجیه
        /// </summary>
        private void visibleButtom()
        {
            // Shows all actions, including Delete. Callers hide Delete again when their rule calls
            // for it.
            btnApprove.Visible = true;
            btnReject.Visible = true;
            btnReturn.Visible = true;
            btnDelete.Visible = true;
            lblparafLabel.Visible = true;
            txtAdminParaf.Visible = true;
        }

        /// <summary>
        /// واکنش نسبت به رویداد تغییر حالت جستجو
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void chkCanAcceptMode_CheckedChanged(object sender, EventArgs e)
        {
            // Restarts at page 1, because SetSearchParameter reshapes the status filter when this
            // box is checked.
            this.CurrentPageIndex = 0;
            SetSearchParameter();
            SelectedPages.Clear();
            grdExtraReqList.DataBind();
            loadGridAgain();
        }

        /// <summary>
        /// تابع مربوط به چک کردن چکباکس جلوی سطر ها
        /// که متغییر هایی نظیر چکاست و آی دی انتخاب شده را پر یا خالی می کند  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ToggleRowSelection(object sender, EventArgs e)
        {
            // The checkbox's grandparent is the grid row, reached through the cell.
            var chkBox = sender as CheckBox;

            var page = (GridDataItem) (chkBox.Parent.Parent as GridItem);

            // A checked box adds its row once. Otherwise the entry with the same PAGENO cell text
            // is removed.
            if (chkBox.Checked && !SelectedPages.Contains(page))
            {
                SelectedPages.Add(page);

            }
            else
            {
                // Matching is by PAGENO text rather than by reference, so an entry for the same
                // page from an earlier bind can also be removed.
                var tpage = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => t["PAGENO"].Text.ToString() == page["PAGENO"].Text.ToString());
                if (tpage != null)
                {
                    SelectedPages.Remove(tpage);
                }
            }
            (chkBox.Parent.Parent as GridItem).Selected = chkBox.Checked;
        }

        /// <summary>
        /// تابع مربوط به چک کردن چاکباکس های سطر ها و
        /// متغییر هایی نظیر چکاست و آی دی انتخاب شده را پر یا خالی می کند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ToggleSelectedState(object sender, EventArgs e)
        {
            // The header checkbox checks or clears every row on the current grid page only.
            var headerCheckBox = sender as CheckBox;

            if (headerCheckBox.Checked == true)
            {
                // Checking the header checks each row's box, adds each row not yet in
                // SelectedPages, and selects the row.
                foreach (GridDataItem dataItem in grdExtraReqList.MasterTableView.Items)
                {
                    var chk = dataItem.FindControl("CheckBox1") as CheckBox;
                    if (chk != null)
                    {
                        chk.Checked = true;
                        var page = (GridDataItem)(chk.Parent.Parent as GridItem);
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
                // Clearing the header removes each row's entry by PAGENO text and deselects the
                // row.
                foreach (GridDataItem dataItem in grdExtraReqList.MasterTableView.Items)
                {
                    var chk = dataItem.FindControl("CheckBox1") as CheckBox;
                    chk.Checked = true;

                    var page = (GridDataItem)(chk.Parent.Parent as GridItem);
                    var pageNo = (page["PAGENO"].Text.Trim()).ConevertFarsiNumberToLatin();
                    var tpage = SelectedPages.Cast<GridDataItem>().FirstOrDefault(t => t["PAGENO"].Text.ToString() == page["PAGENO"].Text.ToString());
                    if (tpage != null)
                    {
                        SelectedPages.Remove(tpage);
                    }
                    dataItem.Selected = false;
                }
            }
        }

        /// <summary>
        /// واکنش نسبت به ایجاد یک سطر جدید
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdExtraReqList_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Only data rows get the PreRender hook. Header and footer items have no row checkbox.
            GridItem item = e.Item;

            if (item is GridDataItem)
            {
                // The handler is attached on every creation, including on postback, because grid
                // items are rebuilt on each request.
                item.PreRender += new EventHandler(grdExtraReqList_ItemPreRender);
            }
        }

        /// <summary>
        /// تائید همه همه در خواست های انتخاب شده
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApproveAll_Click(object sender, EventArgs e)
        {
            // Walks SelectedPages in order. An exception stops the remaining items and is logged
            // below.
            int index = 0;

            try
            {
                while (index < SelectedPages.Count)
                {
                    var page = (GridDataItem)SelectedPages[index];

                    var Perno = (page["PERNO"].Text).ConevertFarsiNumberToLatin();
                    var section = page["Section"].Text;

                    // An empty Status cell counts as status 0.
                    int status = string.IsNullOrEmpty(page["Status"].Text) ? 0 : Convert.ToInt32(page["Status"].Text);

                    // The degree is worked out again for each row and written to
                    // BasePage.AdminStatus, so it replaces the value set when a row was opened.
                    BasePage.AdminStatus =
                        Briraria.WebKart.Domain.ExtraWork.GetApproveDegree(Perno, section, "-1", status.ToString(), null,
                            false, false);

                    //اگر نوع در خواست صبت شده باشد  . ثبت شده به حالت مرخصی یا تائید اصلاحات مرخصی ثبت اولیه و یا برگشت ظده به ثبت اولیه باشد
                    //واحد ثبت کلی و گرفتن گزارش ساعت را هم لحاظ می نمایم
                    if (!string.IsNullOrEmpty(BasePage.AdminStatus.Trim()) &&
                        ((status == 0) || (status == 4) || (status >= 6 && status <= 9)))
                    {
                        Briraria.WebKart.Domain.ExtraWork.ApproveExtraRequest(
                            page["PageNo"].Text.Trim().ConevertFarsiNumberToLatin(),
                            BasePage.AdminStatus,
                            BasePage.PersonnelNo, "",
                            page["Year"].Text, page["perno"].Text.ConevertFarsiNumberToLatin());


                    }


                    // Status 11 is approved only for web-kart admins, using the degree just
                    // computed for that row.
                    if (status == 11)
                    {
                        if (isWebKartAdmin())
                            Briraria.WebKart.Domain.ExtraWork.ApproveExtraRequest(
                                page["PageNo"].Text.Trim().ConevertFarsiNumberToLatin(),
                                BasePage.AdminStatus, BasePage.PersonnelNo, "",
                                page["Year"].Text, page["perno"].Text.ConevertFarsiNumberToLatin());
                    }

                    index++;
                }

                // The refresh runs only when the loop finishes, so a failure partway through
                // leaves the grid and SelectedPages unchanged.
                SetSearchParameter();
                SelectedPages.Clear();
                grdExtraReqList.DataBind();

                loadGridAgain();

                BasePage.ShowDetail = false;
            }
            catch (Exception exp)
            {
                // Errors are logged with the namespace, class and method name. The user sees no
                // message.
                BrirariaLog.Log(exp, "NameSpace = WebKart.talriVan ," + "ClassName = 'extraWorkRequest.aspx.cs' ," +
                                "MethodName = btnApproveAll_Click ,");
            }

           
            // The master page refreshes its button texts even after a logged failure.
            var briraria = this.Master as talriVan;
            if (briraria != null)
            {
                briraria.SetButtonsTexts("extrawork");
            }
        }


        /// <summary>
        /// رد همه همه در خواست های انتخاب شده
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnDenyAll_Click(object sender, EventArgs e)
        {
            // Same walk as btnApproveAll_Click, but the degree is kept in a local variable and not
            // stored on BasePage, and there is no exception handling.
            int index = 0;

            while (index < SelectedPages.Count)
            {
                var page = (GridDataItem)SelectedPages[index];

                var Perno = (page["PERNO"].Text).ConevertFarsiNumberToLatin();
                var section = page["Section"].Text;


                int status = string.IsNullOrEmpty(page["Status"].Text) ? 0 : Convert.ToInt32(page["Status"].Text);

                string AdminStatus =
                    Briraria.WebKart.Domain.ExtraWork.GetApproveDegree(Perno, section, "-1", status.ToString(), null, false,
                        false);

                // Rows where the user has no degree are skipped. Status 11 is also handled inside
                // this check, only for admins.
                if (!string.IsNullOrEmpty(AdminStatus))
                {
                    //اگر نوع در خواست صبت شده باشد  . ثبت شده به حالت مرخصی یا تائید اصلاحات مرخصی ثبت اولیه و یا برگشت ظده به ثبت اولیه باشد
                    //واحد ثبت کلی و گرفتن گزارش ساعت را هم لحاظ می نمایم
                    if ((status == 0) || (status == 4) || (status >= 6 && status <= 9))
                    {
                        // Rejects with an empty note, using the current user as actor.
                        Briraria.WebKart.Domain.ExtraWork.RejectExtraRequest(page["PageNo"].Text.Trim().ConevertFarsiNumberToLatin(),
                          BasePage.PersonnelNo, "", page["Year"].Text);
                    }


                    if (status == 11)
                    {
                        if (isWebKartAdmin())
                            Briraria.WebKart.Domain.ExtraWork.RejectExtraRequest(
                                page["PageNo"].Text.Trim().ConevertFarsiNumberToLatin(),
                                BasePage.PersonnelNo, "", page["Year"].Text);
                    }


                }

                index++;
            }

            SetSearchParameter();
            SelectedPages.Clear();
            grdExtraReqList.DataBind();

            loadGridAgain();

            BasePage.ShowDetail = false;


            var briraria = this.Master as talriVan;
            if (briraria != null)
            {
                briraria.SetButtonsTexts("extrawork");
            }
        }
        /// <summary>
        /// واکنش نسبت به اطلاعات موجود در grd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdExtraReqList_OnItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only normal and alternating data rows are processed.
            if ((e.Item.ItemType == GridItemType.AlternatingItem) || (e.Item.ItemType == GridItemType.Item))
            {
                // The page number is read from position 1 of the bound row's values, not by column
                // name.
                var pageNo = ((DataRowView) e.Item.DataItem).Row.ItemArray[1].ToString();


                // Restores selection after a rebind by finding a SelectedPages entry whose PAGENO
                // cell text equals that value.
                var pageselected =
                    SelectedPages.Cast<GridDataItem>()
                        .FirstOrDefault(t => t["PAGENO"].Text == pageNo);

                if (pageselected != null)
                {
                    if (SelectedPages.Contains(pageselected)) e.Item.Selected = true;
                }

                var item = e.Item as GridDataItem;

                // Only rows whose isGroup cell is "1" get a dark green background.
                if (((GridEditableItem)item)["isGroup"].Text != "1") return;
                e.Item.BackColor = Color.DarkGreen;

            }
        }

        /// <summary>
        /// واکنش نسبت به رویداد تغییر تعداد سطر های قابل رویت در جدول
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdExtraReqList_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // A new page size restarts at page 1 and is kept in ViewState for later
            // SetSearchParameter calls.
            this.CurrentPageIndex = 0;
            this.PageSize = e.NewPageSize;
            this.pnlextraWorkDetail.Visible = false;

            this.SetSearchParameter();

            // Rebinds straight away, after ExtraWork has the new size and page.
            grdExtraReqList.DataBind();
        }

        /// <summary>
        /// واکنش نسبت به رویداد تغییر پشنتاد موجود در جدول
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdExtraReqList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid reports a 0-based index while CurrentPageIndex is 1-based. For example,
            // NewPageIndex 2 is stored as 3.
            this.CurrentPageIndex = e.NewPageIndex + 1;
            this.pnlextraWorkDetail.Visible = false;

            // Pushes the new page index to ExtraWork. This handler does not call DataBind itself.
            this.SetSearchParameter();


        }
        #endregion
    }
}
