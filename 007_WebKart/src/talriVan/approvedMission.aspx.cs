/*
 * Lists mission requests filtered by status 10 for a date range and section in a Telerik RadGrid,
 * using the same ViewState paging and sort state as the extra-work page. SetSearchParameter copies
 * that state and the form inputs onto Mission's members, and the handlers call it and then
 * DataBind. Page_Load builds the section dropdown only on the first request and sets nothing on
 * postbacks. loadGridAgain validates the dates and the section and then calls loadGridView, which
 * shows or hides lblError. searchKindMode turns a search-kind code into the status condition text.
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
    public partial class approvedMission : BasePage
    {
        #region Const
        /// <summary>
        /// ViewState keys for the paging and sorting properties below.
        /// </summary>
        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";
        #endregion

        #region Properties

        public int PageSize
        {
            get => Convert.ToInt32(ViewState[StrPageSize]);
            set => ViewState[StrPageSize] = value;
        }

        /// <summary>
        /// One-based page number. A stored 0, or no entry at all, reads as 1, which is how handlers
        /// reset to the first page.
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
        /// Defaults to "DESC" until the sort handler flips it.
        /// </summary>
        public string SortType
        {
            get => ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString();
            set => ViewState[StrSortType] = value;
        }
        /// <summary>
        /// Defaults to "BEGINDATE", matching the initial header sort.
        /// </summary>
        public string SortExpression
        {
            get => ViewState[StrSortExpression] == null ? "BEGINDATE" : ViewState[StrSortExpression].ToString();
            set => ViewState[StrSortExpression] = value;
        }
        #endregion

        #region Set Parameter
        /// <summary>
        /// Copies the current page, size, date range, section, status and sort onto Mission before
        /// a bind. Here it is called only on the first load and by the handlers, not on every
        /// postback.
        /// </summary>
        public void SetSearchParameter()
        {
            Mission.PageIndex = CurrentPageIndex;
            // "-1" becomes an empty section filter, while the placeholder "0" passes through.
            var section = ddlSections.SelectedItem.Value;
            if (section == "-1")
                section = "";
            Mission.PageSize = PageSize;
            Mission.AdminPerno = BasePage.PersonnelNo;
            // Element 4 of TodayDate() supplies the year. If either box is empty the whole year is
            // searched, for example "1402/01/01" to "1402/12/30" for 1402.
            var currentYear = BrirariaUtility.TodayDate()[4];
            if (string.IsNullOrEmpty(txtbeginDate.Text) || string.IsNullOrEmpty(txtEndDate.Text))
            {
                Mission.BeginDateP = $"{currentYear}/{"01/01"}";
                Mission.EndDateP = $"{currentYear}/{"12/30"}";
            }
            else
            {
                Mission.BeginDateP = txtbeginDate.Text;
                Mission.EndDateP = txtEndDate.Text;
            }
            // searchKindMode("5") yields " status = 10 ".
            Mission.StatusP = searchKindMode("5");
            Mission.EditedByMe = false;
            Mission.JustCanApprove = false;
            Mission.Section = section;
            Mission.SortExpression = SortExpression;
            Mission.SortType = SortType;
        }

        /// <summary>
        /// Shows BEGINDATE descending on the header at first load, consistent with the SortType and
        /// SortExpression defaults.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var sortExpression = new GridSortExpression();
            sortExpression.SortOrder = GridSortOrder.Descending;
            sortExpression.FieldName = "BEGINDATE";
            grdMissionList.MasterTableView.SortExpressions.AddSortExpression(sortExpression);
        }

        #endregion

        #region All Function

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the dropdown from ViewState and leave the search parameters to the
            // handlers.
            if (IsPostBack)
                return;
            PageSize = 20;
            SetSortParameterForGrid();
            // Admins get the placeholder first, followed by all sections, and the first item stays
            // selected.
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
                // The first row of the dedicated-section result must exist. A CODE of "-1" there
                // gives this user every section.
                var ds = Sections.AdminDedicatedSection(BasePage.PersonnelNo, 20);
                if (ds.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    // The all-sections item "-1" is listed first and the placeholder last, so the
                    // placeholder is selected explicitly.
                    var allSectionDs = Sections.AllSection();

                    System.Web.UI.WebControls.ListItem listItem = new System.Web.UI.WebControls.ListItem
                    {
                        Text = "تمام قسمت ها",
                        Value = "-1"
                    };
                    this.ddlSections.Items.Add(listItem);
                    foreach (DataRow dr in allSectionDs.Tables[0].Rows)
                        this.ddlSections.Items.Add(new System.Web.UI.WebControls.ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));

                    System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem
                    {
                        Text = "انتخاب کنید",
                        Value = "0"
                    };
                    this.ddlSections.Items.Add(li);

                    ddlSections.SelectedValue = "0";
                }
                else
                {
                    // Only dedicated sections are listed, behind a selected placeholder.
                    System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem
                    {
                        Text = "انتخاب کنید",
                        Value = "0"
                    };
                    ddlSections.Items.Add(li);
                    ddlSections.SelectedValue = "0";
                    foreach (DataRow dr in ds.Tables[0].Rows)
                        this.ddlSections.Items.Add(new System.Web.UI.WebControls.ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
            }
            SetSearchParameter();
        }

        /// <summary>
        /// Sorting is refused while the dates are invalid or the placeholder section is chosen,
        /// leaving the current order.
        /// </summary>
        protected void grdMissionList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            if (!checkDate())
                return;
            try
            {
                if (ddlSections.SelectedValue == "0")
                {
                    return;
                }
                SortExpression = e.SortExpression;
                var sortExpression = new GridSortExpression();
                switch (e.OldSortOrder)
                {
                    // With no previous order the stored direction flips, so the default "DESC"
                    // becomes "ASC".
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
                // Cancelling the grid's own sort leaves ordering to the query, which receives the
                // new SortExpression and SortType through SetSearchParameter before the rebind.
                e.Canceled = true;
                SetSearchParameter();
                this.grdMissionList.Rebind();

                // With an empty perno, loadGridView skips the access check and only hides
                // lblError.
                loadGridView(searchKindMode("5"), "", ddlSections.SelectedItem.Value);
            }
            catch
            {
                // Any exception in the sort path shows notValidFunction.
                this.lblError.Text = talriVanResource.notValidFunction;
            }
        }

        /// <summary>
        /// Formats the picked date as Persian yyyy/MM/dd, padding month and day to two digits, so
        /// month 3, day 7 of 1402 gives "1402/03/07". The popup extender then commits it.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string beginDate, day, month;
            var persianDate = new System.Globalization.PersianCalendar();
            var date = new DateTime();
            date = this.beginDateCalander.SelectedDate;
            day = BrirariaUtility.To2Digit(persianDate.GetDayOfMonth(date).ToString());
            month = BrirariaUtility.To2Digit(persianDate.GetMonth(date).ToString());

            beginDate = persianDate.GetYear(date) + "/" + month + "/" + day;
            PopupControlExtender1.Commit(beginDate);
        }

        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string endDate, day, month;
            var persianDate = new System.Globalization.PersianCalendar();
            var date = new DateTime();
            date = this.endDateCalander.SelectedDate;
            day = BrirariaUtility.To2Digit(persianDate.GetDayOfMonth(date).ToString());
            month = BrirariaUtility.To2Digit(persianDate.GetMonth(date).ToString());

            endDate = persianDate.GetYear(date) + "/" + month + "/" + day;
            PopupControlExtender2.Commit(endDate);
        }

        /// <summary>
        /// Returns to the first page, refreshes the parameters and binds, then runs loadGridAgain
        /// to validate and set the error label.
        /// </summary>
        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdMissionList.DataBind();
            loadGridAgain();
        }
        /// <summary>
        /// lblError is made visible first so any message from checkDate appears. loadGridView hides
        /// it again when it finishes without an access failure.
        /// </summary>
        private void loadGridAgain()
        {
            lblError.Visible = true;
            if (checkDate())
            {
                try
                {
                    // The placeholder "0" skips loadGridView, leaving lblError visible.
                    if (ddlSections.SelectedValue != "0")
                    {
                        loadGridView(searchKindMode("5"), "", ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    // On an exception the grid is cleared by binding a null source.
                    this.lblError.Text = talriVanResource.notValidFunction;
                    this.grdMissionList.DataSource = null;
                    this.grdMissionList.DataBind();
                }
            }
        }
        /// <summary>
        /// Changing the section restarts paging and runs the same bind-then-validate sequence as
        /// the search button.
        /// </summary>
        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdMissionList.DataBind();
            loadGridAgain();
        }

        /// <summary>
        /// Follows the same reset, bind and validate order as the search button.
        /// </summary>
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdMissionList.DataBind();
            loadGridAgain();
        }

        private void loadGridView(string status, string perno, string section)
        {

            // The access check runs only for a non-empty perno. Every call in this class passes
            // "", so normally only the final line runs.
            if (!String.IsNullOrEmpty(perno))
            {
                //اگر مدیر پرسنلی یا مدیر سیستم نیست
                if (!isWebKartAdmin())
                {
                    //ابتدا بررسی می شود اگر ادمین به یک قسمت اختصاص داده شده بود
                    //اجازه رویت درخواست کاربران توسط ادمین در قسمت های زیر مجموعه آن وجود داشته باشد
                    if (
                        Sections.AdminDedicatedSection(BasePage.PersonnelNo, 20)
                            .Tables[0]
                            .Rows[0][0].ToString().Trim() != "-1")
                    {
                        //که بررسی می گردد آیا این ادمین در قسمت مربوط به این فرد می تواند
                        //درخواست آن فرد را ویرایش نماید یا خیر
                        if (!Sections.CanAccessThisPersonInThisPermission(perno, BasePage.PersonnelNo,
                                "20"))
                        {
                            // When the check fails, the grid is emptied, the message stays in
                            // lblError and the method returns before the label is hidden.
                            lblError.Text = talriVanResource.canNotAccessThisPerson;
                            grdMissionList.DataSource = null;
                            grdMissionList.DataBind();
                            return;
                        }
                    }
                }
            }
            // Reached when access is not refused, and hides any earlier error text.
            lblError.Visible = false;
        }

        /// <summary>
        /// Passes when either box is empty. Otherwise both dates must pass CheckInputDate, and
        /// CompareDates results 2 and 3 fail with a message. Any other result, including 1, leaves
        /// result true.
        /// </summary>
        private bool checkDate()
        {
            bool result = true;
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    int b = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    switch (b)
                    {
                        case 2:
                            lblError.Text = talriVanResource.CompareDates;
                            result = false;
                            break;

                        case 1:
                            result = true;
                            break;

                        case 3:
                            lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                            result = false;
                            break;
                    }
                }
                else
                {
                    lblError.Text = talriVanResource.wrongDate;
                    result = false;
                }
            }
            else
                result = true;

            return result;

        }

        /// <summary>
        /// Maps a search-kind code to a status condition, for example "3" gives " status = 1 " and
        /// "6" gives " 1 = 1 ", which matches every row. An unknown code returns an empty string.
        /// Only "5" is used in this class.
        /// </summary>
        private static string searchKindMode(string searchKind)
        {
            var statusP = string.Empty;
            switch (searchKind)
            {
                case "1":
                    statusP = " status = 0 OR status = 4 OR (status > 5 AND status <> 10)";
                    break;
                case "3":
                    statusP = " status = 1 ";
                    break;
                case "4":
                    statusP = " status = 2 ";
                    break;
                case "5":
                    statusP = " status = 10 ";
                    break;
                case "6":
                    statusP = " 1 = 1 ";
                    break;
            }
            return statusP;
        }
        #endregion

        #region Grid Event
        /// <summary>
        /// Resets to the first page, stores the new size and binds again with refreshed parameters.
        /// </summary>
        protected void grdMissionList_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            grdMissionList.DataBind();
        }

        protected void grdMissionList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // Stores the zero-based grid index as one-based, so the second page, arriving as 1, is
            // stored as 2. No bind is called here.
            CurrentPageIndex = e.NewPageIndex + 1;
            SetSearchParameter();
        }
        #endregion
    }
}
