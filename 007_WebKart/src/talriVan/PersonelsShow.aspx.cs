/*
 * Lists personnel in a Telerik RadGrid filtered by section. Paging and sort state live in
 * ViewState and are copied onto Personels by SetSearchParameter on every request. Page_Load fills
 * the section list and print link only on the first request. After that, each grid or dropdown
 * event updates the ViewState values, calls SetSearchParameter and binds again. The print link
 * appears only for admins or for users whose permission string grants report access. Clicking a
 * row redirects to default.aspx with the person and section, after a profile-access check for
 * non-admins.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;


namespace WebKart.talriVan
{
    public partial class PersonelsShow : BasePage
    {
        /// <summary>
        /// ViewState keys for the paging and sort properties below; each property reads and writes
        /// its value under one of these keys.
        /// </summary>
        private const string StrPageSize = "PageSize";
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        private const string StrTotalRowCount = "TotalRowCount";
        private const string StrSortType = "SortType";
        private const string StrSortExpression = "SortExpression";

        public int PageSize
        {
            get { return Convert.ToInt32(this.ViewState[StrPageSize]); }
            set { this.ViewState[StrPageSize] = value; }
        }

        public int CurrentPageIndex
        {
            get
            {
                var currentPageIndex = Convert.ToInt32(this.ViewState[StrCurrentPageIndex]);
                // Page numbers here are one-based: a missing entry converts to 0 and an explicit 0
                // is stored on reset, and both read back as page 1.
                if (currentPageIndex == 0) currentPageIndex = 1;
                return currentPageIndex;
            }
            set { this.ViewState[StrCurrentPageIndex] = value; }
        }

        public int TotalRowCount
        {
            get { return Convert.ToInt32(this.ViewState[StrTotalRowCount]); }
            set { this.ViewState[StrTotalRowCount] = value; }

        }
        public string SortType
        {
            // Defaults to ascending when nothing has been stored yet.
            get { return this.ViewState[StrSortType] == null ? "ASC" : this.ViewState[StrSortType].ToString(); }
            set { this.ViewState[StrSortType] = value; }

        }
        public string SortExpression
        {
            // Defaults to perno, matching the sort arrow SetSortParameterForGrid puts on the grid
            // at first load.
            get { return this.ViewState[StrSortExpression] == null ? "perno" : this.ViewState[StrSortExpression].ToString(); }
            set { this.ViewState[StrSortExpression] = value; }

        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Setup runs once; on postbacks the ViewState values carry over and only
            // SetSearchParameter runs.
            if (IsPostBack == false)
            {
                PageSize = 20;
                CurrentPageIndex = 0;
                LoadSectionList();
                LoadGrdPersons();
                SetSortParameterForGrid();
            }
            // Runs on every request so Personels holds the current section, page and sort before
            // the grid binds.
            SetSearchParameter();
        }
        public void SetSortParameterForGrid()
        {
            var sortExpr = new GridSortExpression();
            sortExpr.SortOrder = GridSortOrder.Ascending;
            sortExpr.FieldName = "perno";
            grdPersons.MasterTableView.SortExpressions.AddSortExpression(sortExpr);
        }

        public void SetSearchParameter()
        {
            Personels.PageIndex = CurrentPageIndex;
            string SectionCode = ddlSections.SelectedItem.Value;
            // Maps each "all sections" value to empty. 0 is the admin list's all item and -1 is
            // the all item for users allowed every section, so both leave the section unfiltered.
            if (SectionCode == "0" || SectionCode == "" || SectionCode == "-1")
                SectionCode = string.Empty;
            Personels.SectionCode = SectionCode;
            Personels.PageSize = PageSize;
            Personels.SortExpression = SortExpression;
            Personels.SortType = SortType;
        }

        private void LoadGrdPersons()
        {
            // Non-admins get the print link only when their permission string has "1" at the
            // ReportsAccess offset.
            if (!isWebKartAdmin())
            {
                DataSet dtUserPermission = Personels.BrirariaPersonelDetail(PersonnelNo, null, null).AdminPermission;
                foreach (DataRow dr in dtUserPermission.Tables[0].Rows)
                {
                    // Only the first permission row is examined, because the loop breaks after it
                    // whatever its value. Substring throws if the string is shorter than the
                    // offset plus one.
                    if (dr[1].ToString().Substring((int)Enums.brirariaAccessType.ReportsAccess, 1) == "1")
                        GetPrintUrl();
                    break;
                }
            }
            else
                GetPrintUrl();
        }
        private void LoadSectionList()
        {
            if (isWebKartAdmin())
            {
                DataSet ds = Sections.AllSection();
                ListItem all = new ListItem() { Text = "تمام قسمت ها", Value = "0" };
                ddlSections.Items.Add(all);
                foreach (DataRow dr in ds.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
            }
            else
            {
                DataSet dsSelectedSection = Sections.AdminDedicatedSection(PersonnelNo, (int)Enums.brirariaAccessType.PersonList);
                // A first row whose CODE is -1 means the user may see every section for
                // PersonList, so the full list is shown with a -1 all item. Otherwise only the
                // assigned sections are listed, with no all item. At least one row is expected.
                if (dsSelectedSection.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    DataSet ds = Sections.AllSection();
                    ListItem all = new ListItem() { Text = "تمام قسمت ها", Value = "-1" };
                    ddlSections.Items.Add(all);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
                else
                {
                    foreach (DataRow dr in dsSelectedSection.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
            }
        }
        protected void btnSearchPersonel_Click(object sender, System.EventArgs e)
        {
            // Goes back to page 1 so a new filter doesn't start on a page past its last one.
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdPersons.DataBind();

            LoadGrdPersons();
        }
        /// <summary>
        /// Sets the direction itself rather than leaving it to the grid. From None it flips the
        /// stored SortType, from Ascending it goes to Descending, and from Descending to Ascending.
        /// For example, with SortType ASC, a click on an unsorted column stores DESC.
        /// </summary>
        protected void grdPersonels_SortCommand(object source, GridSortCommandEventArgs e)
        {
            SortExpression = e.SortExpression;
            var sortExpr = new GridSortExpression();
            switch (e.OldSortOrder)
            {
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

            // Cancels the grid's own sort handling so only the expression added above applies. The
            // parameters are then pushed, the grid is bound again and the print link is refreshed.
            e.Canceled = true;
            SetSearchParameter();
            grdPersons.Rebind();

            LoadGrdPersons();
        }
        protected void grdPersonels_ItemCommand(object source, GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick" && e.Item is GridDataItem)
            {
                var data = e.Item as GridDataItem;
                e.Item.Selected = true;
                // Farsi digits in the cell text are turned into Latin digits before being encoded
                // for the query string.
                string perno = BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(data["perno"].Text));
                string SectionCode = BrirariaUtility.EncodeContent(BrirariaUtility.ConevertFarsiNumberToLatin(data["SECTION"].Text));

                if (!isWebKartAdmin())
                {
                    // Non-admins are checked against the section picked in the dropdown, not the
                    // clicked row's section; without access the click does nothing.
                    if (Sections.CanAccessPersonProfile(PersonnelNo, ddlSections.SelectedItem.Value))
                        Response.Redirect("default.aspx?PID=" + perno + "&SC=" + SectionCode);
                }
                else
                    Response.Redirect("default.aspx?PID=" + perno + "&SC=" + SectionCode);

            }
        }
        protected void GetPrintUrl()
        {
            hlPrint.Visible = true;
            string SectionCode = ddlSections.SelectedItem.Value;
            if (SectionCode == "0" || SectionCode == "" || SectionCode == "-1")
                SectionCode = string.Empty;
            // The report URL carries only the section, normalized the same way as in
            // SetSearchParameter.
            string reportPath = "reports/PersonelsList.aspx?SC=" + SectionCode;
            hlPrint.NavigateUrl = reportPath;

        }
        protected void ddlSections_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refreshes the print link first so it uses the new section, then returns to page 1
            // and binds.
            LoadGrdPersons();
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdPersons.DataBind();
        }
        protected void grdPersons_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid's page index is zero-based and this page's is one-based: grid index 2 is
            // stored as 3.
            CurrentPageIndex = e.NewPageIndex + 1;
            SetSearchParameter();
        }
        protected void grdPersons_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // A new page size returns to page 1 because the old page number may no longer exist.
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            SetSearchParameter();
            grdPersons.DataBind();
        }
    }
}
