/*
 * Lets a person search their own clock in/out requests between two dates by status, page and sort
 * them, and open one for details, deletion or editing. Page index, page size and sort live in view
 * state through the properties. SetSearchParameter copies them, with the two dates and a status
 * condition, into settings on IoInfo before binds. checkDate gates the initial setup, searches and
 * filter changes. A row click fills the detail panel through showIODetail. For records that have
 * an approver, showIOWorkFlow then loads the record's workflow history.
 */
#region

using Briraria.WebKart.Domain;
using KingOf.Net.Web.UI.WebControls;
using System;
using System.Data;
using System.Drawing;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using WebKart.Properties;

#endregion

namespace WebKart.talriVan {
    public class ioList : BasePage {
        #region Params

        /// <summary>
        /// View-state keys used by the paging and sorting properties below.
        /// </summary>
        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";

        protected System.Web.UI.WebControls.Image imgKarkarddetail;
        protected Label lblError;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected Panel pnlBeginDate;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected PersianCalendar beginDateCalander;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected Panel pnlEndDate;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected PersianCalendar endDateCalander;
        protected DropDownList ddlSerachKind;
        protected Button btnSearchRequest;
        protected Label lblMsg;
        protected RadGrid grdIOrequest;
        protected ObjectDataSource IoODS;
        protected Panel pnlIoDetail;
        protected Label lblTIME;
        protected Label lblDATE;
        protected Label lbllastChangeDate;
        protected Label lblIOType;
        protected Label lblApprovedBy;
        protected Label lblStatus;
        protected Label lblID;
        protected Label lblRegTime;
        protected Label lblRegDate;
        protected Label lblClockName;
        protected Literal ltrCloclName;
        protected Label lblClockMachineNo;
        protected Literal ltrClockMachineNo;
        protected Label lblPersonName;
        protected Label lblDesc;
        protected Button btnDelete;
        protected Button btnEdit;
        protected Label lblIoMessage;
        protected RadGrid grdPageCommentList;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;

        /// <summary>
        /// Set to 20 on first load and replaced when the grid's page size changes. It reads as 0
        /// before anything is stored.
        /// </summary>
        public int PageSize
        {
            get {return Convert.ToInt32(ViewState[StrPageSize]);}
            set {ViewState[StrPageSize] = value;}
        }

