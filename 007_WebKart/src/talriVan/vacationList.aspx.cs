/*
 * Code-behind for a page that lists vacation requests in a Telerik grid, filtered by a
 * Persian-calendar date range and a status choice, and shows the details of one request when its
 * row is clicked. Paging, page size and sort settings are kept in ViewState and copied onto the
 * Vacation domain type by SetSearchParameter. That copy runs on every Page_Load and again inside
 * the handlers before the grid is bound. checkDate guards each search and empties the grid when
 * the range is rejected. showVacationDetail fills the detail panel, decides which of the edit,
 * delete and print buttons to show, and puts keys in Session that the edit redirect and the delete
 * call read later.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using WebKart.Entity;
using WebKart.Properties;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public partial class vacationList : BasePage
    {
        #region -Members

        /// <summary>
        /// ViewState keys behind the paging and sort properties below, so those values survive
        /// postbacks.
        /// </summary>
        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";
        /// <summary>
        /// Filled in Page_Load from the PID query string, or from PersonnelNo when PID cannot be
        /// read.
        /// </summary>
        private string perno = string.Empty;
        /// <summary>
        /// Set from the clicked grid row in grdVacationList_ItemCommand and passed straight to
        /// showVacationDetail.
        /// </summary>
        private string PageNo = string.Empty;
        private string year = string.Empty;
        private string DbKind = string.Empty;


        #endregion

        #region -Public Properties

        /// <summary>
        /// Rows per grid page. It reads as 0 until Page_Load sets 20 on the first request, and the
        /// page-size event changes it later.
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

        public int CurrentPageIndex
        {
            // One-based page number. A stored 0, or a missing value, reads back as 1, so handlers
            // reset to the first page by assigning 0.
            get
            {
                var res = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (res == 0)
                    res = 1;
                return res;
            }
            set { ViewState[StrCurrentPageIndex] = value; }
        }

        /// <summary>
        /// Convert.ToInt32 turns a missing ViewState entry (null) into 0.
        /// </summary>
        public int TotalRowCount
        {
            set { ViewState[StrTotalRowCount] = value; }
            get { return Convert.ToInt32(ViewState[StrTotalRowCount]); }
        }

        /// <summary>
        ///     ذخیره یا بازگرداندن نوع مرتب سازی
        /// </summary>
        public string SortType
        {
            get
            {
                // Falls back to "DESC" until a sort command stores a direction.
                return ViewState[StrSortType] == null ? "DESC" : ViewState[StrSortType].ToString();
            }

            set { ViewState[StrSortType] = value; }
        }

        /// <summary>
        ///     بازگرداندن یا ذخیره نام فیلد مرتب سازی 
        /// </summary>
        public string SortExpression
        {
            get
            {
                // Falls back to the BEGINDATE column, which matches the grid's initial sort.
                return ViewState[StrSortExpression] == null ? "BEGINDATE" : ViewState[StrSortExpression].ToString();
            }

            set { ViewState[StrSortExpression] = value; }
        }

        #endregion

        /// <summary>
        /// display grid view default
        /// </summary>

        public void SetSortParameterForGrid()
        {
            // Adds a descending sort on BEGINDATE to the grid, matching the SortType and
            // SortExpression defaults, so the grid's sort arrow agrees with the order sent to the
            // search.
            var fieldName = new GridSortExpression();
            fieldName.SortOrder = GridSortOrder.Descending;
            fieldName.FieldName = "BEGINDATE";
            grdVacationList.MasterTableView.SortExpressions.AddSortExpression(fieldName);
        }

        /// <summary>
        ///  تنظیم پارامترها برای جستجو
        /// </summary>
        public void SetSearchParameter()
        {
            // Assigns every search input to members of the Vacation type: paging, the date text
            // boxes, the status filter built by searchKindMode, the personnel number and the sort.
            // Callers run this before DataBind or Rebind.
            Briraria.WebKart.Domain.Vacation.PageIndex = CurrentPageIndex;
            Briraria.WebKart.Domain.Vacation.PageSize = PageSize;
            Briraria.WebKart.Domain.Vacation.AdminPerno = PersonnelNo;
            Briraria.WebKart.Domain.Vacation.BeginDateP = txtbeginDate.Text;
            Briraria.WebKart.Domain.Vacation.EndDateP = txtEndDate.Text;
            // The dropdown value is turned into a status condition string rather than passed as
            // is.
            Briraria.WebKart.Domain.Vacation.StatusP = searchKindMode(ddlSerachKind.SelectedItem.Value);
            Briraria.WebKart.Domain.Vacation.PernoP = PersonnelNo;
            Briraria.WebKart.Domain.Vacation.SortType = SortType;
            Briraria.WebKart.Domain.Vacation.SortExpression = SortExpression;
        }


        #region -Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing PID gives null from QueryString, so ToString throws and the catch
                // falls back to the signed-in PersonnelNo. A decode failure takes the same path.
                perno = BrirariaUtility.DecodeContent(Request.QueryString["PID"].ToString());
            }
            catch
            {
                perno = PersonnelNo;
            }
            if (!IsPostBack)
            {
                PageSize = 20;
                // First request only: the range starts on the first of month 01 of the year taken
                // from element 4 of TodayDate() and ends on GetLastDayOfYear().
                txtbeginDate.Text = string.Format(@"{0}/{1}/{2}", BrirariaUtility.TodayDate()[4], "01", "01");
                txtEndDate.Text = BrirariaUtility.GetLastDayOfYear();
                if (checkDate())
                {
                SetSortParameterForGrid();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }

            }
            // Runs on every request, postbacks included. Page_Load comes before postback event
            // handlers, so the Vacation type already holds the current settings when those
            // handlers run.
            SetSearchParameter();
        }


        protected void grdVacationList_ItemCommand(object source, GridCommandEventArgs e)
        {

            // Reacts only to row clicks on data rows. Header, footer and pager items are ignored.
            if ((e.CommandName == "RowClick") && (e.Item is GridDataItem))
            {
                e.Item.Selected = true;
                var item = (e.Item as GridDataItem);
                // The page number cell may hold Persian digits, so it is converted to Latin digits
                // and trimmed before the detail lookup.
                PageNo = BrirariaUtility.ConevertFarsiNumberToLatin(item["PAGENO"].Text).Trim();
                year = item["Year"].Text;
                DbKind = item["DBKIND"].Text;
                showVacationDetail(PageNo, year, DbKind);
            }
        }

        protected void grdVacationList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            string fieldName = string.Empty;
            SortExpression = e.SortExpression;
            var sExp = new GridSortExpression();
            // Flips the direction of the clicked column. With no previous order, the direction
            // comes from the stored SortType: a stored "DESC", which is also the default, gives
            // ascending.
            switch (e.OldSortOrder)
            {
                // Any SortType other than "ASC" or "DESC" adds no sort expression here.
                case GridSortOrder.None:
                    if (SortType == "ASC")
                    {
                        sExp.FieldName = e.SortExpression;
                        sExp.SortOrder = GridSortOrder.Descending;
                        SortType = "DESC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sExp);

                    }
                    else if (SortType == "DESC")
                    {
                        sExp.FieldName = e.SortExpression;
                        sExp.SortOrder = GridSortOrder.Ascending;
                        SortType = "ASC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sExp);
                    }
                    break;
                case GridSortOrder.Ascending:

                    sExp.FieldName = e.SortExpression;
                    sExp.SortOrder = GridSortOrder.Descending;
                    SortType = "DESC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sExp);

                    break;
                case GridSortOrder.Descending:

                    sExp.FieldName = e.SortExpression;
                    sExp.SortOrder = GridSortOrder.Ascending;
                    SortType = "ASC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sExp);
                    break;
            }
            // Cancelling stops the grid's own sort handling, so only the expression added above
            // applies. The search parameters are then refreshed and the grid is rebound.
            e.Canceled = true;
            SetSearchParameter();
            grdVacationList.Rebind();
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));


        }

        #endregion

        private void loadGridView(string status)
        {
            // Clears the error label only when the date range passes. When it fails, checkDate has
            // already written a message and emptied the grid.
            if (checkDate())
            {
                lblError.Text = String.Empty;
            }
        }

        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Converts the picked date into Persian year, month and day. For example, year 1402,
            // month "03" and day "07" become "1402/03/07". The result is committed through the
            // popup extender tied to the begin-date box.
            PersianCalendar pr = new PersianCalendar();

            var cal = beginDateCalander.SelectedDate;

            string Day = BrirariaUtility.To2Digit(pr.GetDayOfMonth(cal).ToString());
            string Month = BrirariaUtility.To2Digit(pr.GetMonth(cal).ToString());
            string Year = pr.GetYear(cal).ToString();
            string TotalDate = Year + "/" + Month + "/" + Day;

            PopupControlExtender1.Commit(TotalDate);
        }
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Same conversion as the begin-date handler, committed through the extender for the
            // end-date box.
            PersianCalendar pr = new PersianCalendar();

            var cal = endDateCalander.SelectedDate;

            string Day = BrirariaUtility.To2Digit(pr.GetDayOfMonth(cal).ToString());
            string Month = BrirariaUtility.To2Digit(pr.GetMonth(cal).ToString());
            string Year = pr.GetYear(cal).ToString();
            string TotalDate = Year + "/" + Month + "/" + Day;
            PopupControlExtender2.Commit(TotalDate);
        }


        private bool checkDate()
        {
            bool isValid = true;
            // If either box is empty, the range is treated as valid and no message is set.
            if ((txtbeginDate.Text != "" && txtEndDate.Text != ""))
            {
                if ((BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text)))
                {
                    var comepareResult = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    // Result 2 produces the CompareDates message and result 3 the
                    // dateDifferenceMoreThanOneYear message. Result 1, or any other value, leaves
                    // the range valid.
                    if (comepareResult == 2) 
                    {
                        lblError.Text = talriVanResource.CompareDates;
                        // Binding a null source empties the grid so rows from an earlier search
                        // are not shown next to the error.
                        grdVacationList.DataSource = null;
                        grdVacationList.DataBind();
                        isValid = false;
                    }
                    else if (comepareResult == 1)
                    {
                        isValid = true;
                    }
                    else if (comepareResult == 3)
                    {
                        lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                        grdVacationList.DataSource = null;
                        grdVacationList.DataBind();
                        isValid = false;
                    }
                }
                else
                {
                    // One or both dates fail CheckInputDate. The wrongDate message is shown and
                    // the grid is emptied.
                    lblError.Text = talriVanResource.wrongDate;
                    grdVacationList.DataSource = null;
                    grdVacationList.DataBind();
                    isValid = false;
                }
            }
            else
                isValid = true;
            return isValid;
        }

        private void showVacationDetail(string pn, string yr, string db)
        {
            btnPrint.Visible = false;
            // The signed-in user's permission string is read here. Its character at index 15
            // decides later whether a status-1 request can be deleted.
            var per = Personels.BrirariaPersonelDetail(PersonnelNo,null,null);
            string permission = per.Permission;
            // Saves the request key in Session because btnEdit_Click builds its redirect from
            // these entries and btnDelete_Click reads the year.
            Session.Add("pn", pn);
            Session.Add("Y", yr);
            Session.Add("DB", db);
            pnlvacationDetail.Visible = true;
            var dataSet = Briraria.WebKart.Domain.Vacation.VacationDetailForPerson(pn, yr,db,"");
            try
            {
                // Only the first row of the first table is used. An empty result throws here and
                // the surrounding catch ends the method with no message.
                var dr = dataSet.Tables[0].Rows[0];
                lblName.Text = dr["PersonName"].ToString();
                lbllastChangeDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["lastChangeDate"].ToString());
                lblpageNo.Text = BrirariaUtility.ConevertLatinNumberToFarsi(dr["PAGENO"].ToString());
                lblVacationType.Text = dr["NAME"].ToString();
                
                string approvedPerson = string.Empty;
                // The approver codes "000" and "-1" map to fixed labels. Any other value is looked
                // up as a personnel number with PesonnelFullName.
                if (dr["ApprovedPerson"].ToString().Trim() == "000")
                    approvedPerson = "مدیر وینکارت";
                else if (dr["ApprovedPerson"].ToString().Trim() == "-1")
                    approvedPerson = "مدیر وب کارت";
                else
                    approvedPerson = Personels.PesonnelFullName(dr["ApprovedPerson"].ToString());
                int status = Convert.ToInt32(dr["status"]);
                switch (status)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 4:
                        // For statuses 0, 1, 2 and 4, editing is hidden only for status 1, and
                        // deleting a status-1 request needs a '1' at index 15 of the permission
                        // string. Print stays hidden for all four.
                        btnEdit.Visible = status != 1;
                        if (status == 1)
                            btnDelete.Visible = permission[15].ToString() == "1";
                        else
                            btnDelete.Visible = true;
                        btnPrint.Visible = false;
                        break;
                    case 10:
                        try
                        {
                            // Dates in the row carry no century, so "13" plus the year is put in
                            // front of them. For example, yr "99" with BEGINDATE "05/12" gives
                            // "1399/05/12".
                            string beginDate = dr["BEGINDATE"] == null || dr["BEGINDATE"].ToString().Trim() == string.Empty
                                                       ? string.Empty
                                                       : "13"+yr+"/" +dr["BEGINDATE"].ToString();
                            string endDate = dr["ENDDATE"] == null || dr["ENDDATE"].ToString().Trim() == string.Empty
                                                 ? string.Empty
                                                 : "13" + yr + "/" + dr["ENDDATE"].ToString();

                            string beginTime = dr["BEGINTIME"] == null ? string.Empty : dr["BEGINTIME"].ToString();

                            string endTime = dr["ENDTIME"] == null ? string.Empty : dr["ENDTIME"].ToString();

                          string  lastchange = dr["lastChangeDate"] == null ||
                                                 dr["lastChangeDate"].ToString().Trim() == string.Empty
                                                     ? string.Empty
                                                     : string.Format("{0}", dr["lastChangeDate"].ToString());
                          // For status 10, the report fields are packed into a VacationDetail with
                          // one yeh character form swapped for another, and stored in Session for
                          // the report page that the print button opens.
                          VacationDetail vd = new VacationDetail()
                                                  {
                                                      PersonnelName =
                                                          dr["PersonName"].ToString().Replace('ی', 'ي'),
                                                      PageNumber = (BrirariaUtility.ConevertLatinNumberToFarsi(
                                                          dr["PAGENO"].ToString().Replace('ی', 'ي'))),
                                                      VacationType = dr["NAME"].ToString().Replace('ی', 'ي'),
                                                      LastChangeDate =
                                                          BrirariaUtility.ConevertLatinNumberToFarsi(lastchange),
                                                      Status =
                                                          (BrirariaUtility.StatusType(dr["status"].ToString()) +
                                                           ((dr["IsTransfer"].ToString().ToLower() != "true" && db == "1") ? " - انتقال داده نشده "
                                                                                                 : " - انتقال داده شده "))
                                                                           .Replace('ی', 'ي'),
                                                      Description =string.Format("{0}{1}" + @"تائید / رد کننده: {2}",dr["PersonName"],dr["userDescription"], dr["RejectCommand"]).Replace('ی', 'ي'),
                                                      ApprovedBy = approvedPerson.Replace('ی', 'ي'),
                                                      BeginDate = BrirariaUtility.ConevertLatinNumberToFarsi(beginDate),
                                                      EndDate = BrirariaUtility.ConevertLatinNumberToFarsi(endDate),
                                                      EndTime = BrirariaUtility.ConevertLatinNumberToFarsi(endTime),
                                                      BeginTime = BrirariaUtility.ConevertLatinNumberToFarsi(beginTime),
                                                      UserDescription = dr["userDescription"].ToString()
                                                  };
                            Session.Add("VacationDetail", vd);
                        }
                        catch (Exception)
                        {                            
                            throw;
                        }
                        btnPrint.Visible = true;
                        btnDelete.Visible = false;
                        btnEdit.Visible = false;
                        break;
                    default:
                        btnDelete.Visible = false;
                        btnEdit.Visible = false;
                        btnPrint.Visible = false;
                        break;
                }
                // The transfer suffix is picked the same way for the label and the report: "not
                // transferred" applies only when IsTransfer is not "true" and the database kind is
                // "1".
                lblStatus.Text =
                    (BrirariaUtility.StatusType(dr["status"].ToString()) +
                     ((dr["IsTransfer"].ToString().ToLower() != "true" && db == "1") ? " - انتقال داده نشده "
                                  : " - انتقال داده شده ")).Replace('ی', 'ي');
                // The text is HTML-encoded because the label renders the <br/> in this format
                // string as markup.
                lblDesc.Text = string.Format("{0} : {1}<br/>تائید / رد کننده: {2}", HttpUtility.HtmlEncode(lblName.Text), HttpUtility.HtmlEncode(dr["userDescription"].ToString()), HttpUtility.HtmlEncode(dr["RejectCommand"].ToString()));
                lblDesc.Attributes.Add("style", "display: block;width: 90%;word-break: break-word;");
                lblApprovedBy.Text = approvedPerson;
                // The page type argument is always "1" here. The transfer flag decides whether the
                // workflow grid is shown at all.
                showVacationWorkFlow(pn, "1", yr, db,dr["IsTransfer"].ToString());
            }
            catch
            {
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            pnlvacationDetail.Visible = false;
            // Deletes using the page number shown in the label and the year saved in Session by
            // showVacationDetail. On success, the list is searched again with the current
            // settings.
            if (Briraria.WebKart.Domain.Vacation.DeleteVacation(lblpageNo.Text,Session["y"].ToString()))
            {
                lblError.Text = talriVanResource.deleteRequest;
                SetSearchParameter();
                grdVacationList.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }
            else
                lblError.Text = talriVanResource.error;
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            // Needs showVacationDetail to have run in this session, since it reads the pn, y and
            // DB entries. Without them, ToString on the missing pn throws.
            Response.Redirect(@"addVacation.aspx?vapa=" + Session["pn"].ToString().Trim()+"&y="+Session["y"]+"&dbk="+Session["DB"]);
        }

        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            pnlvacationDetail.Visible = false;
            if (checkDate())
            {
                // Assigning 0 makes the next search start on page 1, because CurrentPageIndex
                // reads 0 as 1.
                CurrentPageIndex = 0;
                SetSearchParameter();
                grdVacationList.DataBind();
                loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            }
        }

        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdVacationList.DataBind();
            loadGridView(searchKindMode(ddlSerachKind.SelectedItem.Value));
            pnlvacationDetail.Visible = false;
        }


        private string searchKindMode(string searchKind)
        {
            string strSearchKind = string.Empty;
            // Maps the dropdown value to a status condition string. Value "5", and any value not
            // listed here such as "6", give an empty string, meaning no status condition.
            if (searchKind == "1")
            {
                strSearchKind = " status <> 1  AND status <> 10 AND status <> 11 ";
            }
            else if (searchKind == "2")
            {
                strSearchKind = " status = 10 ";
            }
            else if (searchKind == "3")
            {
                strSearchKind = " status = 1 ";
            }
            else if (searchKind == "4")
            {
                strSearchKind = " status = 2 ";
            }
            else if (searchKind == "5")
            {
                strSearchKind = "";
            }
            else if (searchKind == "7")
            {
                strSearchKind = "status = 11";
            }
            return strSearchKind;
        }

        private void showVacationWorkFlow(string pageNo, string pageType, string year, string database,string istransfer)
        {
            // History rows are bound only for requests that are not transferred and come from
            // database kind "1". Otherwise the grid is hidden, the workFlowHiddenMessage is shown
            // and a null source clears old rows.
            if (istransfer.ToLower() != "true" && database=="1")
            {
                grdPageCommentList.Visible = true;
                grdPageCommentList.DataSource = DataBase.PageWorkFlow(pageNo, pageType, year);
                grdPageCommentList.DataBind();
                lblvacationMessage.Visible = false;

            }
            else
            {
                grdPageCommentList.Visible = false;
                lblvacationMessage.Visible = true;
                lblvacationMessage.Text =talriVanResource.workFlowHiddenMessage;
                grdPageCommentList.DataSource = null;
                grdPageCommentList.DataBind();
            }

        }


        protected void BtnPrintClick(object sender, EventArgs e)
        {
            // The report page opens in a new browser window through a startup script. The button
            // is visible only for status 10, after VacationDetail has been placed in Session.
            ScriptManager.RegisterStartupScript(Page, typeof(Page), "OpenWindow", "window.open('../talriVan/reports/rpPersonnelVacationDetail.aspx');", true);
        }



        #region -Onpage Size&Change

        protected void grdVacationList_OnPageSizeChanged(Object sender, GridPageSizeChangedEventArgs e)
        {
            // A new page size sends the view back to page 1 and hides the detail panel, since the
            // selected row may no longer be on screen.
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            pnlvacationDetail.Visible = false;
            SetSearchParameter();
            grdVacationList.DataBind();
        }

        protected void grdVacationList_OnPageIndexChanged(Object sender, GridPageChangedEventArgs e)
        {
            // The grid reports a zero-based index and this page stores it one-based. For example,
            // NewPageIndex 2 is stored as 3.
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlvacationDetail.Visible = false;
            SetSearchParameter();
        }

        #endregion
    }
}
