/*
 * Code-behind for a page that lists missions in a RadGrid, filtered by a date range and a status
 * kind, and shows one mission's details when a row is picked. Paging, page size and sort live in
 * ViewState, and SetSearchParameter copies them, the date text boxes and the status filter into
 * Mission. Page_Load and every handler that refreshes the grid call it so Mission carries the
 * current criteria. Picking a row fills the detail panel through showMissionDetail and stores page
 * number, year and database kind in Session for the edit redirect. Status 10 missions also get a
 * MissionDetail object in Session and a visible print button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using WebKart.Entity;
using WebKart.Properties;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public class missionList : BasePage
    {
        /// <summary>
        /// Set from the clicked row in grdMamoriatList_ItemCommand and read later in the same
        /// request by showMissionDetail for the transfer suffix. Page instances are rebuilt per
        /// request, so this is empty on any other postback.
        /// </summary>
        private string DbKind = string.Empty;
        /// <summary>
        /// Holds the Latin-digit page number of the clicked row, filled only during a RowClick
        /// postback.
        /// </summary>
        private string PageNo = string.Empty;
        private string perno = string.Empty;

        /// <summary>
        /// ViewState keys for the paging and sorting properties below; each property reads and
        /// writes one key.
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
        protected UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected Panel pnlEndDate;
        protected UpdatePanel UpdatePanel2;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected DropDownList ddlSerachKind;
        protected Button btnSearchRequest;
        protected RadGrid grdMamoriatList;
        protected ObjectDataSource missionODS;
        protected Panel pnlMissionDetail;
        protected Label lblName;
        protected Label lblpageNo;
        protected Label lbllastChangeDate;
        protected Label lblMissionType;
        protected Label lblLocation;
        protected Label lblCity;
        protected Label lblApprovedBy;
        protected Label lblStatus;
        protected Label lblDesc;
        protected RadGrid rdGridTimes;
        protected Button btnDelete;
        protected Button btnEdit;
        protected Button btnPrint;
        protected Label lblMissionMessage;
        protected RadGrid grdPageCommentList;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;

        /// <summary>
        /// Rows per grid page, set to 20 on first load and replaced when the grid's page-size
        /// selector changes; reads as 0 if never stored.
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

        /// <summary>
        /// One-based page index. A stored 0, or a missing value, reads back as 1, so handlers reset
        /// to the first page by assigning 0. For example, after a new search stores 0, the getter
        /// hands Mission page 1.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                var index = Convert.ToInt32(ViewState[StrCurrentPageIndex]);

                if (index == 0)
                    index = 1;

                return index;
            }
            set
            {
                ViewState[StrCurrentPageIndex] = value;
            }
        }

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
        /// Defaults to "DESC" when nothing is stored, matching the descending BEGINDATE sort added
        /// by SetSortParameterForGrid on first load.
        /// </summary>
        public string SortType
        {
            get
            {
                return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString();
            }
            set
            {
                ViewState[StrSortType] = value;
            }
        }

        /// <summary>
        /// Column name sent to Mission for ordering; defaults to "BEGINDATE" until a header click
        /// stores the grid's sort expression.
        /// </summary>
        public string SortExpression
        {
            get
            {
                return ViewState[StrSortExpression] == null ? "BEGINDATE" : ViewState[StrSortExpression].ToString();
            }
            set
            {
                ViewState[StrSortExpression] = value;
            }
        }
       

        /// <summary>
        /// Copies paging, sort, both date texts and the status filter from searchKindMode into
        /// Mission. The current personnel number is used for both the admin and person fields. Call
        /// it after changing any of these values and before binding the grid, or the bind works
        /// with stale criteria.
        /// </summary>
        public void SetSearchParameter()
        {
            Mission.PageIndex = CurrentPageIndex;
            Mission.PageSize = PageSize;
            Mission.AdminPerno = PersonnelNo;
            Mission.BeginDateP = txtbeginDate.Text;
            Mission.EndDateP = txtEndDate.Text;
            Mission.PernoP = PersonnelNo;
            Mission.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);
            Mission.SortExpression = SortExpression;
            Mission.SortType = SortType;
        }
        /// <summary>
        /// Adds a descending BEGINDATE sort to the grid's master table so the first render shows
        /// the newest start dates first.
        /// </summary>
        public void SetSortParameterForGrid()
        {
            var sort = new GridSortExpression();
            sort.SortOrder = GridSortOrder.Descending;
            sort.FieldName = "BEGINDATE";
            grdMamoriatList.MasterTableView.SortExpressions.AddSortExpression(sort);
        }
        /// <summary>
        /// Runs before the postback event handlers in the ASP.NET lifecycle, so SetSearchParameter
        /// here copies the criteria as they stand before any handler changes them. Handlers that
        /// change paging, sort or filters call it again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        
            perno = PersonnelNo;
            if (!IsPostBack)
            {
                // First request only: the begin date becomes element 4 of TodayDate followed by
                // "/01/01", and the end date comes from GetLastDayOfYear. The default sort is
                // applied only if checkDate accepts that range.
                PageSize = 20;                  
                txtbeginDate.Text = String.Format("{0}/{1}/{2}", BrirariaUtility.TodayDate()[4],"01","01");
                txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();                
                if (checkDate())
                {
                    SetSortParameterForGrid();
                    loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
                }           

            }
            // Executed on every request, postbacks included, so Mission always holds the ViewState
            // paging/sort values and the posted form values.
            SetSearchParameter();
        }

        /// <summary>
        /// نمایش جزییات اطلاعات ماموریت به ازای شماره صفحه خاص
        /// </summary>
        /// <param name="pn"> pageno </param>
        /// <param name="yr"> year </param>
        /// <param name="db">dbkind</param>
        private void showMissionDetail(string pn, string yr, string db)
        {
            // Any exception in this block is swallowed by the outer catch, so a failed lookup just
            // leaves the panel partly filled.
            try
            {
                btnPrint.Visible = false;
                pnlMissionDetail.Visible = true;
               // The caller's permission string is loaded here because the delete button for
               // status 1 depends on its character at index 15.
               var personel= Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
                var permission = personel.Permission;

                // HttpSessionState.Add overwrites existing keys, so these always hold the most
                // recently viewed mission. btnEdit_Click builds its redirect from "pn" and "DB".
                Session.Add("pn", pn);
                Session.Add("Y", yr);
                Session.Add("DB", db);
                var res = Mission.MissionDetailForPerson(pn, yr, db, "");

                // Uses only the first row of the first table; an empty result throws and is
                // absorbed by the outer catch.
                var dr = res.Tables[0].Rows[0];
                this.lblName.Text = dr["PersonName"].ToString();
                this.lbllastChangeDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["lastChangeDate"].ToString());
                this.lblpageNo.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["PAGENO"].ToString());
                this.lblMissionType.Text = dr["NAME"].ToString();
                this.lblCity.Text = " " + dr["cityName"];
                this.lblLocation.Text = " " + HttpUtility.HtmlEncode(dr["LOCATION"].ToString()); // آدرس
                string actionTo = string.Empty;
                // An ApprovedPerson of "000" or "-1" maps to one of two fixed labels. Any other
                // value is treated as a personnel number and resolved to a full name.
                if (dr["ApprovedPerson"].ToString().Trim() == "000")

                    actionTo = "مدیر وینکارت";
                else if (dr["ApprovedPerson"].ToString().Trim() == "-1")
                    actionTo = "مدیر وب کارت";
                else actionTo = Personels.PesonnelFullName(dr["ApprovedPerson"].ToString());

                int status =Convert.ToInt32( dr["status"]);
                // Statuses 0, 1, 2 and 4 allow edit, except status 1, which only allows delete.
                // Status 10 allows print only. Every other status hides edit and delete, and print
                // stays hidden from the start of the method.
                switch (status)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 4:
                        this.btnEdit.Visible = status != 1;
                        // For status 1, delete is shown only when permission character 15 is '1';
                        // for 0, 2 and 4 it is always shown.
                        if (status == 1)
                            this.btnDelete.Visible = permission[15].ToString() == "1";
                        else btnDelete.Visible = true;
                            this.btnPrint.Visible = false;
                        break;
                    case 10:
                        try
                        {
                            // Stored dates lack the century digits, so "13" plus the two-digit
                            // year is prepended. For example, yr "99" and BEGINDATE "05/12" give
                            // "1399/05/12". An empty value stays empty.
                            string beginDate = (dr["BEGINDATE"] != null && (dr["BEGINDATE"].ToString().Trim() != string.Empty))
                                                   ? string.Format("13{0}/{1}", yr, dr["BEGINDATE"].ToString())
                                                   : string.Empty;
                            string endDate = (dr["ENDDATE"] != null && (dr["ENDDATE"].ToString().Trim() != string.Empty))
                                                 ? string.Format("13{0}/{1}", yr, dr["ENDDATE"].ToString())
                                                 : string.Empty;
                            string beginTime = (dr["BEGINTIME"] == null) ? string.Empty : dr["BEGINTIME"].ToString();
                            string endTime = (dr["ENDTIME"] == null) ? string.Empty : dr["ENDTIME"].ToString();
                           
                            string lastChangeDate = (dr["lastChangeDate"] != null && (dr["lastChangeDate"].ToString().Trim() != string.Empty)) ? string.Format("{0}" , dr["lastChangeDate"].ToString()) : string.Empty;

                            // The MissionDetail is built for status 10 only and stored in Session.
                            // Every text field swaps the character 'ی' for 'ي', and numbers go
                            // through ConevertLatinNumberToFarsi.
                            var missionDetail= new MissionDetail
                                                   {
                                                       PersonnelName = dr["PersonName"].ToString().Replace('ی', 'ي'),
                                                       PageNumber = BrirariaUtility.ConevertLatinNumberToFarsi(dr["PAGENO"].ToString().Replace('ی', 'ي')),
                                                       MissionType = dr["NAME"].ToString().Replace('ی', 'ي'),
                                                       LastChangeDate =BrirariaUtility.ConevertLatinNumberToFarsi(lastChangeDate),
                                                       City = string.Format("{0}", dr["cityName"]).Replace('ی', 'ي'),
                                                       Location = string.Format(" {0}", dr["LOCATION"]).Replace('ی', 'ي'),
                                                       Status = string.Format("{0}{1}", BrirariaUtility.StatusType(status.ToString()),
                                                                              (dr["IsTransfer"].ToString().ToLower() !=
                                                                               "true" && DbKind == "1")
                                                                                  ? " - انتقال داده نشده "
                                                                                  : " - انتقال داده شده ").Replace(
                                                                                      'ی', 'ي'),
                                                       Description =
                                                           string.Format("{0} : {1} تائید / رد کننده: {2}",
                                                                         dr["PersonName"], dr["userDescription"],
                                                                         dr["RejectCommand"]).Replace('ی', 'ي'),
                                                       ApprovedBy = actionTo.Replace('ی', 'ي'),
                                                       BeginDate = BrirariaUtility.ConevertLatinNumberToFarsi(beginDate),
                                                       EndDate = BrirariaUtility.ConevertLatinNumberToFarsi(endDate),
                                                       EndTime = BrirariaUtility.ConevertLatinNumberToFarsi(endTime),
                                                       BeginTime = BrirariaUtility.ConevertLatinNumberToFarsi(beginTime),
                                                       UserDescription = dr["userDescription"].ToString()
                                                   };
                            Session.Add("MissionDetail", missionDetail);
                        }
                        catch (Exception)
                        {

                            throw;
                        }
                // Printing is only offered for status 10, and that mission cannot be deleted or
                // edited from here.
                this.btnPrint.Visible = true;
                        this.btnDelete.Visible = false;
                        this.btnEdit.Visible = false;
                        break;
                    default:

                        this.btnDelete.Visible = false;
                        this.btnEdit.Visible = false;
                        break;
                }
                
                // Rebuilt for every status, using the same transfer rule as the MissionDetail
                // above.
                this.lblStatus.Text = string.Format("{0}{1}", BrirariaUtility.StatusType(status.ToString()),
                                                    (dr["IsTransfer"].ToString().ToLower() != "true" &&
                                                     DbKind == "1")
                                                        ? " - انتقال داده نشده "
                                                        : " - انتقال داده شده ").Replace('ی', 'ي');
                // Each value is HTML-encoded because the label renders its text as markup; only
                // the literal <br/> is meant to be rendered.
                this.lblDesc.Text = string.Format("{0} : {1}<br/>تائید / رد کننده: {2}", HttpUtility.HtmlEncode(lblName.Text),
                                                  HttpUtility.HtmlEncode(dr["userDescription"].ToString()),
                                                  HttpUtility.HtmlEncode(dr["RejectCommand"].ToString()));
                // Inline styling keeps long descriptions wrapped inside the panel.
                this.lblDesc.Attributes.Add("style", "display: block;width: 90%;word-break: break-word;");
                // Only daily missions show the time grid. It is bound from
                // Mission.MissionHoutForView using the PageNo field and the year, with db parsed
                // as an int, so a non-numeric db throws into the outer catch.
                if (Convert.ToBoolean(dr["isDaily"]) )
                {
                    rdGridTimes.Visible = true;
                    rdGridTimes.DataSource = Mission.MissionHoutForView(PageNo, yr, int.Parse(db));
                    rdGridTimes.DataBind();
                }
                else
                    this.rdGridTimes.Visible = false;

                this.lblApprovedBy.Text = actionTo;                
                // Document type "2" is passed together with the row's IsTransfer text to decide
                // whether the workflow grid is shown.
                showMissionWorkFlow(pn, "2", yr, db,dr["IsTransfer"].ToString());
            }
            catch
            {
            }

        }

        /// <summary>
        /// نمایش وضعیت ارجاعات درون سازمانی
        /// </summary>
        /// <param name="pageNo">شماره صفحه</param>
        /// <param name="pageType">نوع صفحه </param>
        /// <param name="year"> سال صفحه </param>
        /// <param name="database"> نوع پایگاه داده </param>
        private void showMissionWorkFlow(string pageNo, string pageType, string year, string database, string istransfer)
        {
            // The workflow history is shown only for records that are not transferred and whose
            // database kind is "1". Otherwise the grid is unbound with a null source and a
            // resource message is shown in its place.
            if (istransfer.ToLower() != "true" && database == "1")
            {

                grdPageCommentList.Visible = true;
                grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
                grdPageCommentList.DataBind();
                lblMissionMessage.Visible = false;
            }
            else
            {
                grdPageCommentList.Visible = false;
                grdPageCommentList.DataSource = null;
                grdPageCommentList.DataBind();
                lblMissionMessage.Visible = true;
                lblMissionMessage.Text = talriVanResource.workFlowHiddenMessage;
            }
        }

        /// <summary>
        /// Converts the picked Gregorian date into Persian calendar year, month and day, joins them
        /// as year/month/day with each day and month part passed through To2Digit, and commits the
        /// text. PopupControlExtender.Commit writes it into the target text box and closes the
        /// popup.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender,
                                                        EventArgs e)
        {
            string month, day, dt;

            System.Globalization.PersianCalendar persCalendar
                  = new System.Globalization.PersianCalendar();
            System.DateTime newDate = beginDateCalander.SelectedDate;
            day = BrirariaUtility.To2Digit(persCalendar.GetDayOfMonth(newDate).ToString());
            month = BrirariaUtility.To2Digit(persCalendar.GetMonth(newDate).ToString());
            dt = persCalendar.GetYear(newDate) + "/" + month + "/" + day;
            PopupControlExtender1.Commit(dt);
        }

        /// <summary>
        /// Same conversion as the begin-date handler, committed through the end date's popup
        /// extender.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender,
                                                 EventArgs e)
        {
            System.Globalization.PersianCalendar persCalendar
                  = new System.Globalization.PersianCalendar();
            System.DateTime newDate = endDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(persCalendar.GetDayOfMonth(newDate).ToString());
            string month = BrirariaUtility.To2Digit(persCalendar.GetMonth(newDate).ToString());
            string dt = persCalendar.GetYear(newDate) + "/" + month + "/" + day;
            PopupControlExtender2.Commit(dt);
        }
        /// <summary>
        /// Stores the clicked column and flips the stored direction: Ascending becomes Descending,
        /// and Descending becomes Ascending. With no previous order, the direction in ViewState is
        /// flipped instead. For example, a first click on a new column while SortType is "DESC"
        /// adds an ascending sort and stores "ASC".
        /// </summary>
        protected void grdMamoriatList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            string sortExpression = string.Empty;          
            SortExpression = e.SortExpression;
            GridSortExpression sortOrderNew = new GridSortExpression();
            switch (e.OldSortOrder)
            {
                    
                case GridSortOrder.None:
                    if (SortType == "ASC")
                    {
                        sortOrderNew.FieldName = e.SortExpression;
                        sortOrderNew.SortOrder = GridSortOrder.Descending;
                        SortType = "DESC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrderNew);
                    }
                    else if (SortType == "DESC")
                    {
                        sortOrderNew.FieldName = e.SortExpression;
                        sortOrderNew.SortOrder = GridSortOrder.Ascending;
                        SortType = "ASC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrderNew);
                    }
                    break;
                case GridSortOrder.Ascending:
                    sortOrderNew.FieldName = e.SortExpression;
                    sortOrderNew.SortOrder = GridSortOrder.Descending;
                    SortType = "DESC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrderNew);
                    break;
                case GridSortOrder.Descending:
                    sortOrderNew.FieldName = e.SortExpression;
                    sortOrderNew.SortOrder = GridSortOrder.Ascending;
                    SortType = "ASC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortOrderNew);
                    break;
            }

            // Cancelling stops the grid's own sort handling; the expression added above and the
            // updated SortType in Mission drive the rebind instead.
            e.Canceled = true;
            SetSearchParameter();
            grdMamoriatList.Rebind();
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
           

        }
        protected void grdMamoriatList_ItemCommand(object source, GridCommandEventArgs e)
        {
            // Only RowClick on data rows is handled. PAGENO is shown with Farsi digits and
            // converted to Latin digits before the lookup; year and database kind come straight
            // from their cells.
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {

                var rw = e.Item as GridDataItem;
                e.Item.Selected = true;
                PageNo = BrirariaUtility.ConevertFarsiNumberToLatin(rw["PAGENO"].Text);
                var year = rw["Year"].Text;
                DbKind = rw["DBKIND"].Text;

                showMissionDetail(PageNo, year, DbKind);

            }


        }
        /// <summary>
        /// Repeats the date-range check and clears the error label when it passes; the status
        /// argument is not read.
        /// </summary>
        private void loadGridView(string status)
        {
            if (checkDate())
            {
                lblError.Text = string.Empty;
            }
        }

        /// <summary>
        /// Empty begin or end text counts as valid. When both are filled, invalid format, a
        /// CompareDates result of 2 or a result of 3 each set an error message, unbind the grid and
        /// return false. Any other comparison code returns true.
        /// </summary>
        private bool checkDate()
        {
            bool result=true;
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    var comp = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    if (comp == 2)
                    {
                        lblError.Text = talriVanResource.CompareDates;
                        grdMamoriatList.DataSource = null;
                        grdMamoriatList.DataBind();
                        result = false;
                    }
                    else if (comp == 3)
                    {
                        lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                        grdMamoriatList.DataSource = null;
                        grdMamoriatList.DataBind();
                        result = false;
                    }
                }
                else
                {
                    lblError.Text = talriVanResource.wrongDate;
                    grdMamoriatList.DataSource = null;
                    grdMamoriatList.DataBind();
                    result = false;
                }
            }
            else result = true;
            return result;
        }
        /// <summary>
        /// Deletes using the page number currently shown in lblpageNo and the session "y" value. On
        /// success the grid is refreshed with the current criteria; on failure only an error text
        /// is set. The detail panel is hidden either way.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            pnlMissionDetail.Visible = false;
            if (Mission.DeleteMission(lblpageNo.Text, Session["y"].ToString()))
            {
                this.lblError.Text = talriVanResource.deleteRequest;


                SetSearchParameter();
                grdMamoriatList.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }
            else lblError.Text = talriVanResource.error;
        }

        /// <summary>
        /// Passes the mission chosen in showMissionDetail to the edit page through Session values;
        /// if no row was opened in this session, Session["pn"] is null and this throws.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Response.Redirect("addMission.aspx?mipa=" + Session["pn"].ToString().Trim() + "&y=" + Session["y"] + "&dbk=" + Session["DB"]);

        }
        /// <summary>
        /// A new search starts at the first page (stored 0 reads as 1) and runs only when checkDate
        /// accepts the dates.
        /// </summary>
        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            pnlMissionDetail.Visible = false;
            if (checkDate())
            {
                CurrentPageIndex = 0;
                SetSearchParameter();
                grdMamoriatList.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }

        }
        /// <summary>
        /// Maps a dropdown value to a condition on the status column: "1" excludes statuses 1, 10
        /// and 11, and "2", "3", "4" and "7" pick 10, 1, 2 and 11. "5" and any unlisted value give
        /// an empty string, which means no status condition.
        /// </summary>
        private string searchKindMode(string searchKind)
        {
            string retVal = string.Empty;
            if (searchKind == "1")
                retVal = " status <> 1  AND status <> 10 AND status <> 11 ";
            else if (searchKind == "2")
                retVal = " status = 10 ";
            else if (searchKind == "3")
                retVal = " status = 1 ";
            else if (searchKind == "4")
                retVal = " status = 2 ";
            else if (searchKind == "5") // همه
                retVal = "";
            else if (searchKind == "7")
                retVal = " status = 11";
            return retVal;
        }

        /// <summary>
        /// Changing the status kind resets to the first page, pushes the new filter, rebinds and
        /// closes any open detail panel.
        /// </summary>
        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdMamoriatList.DataBind();
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            pnlMissionDetail.Visible = false;
        }

        /// <summary>
        /// Registers a startup script so the report page opens in a new browser window after this
        /// postback renders.
        /// </summary>
        protected void BtnPrintClick(object sender, EventArgs e)
        {
            var script =  "window.open('../talriVan/reports/rpPersonnelMissionDetail.aspx');";
            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "OpenWindow", script, true);
        }

        /// <summary>
        /// Makes the checkboxes behave as a single selection by clearing every other row's box. For
        /// the sender's row, a non-admin caller whose permission character at index 19 is '1' gets
        /// that mission loaded through GetMissionDetail. This runs whether the sender was checked
        /// or unchecked.
        /// </summary>
        protected void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            GridItemCollection items = grdMamoriatList.Items;

            foreach (GridDataItem dataItem in items)
            {
                CheckBox item = (CheckBox)dataItem.FindControl("chkSelect");
                if (item != chk)
                {
                    item.Checked = false;
                }
                else
                {
                    string pageNo = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["PAGENO"].Text);
                    var year = dataItem["Year"].Text;
                    var dbKind = dataItem["DBKIND"].Text;
                   
                    if (!isWebKartAdmin())
                    {
                        var per = Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
                        var permission = per.Permission;                           
                        if (permission.Substring(19, 1) == "1")
                        {
                            GetMissionDetail(pageNo,year,dbKind);

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Loads the first row of the mission. For status 10 it stores a MissionDetail without
        /// dates or times in Session and shows print; for any other status it hides print. Here the
        /// approver comes from the approvedBy column and is resolved through
        /// BrirariaPersonelDetail. The transfer suffix depends only on IsTransfer, without the
        /// database-kind test used in showMissionDetail.
        /// </summary>
        protected void GetMissionDetail(string pn,string y,string dbk)
        {
            var res = Mission.MissionDetailForPerson(pn, y, dbk, "");

            var dr = res.Tables[0].Rows[0];
            var status = Convert.ToInt32(dr["status"]);
            switch (status)
            {
                case 10:
                    try
                    {

                       string actionTo = string.Empty;
                       if (dr["approvedBy"].ToString().Trim() == "000")

                           actionTo = "مدیر وینکارت";
                       else if (dr["approvedBy"].ToString().Trim() == "-1")
                           actionTo = "مدیر وب کارت";
                       else actionTo = Personels.BrirariaPersonelDetail(dr["approvedBy"].ToString(),null, null).PersonName;
                        var missionDetail = new MissionDetail()
                        {
                            PersonnelName = dr["PersonName"].ToString().Replace('ی', 'ي'),
                            PageNumber = dr["PAGENO"].ToString().Replace('ی', 'ي'),
                            MissionType = dr["NAME"].ToString().Replace('ی', 'ي'),
                            LastChangeDate = BrirariaUtility.ConevertLatinNumberToFarsi(dr["lastChangeDate"].ToString()).Replace('ی', 'ي'),
                            City = string.Format(" {0}", dr["cityName"]).Replace('ی', 'ي'),
                            Location = string.Format(" {0}", dr["LOCATION"]).Replace('ی', 'ي'),
                            Status = string.Format("{0}{1}", BrirariaUtility.StatusType(dr["status"].ToString()),
                                               dr["IsTransfer"].ToString().ToLower() == "true"
                                                   ? " - انتقال داده شده "
                                                   : " - انتقال داده نشده ").Replace('ی', 'ي'),
                            Description = string.Format("{0} : {1} تائید / رد کننده: {2}", dr["PersonName"], dr["userDescription"], dr["RejectCommand"]).Replace('ی', 'ي'),
                            ApprovedBy = actionTo.Replace('ی', 'ي')
                        };
                        Session.Add("MissionDetail", missionDetail);
                    }
                    catch (Exception)
                    {

                        throw;
                    }
                    btnPrint.Visible = true;
                    break;
                default:
                    btnPrint.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// A new page size sends the grid back to the first page; the size is saved in ViewState
        /// before SetSearchParameter copies it.
        /// </summary>
        protected void grdMamoriatList_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            pnlMissionDetail.Visible = false;
            grdMamoriatList.DataBind();
        }
        /// <summary>
        /// Telerik page indexes start at 0 while CurrentPageIndex starts at 1, so 1 is added. For
        /// example, moving to the third page gives NewPageIndex 2 and stores 3.
        /// </summary>
        protected void grdMamoriatList_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlMissionDetail.Visible = false;
            SetSearchParameter();
        }

    }
}