        /// <summary>
        /// The stored index is one-based. A missing value or a stored 0 both read as 1, so handlers
        /// set 0 to mean the first page.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                var currentPageIndex = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (currentPageIndex == 0)
                    currentPageIndex = 1;
                return currentPageIndex;
            }
            set {ViewState[StrCurrentPageIndex] = value;}
        }

        /// <summary>
        /// Reads 0 when nothing has been stored under its key.
        /// </summary>
        public int TotalRowCount
        {
            get {
                return Convert.ToInt32(
                    ViewState[StrTotalRowCount]);
            }
            set {ViewState[StrTotalRowCount] = value;}
        }

        /// <summary>
        /// Defaults to DESC when unset. The sort handler flips it between ASC and DESC.
        /// </summary>
        public string SortType
        {
            get { return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString(); }
            set { ViewState[StrSortType] = value; }
        }

        /// <summary>
        /// Defaults to CLOCKDATE, matching the descending CLOCKDATE sort that
        /// SetSortParameterForGrid adds on first load.
        /// </summary>
        public string SortExpression
        {
            get { return ViewState[StrSortExpression] == null ? "CLOCKDATE" : ViewState[StrSortExpression].ToString(); }
            set { ViewState[StrSortExpression] = value; }
        }

        /// <summary>
        /// The viewer's personnel number goes into both AdminPerno and Perno. This runs at the end
        /// of every Page_Load and again in handlers after they change paging or sort, so later
        /// binds in the request use current values.
        /// </summary>
        public void SetSearchParameter()
        {
            IoInfo.PageIndex = CurrentPageIndex;
            IoInfo.PageSize = PageSize;
            IoInfo.AdminPerno = BasePage.PersonnelNo;
            IoInfo.BeginDateP = txtbeginDate.Text;
            IoInfo.EndDateP = txtEndDate.Text;
            IoInfo.Perno = BasePage.PersonnelNo;
            // StatusP receives a SQL condition text built by searchKindMode, not the raw dropdown
            // code.
            IoInfo.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);
            IoInfo.SortExpression = SortExpression;
            IoInfo.SortType = SortType;
        }

        /// <summary>
        /// Gives the grid's own sort state a descending CLOCKDATE entry, matching the defaults of
        /// SortExpression and SortType.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var sortOrder = new GridSortExpression();
            sortOrder.SortOrder = GridSortOrder.Descending;
            sortOrder.FieldName = @"CLOCKDATE";            
            grdIOrequest.MasterTableView.SortExpressions.AddSortExpression(sortOrder);
        }

        #endregion

        #region Page events

        protected void Page_Load(object sender, EventArgs e)
        {
            perno = BasePage.PersonnelNo;
            if (!IsPostBack) {
                PageSize = 20;
                // The begin date is the TodayDate entry at index 4 followed by /01/01. The end
                // date comes from GetLastDayOfYear.
                txtbeginDate.Text = string.Format("{0}/{1}/{2}",
                                                  BrirariaUtility.TodayDate()[4],
                                                  "01", "01");
                txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();
                // The initial sort and column setup happen only when the default dates pass
                // checkDate.
                if (checkDate()) {
                    SetSortParameterForGrid();
                    loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
                }
            }
            // Runs on every request, and Page_Load comes before postback event handlers, so IoInfo
            // already holds this page's values when a handler runs.
            SetSearchParameter();
        }

        #endregion

        #region events

        #region DateCalander

        /// <summary>
        /// Converts the picked date to Persian-calendar parts and commits them as year/month/day to
        /// the begin-date popup. Only day and month go through To2Digit.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e) {
            var cal = new System.Globalization.PersianCalendar();
            DateTime selDate = beginDateCalander.SelectedDate;

            string day = BrirariaUtility.To2Digit(cal.GetDayOfMonth(selDate).ToString());
            string month = BrirariaUtility.To2Digit(cal.GetMonth(selDate).ToString());

            string value = cal.GetYear(selDate) + "/" + month + "/" + day;
            PopupControlExtender1.Commit(value);
        }
        /// <summary>
        /// Same conversion for the end date, committed through the second popup extender.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e) {
            var cal = new System.Globalization.PersianCalendar();
            DateTime selDate = endDateCalander.SelectedDate;


            string day = BrirariaUtility.To2Digit(cal.GetDayOfMonth(selDate).ToString());
            string month = BrirariaUtility.To2Digit(cal.GetMonth(selDate).ToString());

            string value = cal.GetYear(selDate) + "/" + month + "/" + day;
            PopupControlExtender2.Commit(value);
        }

        #endregion

        #region GridRequest

        /// <summary>
        /// Only a RowClick on a data row is handled. The CLOCKDATE text is converted to Latin
        /// digits and split by position. Characters 0 to 3 become the year and characters 5 to 9
        /// the month/day part, so 1402/03/07 gives 1402 and 03/07. The cell must therefore hold at
        /// least 10 characters in that layout.
        /// </summary>
        protected void grdIOrequest_ItemCommand(object source, GridCommandEventArgs e) {
            if (e.CommandName == "RowClick") {
                if (e.Item is GridDataItem)
                {
                    var itm = e.Item as GridDataItem;
                    e.Item.Selected = true;
                    // Edit uses the copy of Year kept in view state.
                    Year = BrirariaUtility.ConevertFarsiNumberToLatin(itm["CLOCKDATE"].Text).Substring(0, 4);
                    ViewState["Year"] = Year;
                    var date = BrirariaUtility.ConevertFarsiNumberToLatin(itm["CLOCKDATE"].Text).Substring(5, 5);
                    var time = BrirariaUtility.ConevertFarsiNumberToLatin(itm["CLOCKTIME"].Text);
                    var DBkind = BrirariaUtility.ConevertFarsiNumberToLatin(itm["DBKind"].Text);
                    var ioType = BrirariaUtility.ConevertFarsiNumberToLatin(itm["IO_TYPE"].Text);
                    var statusPage = BrirariaUtility.ConevertFarsiNumberToLatin(itm["status"].Text);
                    // The id cell, date part, time, DBKind, IO_TYPE, status and year are passed on
                    // to look up the full record.
                    showIODetail(itm["id"].Text, date, time, DBkind, ioType, statusPage, Year);
                }
            }
        }

        /// <summary>
        /// Data rows whose EvacuationSystem cell reads exactly "1" get a dark green background. Any
        /// other value, including an empty cell, leaves the row unchanged.
        /// </summary>
        protected void grdIOrequest_OnItemDataBound(object sender, GridItemEventArgs e) {
            if ((e.Item.ItemType != GridItemType.Item) && (e.Item.ItemType != GridItemType.AlternatingItem))
                return;
            var dataRowView = e.Item as GridDataItem;
            if (dataRowView == null)
                return;
            if (dataRowView["EvacuationSystem"].Text != "1") return;
            e.Item.BackColor = Color.DarkGreen;
        }

        /// <summary>
        /// Sort direction is tracked in SortType instead of the grid's own cycle. From no sort, a
        /// stored "ASC" becomes descending and "DESC" becomes ascending.
        /// </summary>
        protected void grdIOrequest_SortCommand(object source, GridSortCommandEventArgs e) {
            SortExpression = e.SortExpression;
            GridSortExpression sortOrder = new GridSortExpression();
            // In the None case, a SortType that is neither ASC nor DESC adds no expression and
            // keeps its value. The Ascending and Descending cases flip direction whatever SortType
            // holds.
            switch (e.OldSortOrder)
            {
                case GridSortOrder.None:                    
                    if (SortType == "ASC")
                    {
                        sortOrder.FieldName = e.SortExpression;
                        sortOrder.SortOrder = GridSortOrder.Descending;
                        this.SortType = "DESC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrder);
                    }
                    else if (SortType == "DESC")
                    {
                        sortOrder.FieldName = e.SortExpression;
                        sortOrder.SortOrder = GridSortOrder.Ascending;
                        this.SortType = "ASC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrder);
                    }
                    break;
                case GridSortOrder.Ascending:
                    sortOrder.FieldName = e.SortExpression;
                    sortOrder.SortOrder = GridSortOrder.Descending;
                    this.SortType = "DESC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrder);
                    break;
                case GridSortOrder.Descending:
                    sortOrder.FieldName = e.SortExpression;
                    sortOrder.SortOrder = GridSortOrder.Ascending;
                    this.SortType = "ASC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrder);
                    break;
            }
            // Cancelling stops the grid's own sort. The expression added above and the new
            // SortType, copied into IoInfo by SetSearchParameter, drive the rebind.
            e.Canceled = true;
            SetSearchParameter();
            grdIOrequest.Rebind();
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
        }

        #endregion

        #region Button

        protected void btnSearchRequest_Click(object sender, EventArgs e) {
            pnlIoDetail.Visible = false;
            if (checkDate()) {
                // A new search starts from the first page, since a stored 0 reads back as 1. The
                // detail panel is hidden before the date check.
                CurrentPageIndex = 0;
                SetSearchParameter();
                grdIOrequest.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }
        }

        /// <summary>
        /// Maps a search-kind code to a WHERE condition on status. Code 1 excludes statuses 1, 10
        /// and 11, and codes 2, 3, 4 and 7 match statuses 10, 1, 2 and 11. Code 5 is an always-true
        /// condition. Any other code returns an empty string.
        /// </summary>
        private string searchKindMode(string searchKind) {
            var src = string.Empty;
            switch (searchKind) {
                case "1":
                    src = " status <> 1  AND status <> 10 AND status <> 11 ";
                    break;
                case "2":
                    src = " status = 10 ";
                    break;
                case "3":
                    src = " status = 1 ";
                    break;
                case "4":
                    src = " status = 2 ";
                    break;
                case "7":
                    src = " status = 11 ";
                    break;
                case "5":
                    src = @"1 = 1";
                    break;
            }
            return src;
        }

        /// <summary>
        /// Changing the filter resets paging to the first page, rebinds with the new condition and
        /// hides the detail panel.
        /// </summary>
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e) {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdIOrequest.DataBind();            
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            pnlIoDetail.Visible = false;
        }

        /// <summary>
        /// When the dates pass, clears the error text, empties the workflow grid and shows or hides
        /// the ClockName and ClockMachineNo columns by the clock-selection setting. It does not set
        /// a data source for the request grid.
        /// </summary>
        private void loadGridView(string status) {
            if (checkDate()) {
                lblError.Text = string.Empty;                
                grdPageCommentList.DataSource = null;
                grdPageCommentList.DataBind();
                if (BrirariaUtility.getClockSelection())
                {
                    grdIOrequest.Columns.FindByUniqueName("ClockName").Visible = true;
                    grdIOrequest.Columns.FindByUniqueName("ClockMachineNo").Visible = true;
                }
                else
                {
                    grdIOrequest.Columns.FindByUniqueName("ClockName").Visible = false;
                    grdIOrequest.Columns.FindByUniqueName("ClockMachineNo").Visible = false;
                }
            }
        }

        /// <summary>
        /// Returns true when either date box is empty. Otherwise both dates must pass
        /// CheckInputDate, and a failed format shows wrongDate and clears the grid. CompareDates
        /// result 1 passes, 2 shows the CompareDates message and 3 shows the more-than-one-year
        /// message, and both of those clear the grid. Any other result leaves the flag true.
        /// </summary>
        private bool checkDate() {
            var flag = true;
            if (txtbeginDate.Text == "" || txtEndDate.Text == "") return flag;
            if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
            {
                switch (BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text)) {
                    case 2:
                        lblError.Text = talriVanResource.CompareDates;
                        grdIOrequest.DataSource = null;
                        grdIOrequest.DataBind();
                        flag = false;
                        break;
                    case 1:
                        flag = true;
                        break;
                    case 3:
                        lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                        grdIOrequest.DataSource = null;
                        grdIOrequest.DataBind();
                        flag = false;
                        break;
                }
            }
            else
            {
                lblError.Text = talriVanResource.wrongDate;
                grdIOrequest.DataSource = null;                
                grdIOrequest.DataBind();
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Deletes by the id shown in the detail panel, and the panel is hidden either way. On
        /// success the list is rebound with current settings and the workflow grid is emptied. On
        /// failure only the error text is set.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e) {

            pnlIoDetail.Visible = false;
            if (IoInfo.DeleteIoRequest(lblID.Text)) {
                lblError.Text = talriVanResource.deleteRequest;
                SetSearchParameter();
                grdIOrequest.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
                grdPageCommentList.DataSource = null;
                grdPageCommentList.DataBind();
            }
            else
                lblError.Text = talriVanResource.error;
        }

        protected void btnEdit_Click(object sender, EventArgs e) {
            // Edit passes the id and the year of the last row clicked on this page.
            Response.Redirect("addIoInfo.aspx?id=" + lblID.Text.Trim() + "&year=" + Convert.ToString(ViewState["Year"]));
        }

        #endregion

        #endregion

        #region Method

        /// <summary>
        /// Hides both buttons and the workflow grid, shows the panel, then loads the record for the
        /// clicked row and fills the labels. Any exception inside the try, such as an empty table,
        /// ends the method. The panel stays visible with whatever labels were already set.
        /// </summary>
        private void showIODetail(string id, string date, string time, string dbKind, string ioType, string statusPage,
                                  string year) {            
            btnDelete.Visible = false;           
            btnEdit.Visible = false;
            grdPageCommentList.Visible = false;
            pnlIoDetail.Visible = true;

            // The viewer's permission string is read here because position 15 decides whether a
            // status-1 request may be deleted.
            var persDataSet = Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null);
            string Permission = persDataSet.Permission;

            DataSet ds = IoInfo.IoDetailForArchive(BasePage.PersonnelNo, date, time, ioType, dbKind, statusPage, year);

            try {

                DataRow row = ds.Tables[0].Rows[0];

                lbllastChangeDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["lastChangeDate"].ToString());

                // An empty EvacuationSystem value falls back to the Default enum member, whose
                // hash code is its underlying integer value.
                int evacuationSystem = ds.Tables[0].Rows[0]["EvacuationSystem"] != null && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["EvacuationSystem"].ToString()) ? Convert.ToInt32(ds.Tables[0].Rows[0]["EvacuationSystem"]) : Entity.Enums.Enums.EvacuationSystem.Default.GetHashCode();

                int status = Convert.ToInt32(row["status"]);
                // Buttons are offered only for statuses 0, 1, 2 and 4, and only when
                // evacuationSystem is not 1. Status 1 shows Delete only when Permission[15] is '1'
                // and never shows Edit, while statuses 0, 2 and 4 show both. For example, status 2
                // with evacuationSystem 0 shows both buttons, and status 1 with evacuationSystem 1
                // shows neither.
                switch (status)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 4:
                        if (evacuationSystem != 1)
                        {
                            if (status == 1)
                                btnDelete.Visible = (Permission[15].ToString() == "1");
                            else
                                btnDelete.Visible = true;
                            btnEdit.Visible = (status != 1);
                        }
                        break;
                    default:
                        btnDelete.Visible = false;
                        btnEdit.Visible = false;
                        break;
                }

                lblStatus.Text =
                    string.Format("{0}", BrirariaUtility.StatusType(row["status"].ToString()));
                lblRegDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["requestDate"].ToString());
                lblRegTime.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["requestTime"].ToString());

                // IO_TYPE values 1 and 2 get their own labels; any other value gets the third,
                // fallback label.
                if (row["IO_TYPE"].ToString() == "1")
                    lblIOType.Text = "ورود";
                else if (row["IO_TYPE"].ToString() == "2")
                    lblIOType.Text = "خروج";
                else
                    lblIOType.Text = "نامشخص";

                lblPersonName.Text = row["PersonName"].ToString();

                // Both descriptions are HTML-encoded before being joined with a <br/> tag, so
                // their characters display as text rather than markup.
                lblDesc.Text = string.Format("درخواست دهنده  : {0}<br/>تائید / رد کننده : {1}",
                                             System.Web.HttpUtility.HtmlEncode(row["userDescription"].ToString()),
                                             System.Web.HttpUtility.HtmlEncode(row["adminDescription"].ToString()));
                lblDesc.Attributes.Add("style", "display: block;width: 90%;word-break: break-word;");

                lblTIME.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["CLOCKTIME"].ToString());
                lblDATE.Text = BrirariaUtility.ConevertLatinNumberToFarsi(row["CLOCKDATE"].ToString());
                lblID.Text = id;

                // The approver label uses fixed names for ids 000 and -1 and looks up the person's
                // name for any other id. Workflow history is loaded only when approvedBy is
                // non-empty.
                if (row["approvedBy"] != null && row["approvedBy"].ToString() != string.Empty) {
                    if (row["approvedBy"].ToString().Trim() == "000")
                        lblApprovedBy.Text = "مدیر وینکارت";
                    else if (row["approvedBy"].ToString().Trim() == "-1")
                        lblApprovedBy.Text = "مدیر وب کارت";                    
                    else
                        lblApprovedBy.Text = Personels.BrirariaPersonelDetail(row["approvedBy"].ToString(), null, null).PersonName;

                    // A grid cell with no text renders as "&nbsp;", so that value means no id.
                    if (id != "&nbsp;")
                        showIOWorkFlow(id, "3", year, dbKind, row["IsTransfer"].ToString());
                }


                // Clock details show only when clock selection is on. With evacuationSystem 1 the
                // name comes from SystemName with Persian digits; otherwise it comes from
                // ClockName.
                if (BrirariaUtility.getClockSelection())
                {
                    if (evacuationSystem == 1)
                    {
                        lblClockMachineNo.Text = row["ClockMachineNo"].ToString();
                        lblClockName.Text =
                            BrirariaUtility.ConevertLatinNumberToFarsi(ds.Tables[0].Rows[0]["SystemName"].ToString());

                    }
                    else
                    {
                        lblClockMachineNo.Text = row["ClockMachineNo"].ToString();
                        lblClockName.Text = row["ClockName"].ToString();

                    }
                    lblClockMachineNo.Visible = true;
                    lblClockName.Visible = true;
                    ltrClockMachineNo.Visible = true;
                    ltrCloclName.Visible = true;
                }
                else
                {
                    lblClockMachineNo.Visible = false;
                    lblClockName.Visible = false;
                    ltrClockMachineNo.Visible = false;
                    ltrCloclName.Visible = false;
                }

            }
            catch {
                return;
            }
        }

        /// <summary>
        /// Binds the workflow history, with page type 3 and the record's year, only when IsTransfer
        /// is not "true" in any letter case and the database kind is "1". Otherwise the grid is
        /// hidden and emptied and the workflowHiddenMessage text is shown.
        /// </summary>
        private void showIOWorkFlow(string pageNo, string pageType, string year, string dataBase, string istransfer) {
            if (istransfer.ToLower() != "true" && dataBase == "1")
            {
                grdPageCommentList.Visible = true;
                grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
                grdPageCommentList.DataBind();
                lblIoMessage.Visible = false;
            }
            else
            {
                grdPageCommentList.Visible = false;
                lblIoMessage.Visible = true;
                lblIoMessage.Text = talriVanResource.workFlowHiddenMessage;
                grdPageCommentList.DataSource = null;
                grdPageCommentList.DataBind();
            }
        }

        #endregion

        /// <summary>
        /// Set from the viewer's personnel number on every load.
        /// </summary>
        private string perno = string.Empty;

        /// <summary>
        /// A new page size restarts at the first page, hides the detail panel and workflow grid,
        /// and rebinds with the updated settings.
        /// </summary>
        protected void grdIOrequest_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e) {
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            pnlIoDetail.Visible = false;
            grdPageCommentList.Visible = false;
            grdIOrequest.DataBind();
        }

        /// <summary>
        /// The grid's index is zero-based and CurrentPageIndex is one-based, so grid index 1 stores
        /// 2. This handler binds nothing itself; it only refreshes IoInfo.
        /// </summary>
        protected void grdIOrequest_OnPageIndexChanged(object sender, GridPageChangedEventArgs e) {
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlIoDetail.Visible = false;
            grdPageCommentList.Visible = false;
            SetSearchParameter();
        }

        /// <summary>
        /// Holds the year of the last clicked row for the current request only; btnEdit_Click reads
        /// the view-state copy.
        /// </summary>
        private string Year = string.Empty;
    }
}
