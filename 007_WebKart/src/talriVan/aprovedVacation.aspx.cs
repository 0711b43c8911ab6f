/*
 * Lists approved leave requests for an admin, filtered by section and a date range, in a paged and
 * sortable Telerik grid. The page keeps its paging and sort state in ViewState. SetSearchParameter
 * copies that state, together with the section and dates, into Vacation's members before each
 * DataBind, and the grid's data source reads the query from there. The status filter always comes
 * from searchKindMode("5"). The sections an admin may pick depend on isWebKartAdmin and on
 * AdminDedicatedSection. Every grid event resets or updates the ViewState values first and then
 * calls SetSearchParameter.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public class aprovedVacation : BasePage
    {
        // Viewstates
        private const string StrPageSize = "PageSize";
        /// <summary>
        /// These constants are the ViewState keys behind the paging and sort properties below.
        /// </summary>
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";

        // controls
        protected Image Image1;
        protected Label lblError;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected Panel pnlBeginDate;
        protected UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected Panel pnlEndDate;
        protected UpdatePanel UpdatePanel2;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected DropDownList ddlSections;
        protected Button btnSearchRequest;
        protected RadGrid grdVacationList;
        protected ObjectDataSource vacationODS;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;

        // properties
        public int PageSize
        {
            // Convert.ToInt32 of a missing entry gives 0, so PageSize is 0 until Page_Load sets it
            // to 20.
            get { return Convert.ToInt32(ViewState[StrPageSize]); }
            set { ViewState[StrPageSize] = value; }
        }

        public int CurrentPageIndex
        {
            get
            {
                int current = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                // Stored 0 is read as page 1, so paging is 1-based here. Handlers reset to page 1
                // by setting 0.
                if (current == 0) current = 1;
                return current;
            }
            set { ViewState[StrCurrentPageIndex] = value; }
        }

        public int TotalRowCount
        {
            get { return Convert.ToInt32(ViewState[StrTotalRowCount]); }
            set { ViewState[StrTotalRowCount] = value; }
        }
        
        public string SortType
        {
            // With nothing stored, sorting defaults to BEGINDATE descending, which matches the
            // initial grid sort set in SetSortParameterForGrid.
            get { return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString(); }
            set { ViewState[StrSortType] = value; }
        }
        
        public string SortExpression
        {
            get { return ViewState[StrSortExpression] == null ? "BEGINDATE" : ViewState[StrSortExpression].ToString(); }
            set { ViewState[StrSortExpression] = value; }
        }

        // مقداردهی متغیرها برای استفاده از آن ها در کوئری سرچ گرفتن از دیتابیس
        public void SetSearchParameter()
        {
            // Must run before every grid DataBind, because the data source reads these values
            // rather than the controls.
            Vacation.PageIndex = CurrentPageIndex;
            string section = ddlSections.SelectedItem.Value;
            // The "-1" item means all sections and is sent as an empty section.
            if (section == "-1")
                section = "";
            object year = BrirariaUtility.TodayDate()[4];
            Vacation.PageSize = PageSize;
            Vacation.AdminPerno = PersonnelNo;
            // If either date box is empty, both typed dates are ignored and the range becomes
            // {year}/01/01 through {year}/12/30 of the current year.
            if (string.IsNullOrEmpty(txtbeginDate.Text) || string.IsNullOrEmpty(txtEndDate.Text))
            {
                // اگر یکی از فیلدهای جستجو خالی باشد فقط مرخصی های امسال نمایش داده خواهد شد
                Vacation.BeginDateP = string.Format("{0}/{1}", year, "01/01");
                Vacation.EndDateP = string.Format("{0}/{1}", year, "12/30");
            }
            else
            {
                Vacation.BeginDateP = txtbeginDate.Text;
                Vacation.EndDateP = txtEndDate.Text;
            }
            Vacation.Section = section;
            Vacation.EditedByMe = false;
            Vacation.JustCanApprove = false;
            // Search kind "5" maps to the condition " status = 10 ", so only requests with that
            // status are listed.
            Vacation.StatusP = searchKindMode("5");
            Vacation.SortExpression = SortExpression;
            Vacation.SortType = SortType;
        }

        // مقدار دهی کوئری سورت مربوط به گرید سرچ
        public void SetSortParameterForGrid()
        {
            // Shows the BEGINDATE descending arrow on the grid's first render, matching the
            // SortType and SortExpression defaults.
            GridSortExpression gridSort = new GridSortExpression();
            gridSort.SortOrder = GridSortOrder.Descending;
            gridSort.FieldName = "BEGINDATE";
            grdVacationList.MasterTableView.SortExpressions.AddSortExpression(gridSort);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs once; the ViewState values and the section items survive later
            // postbacks.
            if (IsPostBack)
                return;
            SetSortParameterForGrid();
            PageSize = 20;
            if (isWebKartAdmin()) // در صورتی که مدیر باشد لیست تمام قسمت هامانمایش داده می شود
            {                

                // A site admin gets the "0" placeholder followed by every section. Nothing is
                // explicitly selected, so the placeholder is the first item.
                var section = Sections.AllSection();
                ListItem select = new ListItem();
                select.Text = "انتخاب کنید";
                select.Value = "0";
                ddlSections.Items.Add(select);
                foreach (DataRow row in section.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));
            }
            else // ادمین های معمولی فقط به قسمت های مجاز خود دسترسی دارند
            {
                // For other admins, a first row whose CODE is "-1" means access to all sections.
                // The method reads Rows[0] without checking the count, so it expects at least one
                // row.
                DataSet section = Sections.AdminDedicatedSection(PersonnelNo, 19);
                if (section.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1") // در صورتی که همه قسمت ها یا دسترسی داشته باشند
                {
                    var sections = Sections.AllSection();
                    ListItem all = new ListItem();
                    all.Text = "تمام قسمت ها";
                    all.Value = "-1";
                    // The list order here is: the "-1" all-sections item, then every section, then
                    // the "0" placeholder, which is selected.
                    ddlSections.Items.Add(all);
                    foreach (DataRow row in sections.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));
                    ListItem select = new ListItem();
                    select.Text = "انتخاب کنید";
                    select.Value = "0";
                    ddlSections.Items.Add(select);
                    ddlSections.SelectedValue = "0";
                }
                else  // در صورتی که به قسمت های معینی دسترسی داشته باشد
                {
                    // With limited access, the placeholder comes first, followed by only the
                    // dedicated sections.
                    ListItem select = new ListItem();
                    select.Text = "انتخاب کنید";
                    select.Value = "0";
                    ddlSections.Items.Add(select);
                    ddlSections.SelectedValue = "0";
                    foreach (DataRow row in section.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(row["NAME"].ToString(), row["CODE"].ToString()));
                }
            }
            SetSearchParameter();
        }

        // سورت کردن گرید بر اساس ستون های مختلف
        protected void grdVacationList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            if (checkDate())
            {
                try
                {
                    // While the "0" placeholder is selected, sorting does nothing.
                    if (ddlSections.SelectedValue != "0")
                    {
                        SortExpression = e.SortExpression;
                        GridSortExpression gridSort = new GridSortExpression();
                        // The new order is the opposite of the old one. When the grid reports no
                        // previous order, the stored SortType is flipped instead. For example, a
                        // stored "DESC" with OldSortOrder None becomes Ascending and SortType
                        // "ASC".
                        switch (e.OldSortOrder)
                        {
                            case GridSortOrder.None:
                                if (SortType == "ASC")
                                {
                                    gridSort.FieldName = e.SortExpression;
                                    gridSort.SortOrder = GridSortOrder.Descending;
                                    SortType = "DESC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSort);
                                }
                                else if (SortType == "DESC")
                                {
                                    gridSort.FieldName = e.SortExpression;
                                    gridSort.SortOrder = GridSortOrder.Ascending;
                                    SortType = "ASC";
                                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSort);
                                }

                                break;
                            case GridSortOrder.Ascending:
                                gridSort.FieldName = e.SortExpression;
                                gridSort.SortOrder = GridSortOrder.Descending;
                                SortType = "DESC";
                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSort);
                                break;
                            case GridSortOrder.Descending:
                                gridSort.FieldName = e.SortExpression;
                                gridSort.SortOrder = GridSortOrder.Ascending;
                                SortType = "ASC";
                                e.Item.OwnerTableView.SortExpressions.AddSortExpression(gridSort);
                                break;
                        }

                        // Cancelling the grid's own sort leaves ordering to the query:
                        // SetSearchParameter passes the new SortExpression and SortType, and
                        // Rebind fetches the data again.
                        e.Canceled = true;
                        SetSearchParameter();
                        this.grdVacationList.Rebind();
                        loadGridView(searchKindMode("5"), "", ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    lblError.Text = Properties.talriVanResource.notValidFunction;
                }
            }
        }

        // آماده سازی تاریخ آغاز برای جستجو
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Converts the picked date to the Persian calendar as year/month/day, with month and
            // day passed through To2Digit. Commit writes the string into the popup's target box.
            System.Globalization.PersianCalendar persianCalendar = new System.Globalization.PersianCalendar();
            DateTime selected = beginDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(persianCalendar.GetDayOfMonth(selected).ToString());
            string month = BrirariaUtility.To2Digit(persianCalendar.GetMonth(selected).ToString());
            string strDate = persianCalendar.GetYear(selected) + "/" + month + "/" + day;
            PopupControlExtender1.Commit(strDate);
        }

        // آماده سازی تاریخ پایان برای جستجو
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar persianCalendar = new System.Globalization.PersianCalendar();
            DateTime selected = endDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(persianCalendar.GetDayOfMonth(selected).ToString());
            string month = BrirariaUtility.To2Digit(persianCalendar.GetMonth(selected).ToString());
            string strDate = persianCalendar.GetYear(selected) + "/" + month + "/" + day;
            PopupControlExtender2.Commit(strDate);
        }

        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            // Setting 0 makes CurrentPageIndex read as 1, so a new search starts on the first
            // page.
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdVacationList.DataBind();
            LoadGridAgain();
        }

        private void LoadGridAgain()
        {
            lblError.Visible = true;
            // Runs loadGridView only for valid dates and a section other than "0". Any exception
            // shows notValidFunction and clears the grid.
            if (checkDate())
            {
                try
                {
                    if (ddlSections.SelectedValue != "0")
                    {
                        loadGridView(searchKindMode("5"), "", ddlSections.SelectedItem.Value);
                    }
                }
                catch
                {
                    lblError.Text = Properties.talriVanResource.notValidFunction;
                    grdVacationList.DataSource = null;
                    grdVacationList.DataBind();
                }
            }
        }
        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdVacationList.DataBind();
            LoadGridAgain();
        }
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdVacationList.DataBind();
            LoadGridAgain();
        }

        /// <summary>
        /// بررسی دسترسی مدیر به پرسنل پیش از نمایش گرید جستجوی مرخصی
        /// </summary>
        /// <param name="status">شرط وضعیت جستجو</param>
        private void loadGridView(string status, string perno, string section)
        {
            // The per-person access check runs only for a non-empty perno, and only for non-site
            // admins without all-section access. A refusal shows canNotAccessThisPerson, empties
            // the grid and leaves lblError visible.
            if (!string.IsNullOrEmpty(perno))
            {
                if (!isWebKartAdmin())
                {
                    if (Sections.AdminDedicatedSection(PersonnelNo, 19).Tables[0].Rows[0][0].ToString().Trim() != "-1")
                    {
                        if (!Sections.CanAccessThisPersonInThisPermission(perno, PersonnelNo, "19"))
                        {
                            lblError.Text = Properties.talriVanResource.canNotAccessThisPerson;
                            grdVacationList.DataSource = null;
                            grdVacationList.DataBind();
                            return;
                        }
                    }
                }
            }
            // Reached when access is allowed; it hides lblError, which LoadGridAgain had made
            // visible.
            lblError.Visible = false;
        }

        // ااعتبارسنجی تاریخ های وارد شده از سوی مدیر برای نمایش جستجوی مرخصی
        private bool checkDate()
        {
            bool status = true;
            // Returns true when either box is empty, because SetSearchParameter then uses the
            // current-year range. CompareDates result 2 (CompareDates message) and 3 (more than
            // one year apart) reject. Result 1, or any other value, leaves status true.
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) &&
                    BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    int inputStatus = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    if (inputStatus == 2)
                    {
                        lblError.Text = Properties.talriVanResource.CompareDates;
                        status = false;
                    }
                    else if (inputStatus == 1)
                        status = true;
                    else if (inputStatus == 3)
                    {
                        lblError.Text = Properties.talriVanResource.dateDifferenceMoreThanOneYear;
                        status = false;
                    }
                }
                else
                {
                    lblError.Text = Properties.talriVanResource.wrongDate;
                    status = false;
                }
            }
            else
                status = true;
            return status;
        }

        /// <summary>
        /// تعیین شرط وضعیت مرخصی بر اساس نوع جستجو
        /// </summary>
        /// <param name="searchKind">نوع جستجو</param>
        /// <returns>کدهای نشان دهنده وضعیت مرخصی</returns>
        private static string searchKindMode(string searchKind)
        {
            // Unlisted kinds return an empty string.
            string status = string.Empty;
            switch (searchKind)
            {
                case "1":
                    status = " status = 0 OR status = 4 OR (status > 5 AND status <> 10)";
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
            }
            return status;
        }

        protected void grdVacationList_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            // A new page size goes back to page 1 before the data is bound again.
            PageSize = e.NewPageSize;
            SetSearchParameter();
            grdVacationList.DataBind();
        }

        protected void grdVacationList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid gives a zero-based index, and CurrentPageIndex is 1-based. For example,
            // NewPageIndex 1 is stored as 2.
            CurrentPageIndex = e.NewPageIndex + 1;
            SetSearchParameter();
        }
    }
}
