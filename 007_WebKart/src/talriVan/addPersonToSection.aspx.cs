/*
 * Assigns persons as admins of sections and lists those assignments in a paged, sortable grid with
 * an add form and an edit panel. Paging, sort and person filter live in ViewState-backed
 * properties, and SetSearchParameter copies them into Sections before each explicit bind of
 * grdSectionsAdmins. Clicking a row fills the edit panel through ShowDetail, which also puts the
 * row's section code into Session for btnChangeSection. A section code of -1 is stored when a
 * without-group box is checked; it marks an admin with no section, and the grid shows such rows
 * with a fixed label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebKart.Properties;
using Briraria.WebKart.Domain;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public partial class addPersonToSection : BasePage
    {
        /// <summary>
        /// ثابت تعداد سطر در هر صفحه
        /// </summary>
        private const string StrPageSize = "PageSize";
        /// <summary>
        /// ثابت اندیس صفحه جاری
        /// </summary>
        private const string StrCurrentPageIndex = "CurrentPageIndex";
        /// <summary>
        /// ثابت تعداد کل سطرها
        /// </summary>
        private const string StrTotalRowCount = "TotalRowCount";
        /// <summary>
        /// نوع مرتب سازی
        /// </summary>
        private const string StrSortType = "SortType";
        /// <summary>
        /// شماره پرسنلی جسنجو
        /// </summary>
        private const string StrPerno = "Perno";
        /// <summary>
        /// متغیر ستون مرتب سازی
        /// </summary>
        private const string StrSortExpression = "SortExpression";

        /// <summary>
        /// Rows per page. It reads 0 until set, since Convert.ToInt32 of a missing ViewState entry
        /// gives 0, and Page_Load sets 20 on the first request.
        /// </summary>
        public int PageSize
        {
            get { return Convert.ToInt32(ViewState[StrPageSize]); }
            set { ViewState[StrPageSize] = value; }
        }

        /// <summary>
        /// One-based page number: a stored 0 or a missing value reads back as 1, so setting 0
        /// selects the first page. OnPageIndexChanged adds 1 to the grid's zero-based index; for
        /// example, the grid's third page, index 2, is stored as 3.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                int index = Convert.ToInt32(ViewState[StrCurrentPageIndex]);
                if (index == 0) index = 1;
                return index;
            }
            set { ViewState[StrCurrentPageIndex] = value; }
        }

        /// <summary>
        /// Same ViewState pattern as PageSize; it reads 0 until set.
        /// </summary>
        public int TotalRowCount
        {
            get { return Convert.ToInt32(ViewState[StrTotalRowCount]); }
            set { ViewState[StrTotalRowCount] = value; }
        }

        /// <summary>
        /// Direction of the current sort, ASC unless set; grdSectionsAdmins_SortCommand flips it on
        /// each sort.
        /// </summary>
        public string SortType
        {
            get { return ViewState[StrSortType] == null ? "ASC" : ViewState["SortType"].ToString(); }
            set { ViewState[StrSortType] = value; }
        }
        /// <summary>
        /// شماره پرسنلی جسنجو
        /// </summary>
        public string Perno
        {
            get { return ViewState[StrPerno] == null ? "ASC" : ViewState["Perno"].ToString(); }
            set { ViewState[StrPerno] = value; }
        }

        /// <summary>
        /// Sort column, defaulting to AdminSectionCode, the same field LoadAdminsGrid sorts by.
        /// </summary>
        public string SortExpression
        {
            get { return ViewState[StrSortExpression] == null ? "AdminSectionCode" : ViewState["SortExpression"].ToString(); }
            set { ViewState[StrSortExpression] = value; }
        }

        /// <summary>
        /// ارسال متغیر های مقادیر جسنجو به کلاس
        /// </summary>
        public void SetSearchParameter()
        {
            // Every explicit bind of grdSectionsAdmins in this page comes right after this call,
            // which copies the ViewState-held page, size, sort and person filter into Sections.
            Sections.PageIndex = CurrentPageIndex;
            Sections.PageSize = PageSize;
            Sections.SortExpression = SortExpression;
            Sections.SortType = SortType;
            Sections.Perno = Perno;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The error label is cleared on every request, postbacks included, so a message shows
            // only for the request that set it.
            lblError.Text = string.Empty;
            if (IsPostBack) return;
            // PageSize must be set before SetSearchParameter runs at the end, or Sections would
            // get 0.
            PageSize = 20;
            Perno = string.Empty;

            LoadSections();
            LoadAdminsGrid();
            LoadPersonelList();
            LoadPattern();

            SetSearchParameter();
        }

        private void LoadPattern()
        {
            ddlPattern.DataSource = Pattern.PatternList();
            ddlPattern.DataBind();
            // Index 0 is a placeholder with value -1; btnChangeSection dedicates a pattern only
            // when another item is selected.
            ddlPattern.Items.Insert(0, new System.Web.UI.WebControls.ListItem(string.Format("بدون روند"), string.Format("-1")));
        }
        private void LoadAdminsGrid()
        {
            // Adds an ascending sort on AdminSectionCode to the grid's master table, matching the
            // SortExpression default.
            GridSortExpression sortExpr = new GridSortExpression();
            sortExpr.SortOrder = Telerik.Web.UI.GridSortOrder.Ascending;
            sortExpr.FieldName = "AdminSectionCode";
            grdSectionsAdmins.MasterTableView.SortExpressions.AddSortExpression(sortExpr);
        }

        /// <summary>
        /// خواندن تمام مربوط به کدکارگاه
        /// </summary>
        private void LoadSections()
        {
            DataSet ds = Sections.AllSection();
            // Item value 0 means no section chosen; the add handler rejects it unless the
            // without-group box is checked. The list is not cleared first, because it is filled
            // only on the first request.
            ListItem item = new ListItem();
            item.Text = "انتخاب کنید";
            item.Value = "0";
            ddlSections.Items.Add(item);

            foreach (DataRow dr in ds.Tables[0].Rows)
                ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
        }

        private void LoadSections2()
        {
            // The list is cleared first because ShowDetail calls this on every row click; without
            // the clear, each click would append the sections again.
            if (ddlSection2.Items.Count > 0) ddlSection2.Items.Clear();
            DataSet ds = Sections.AllSection();
            ListItem item = new ListItem();
            item.Text = "انتخاب کنید";
            item.Value = "0";
            ddlSection2.Items.Add(item);

            foreach (DataRow dr in ds.Tables[0].Rows)
                ddlSection2.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
        }

        /// <summary>
        /// فعال و یا غیرقابل دسترس کردن کنترل کدکارگاهی
        /// </summary>
        protected void chkWithOutGroup_CheckedChanged(object sender, EventArgs e)
        {
            // With the box checked, the section list is disabled and ignored, and the admin is
            // stored with section code -1.
            if (chkWithOutGroup.Checked)
                ddlSections.Enabled = false;
            else
                ddlSections.Enabled = true;
        }

        /// <summary>
        /// فعال و یا غیرقابل دسترس کردن کنترل کدکارگاهی
        /// </summary>
        protected void chkWithOutGroup2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWithOutGroup2.Checked)
                ddlSection2.Enabled = false;
            else
                ddlSection2.Enabled = true;
        }

        /// <summary>
        ///  ذخره مجری جدید
        /// </summary>
        protected void btnAddAdmin_Click(object sender, EventArgs e)
        {
            
            object sectionCode = null;
            pnlAdminDetail.Visible = false;

            if (ddlSections.SelectedItem.Value == "0" && !chkWithOutGroup.Checked)
            {
                lblError.Text = talriVanResource.addSectionManagerGroup;
                return;
            }

            if(ddlPersons.SelectedItem != null && !string.IsNullOrEmpty(ddlPersons.SelectedItem.Value))
            {
                // Turns the combo's value into a person id; an empty result skips the rest without
                // any message.
                string personId = Personels.BrirariaFindPersonByNameORperno(ddlPersons.SelectedItem.Value);
                
                if(personId != "")
                {
                     // A person that IsOutOfGroup reports is rejected before any section is
                     // considered.
                     if(Sections.IsOutOfGroup(personId))
                     {
                         lblError.Text = talriVanResource.registeredForOutOfGroupAdmin;
                         return;
                     }

                    if (!chkWithOutGroup.Checked)
                        sectionCode = ddlSections.SelectedItem.Value;
                    else
                    {
                        // Without a group, a person for whom AdminSectionCode returns any row is
                        // rejected; otherwise -1 is used as the section code.
                        if (Sections.AdminSectionCode(personId).Tables[0].Rows.Count > 0)
                        {
                            lblError.Text = talriVanResource.registerdAdmin;
                            return;
                        }
                        else
                            sectionCode = "-1";
                    }

                    if (string.IsNullOrEmpty(personId))
                    {
                        lblError.Text = talriVanResource.lblPrefix;
                    }
                    else
                    {
                        // A person and section code pair that IsDublicatedAdmin reports as
                        // existing is rejected with a message.
                        if (Sections.IsDublicatedAdmin(personId, sectionCode.ToString()))
                        {
                            lblError.Text = talriVanResource.repetedFunction;
                            return;
                        }

                        Sections.AddSectionAdmin(sectionCode, personId);
                    }
                    // Refreshes the grid with the current search state and closes the detail
                    // panel.
                    SetSearchParameter();
                    grdSectionsAdmins.DataBind();
                    LoadAdminsGrid();
                    pnlAdminDetail.Visible = false;
                    lblError.Text = string.Empty;

                }
            }
            else
            {
                lblError.Text = talriVanResource.SelectPernoForSection;
            }

        }

        /// <summary>
        /// انتخاب ردیف ازگرید مجرا برای نمایش جزئیات و یا به روز رسایی
        /// </summary>
        protected void grdSectionsAdmins_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick")
            {
                if (e.Item is Telerik.Web.UI.GridDataItem)
                {
                    e.Item.Selected = true;
                    var dataItem = e.Item as Telerik.Web.UI.GridDataItem;
                    // perno and sectionCode are turned back into Latin digits, undoing the Farsi
                    // digits that OnItemDataBound put into sectionCode, before they are used for
                    // lookups and list selection.
                    string perno = BrirariaUtility.ConevertFarsiNumberToLatin(dataItem["perno"].Text);
                    string id = dataItem["id"].Text;
                    string sectionCode = dataItem["sectionCode"].Text;
                    // The without-group box and section list are reset before ShowDetail, which
                    // sets them again for a row whose section code is -1 or empty.
                    this.chkWithOutGroup2.Checked = false;
                    this.ddlSection2.Enabled = true;
                    lblError.Text = string.Empty;
                    btnDeleteSection.Visible = true;

                    ShowDetail(id, perno, BrirariaUtility.ConevertFarsiNumberToLatin(sectionCode));
                }
            }
        }

        /// <summary>
        /// نمایش جزئیات مربوط به مجری انتخابی
        /// </summary>
        private void ShowDetail(string id, string perno, string sectionCode)
        {
            pnlAdminDetail.Visible = true;
            // The list is rebuilt before SelectedValue is set, so it holds the current sections.
            LoadSections2();
            lblSelectedCode.Text = id;
            txtPerName2.Text = perno;
            ddlPattern.SelectedValue = Pattern.GetPatternCode(perno, sectionCode);

            try
            {
                // An empty or -1 code means no group: the list is disabled and the box checked.
                // For any other code, a value missing from ddlSection2 makes the SelectedValue
                // setter throw, and the empty catch leaves the placeholder selected.
                if (string.IsNullOrEmpty(sectionCode.Trim()) || sectionCode.Trim() == "-1")
                {
                    ddlSection2.Enabled = false;
                    chkWithOutGroup2.Checked = true;
                }
                else
                    ddlSection2.SelectedValue = sectionCode; 
            }
            catch
            { 
            
            }
            // btnChangeSection reads this to check the admin list when the person is moved to
            // without group.
            Session.Add("beforeEditSection", sectionCode);
        }

        /// <summary>
        /// نمایش نتایج جستجو
        /// </summary>
        protected void grdSectionsAdmins_SortCommand(object source, GridSortCommandEventArgs e)
        {
            string sortOption = String.Empty;
            SortExpression = e.SortExpression;
           GridSortExpression sortExpr = new GridSortExpression();
            // Works out the next direction from the column's old order: Ascending becomes
            // Descending and back. With no old order the stored SortType flips, so with the
            // default ASC the first sort of a column is descending.
            switch (e.OldSortOrder)
            {
                case Telerik.Web.UI.GridSortOrder.None:
                    if (SortType == "ASC")
                    {
                        sortExpr.FieldName = e.SortExpression;
                        sortExpr.SortOrder = Telerik.Web.UI.GridSortOrder.Descending;
                        SortType = "DESC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    }
                    else if (SortType == "DESC")
                    {
                        sortExpr.FieldName = e.SortExpression;
                        sortExpr.SortOrder = Telerik.Web.UI.GridSortOrder.Ascending;
                        SortType = "ASC";
                        e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    }
                    break;
                case Telerik.Web.UI.GridSortOrder.Ascending:
                    sortExpr.FieldName = e.SortExpression;
                    sortExpr.SortOrder = Telerik.Web.UI.GridSortOrder.Descending;
                    SortType = "DESC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    break;
                case Telerik.Web.UI.GridSortOrder.Descending:
                    sortExpr.FieldName = e.SortExpression;
                    sortExpr.SortOrder = Telerik.Web.UI.GridSortOrder.Ascending;
                    SortType = "ASC";
                    e.Item.OwnerTableView.SortExpressions.AddSortExpression(sortExpr);
                    break;
            }
            // Cancels the grid's own sort handling, leaving the sort expression added above and a
            // rebind with the new search state.
            e.Canceled = true;

            SetSearchParameter();
            this.grdSectionsAdmins.Rebind();
        }

        /// <summary>
        /// تغییر کدکارگاه برای مجری انتخابی
        /// </summary>
        protected void btnChangeSection_Click(object sender, EventArgs e)
        {
            object sectionCode = null;
            lblError.Text = string.Empty;

            if (ddlSection2.SelectedItem.Value == "0" && !chkWithOutGroup2.Checked)
            {
                lblError.Text = talriVanResource.addSectionManagerGroup;
                return;
            }

            // The person is looked up from the perno text in txtPerName2, which ShowDetail filled
            // and the user may have edited.
            string personId = Personels.BrirariaFindPersonByNameORperno(txtPerName2.Text);

            if (!chkWithOutGroup2.Checked)                        
                sectionCode = ddlSection2.SelectedItem.Value;
            else
            {
                // Needs the Session value stored by ShowDetail; without it, ToString throws
                // NullReferenceException.
                if (Sections.IsExistInAdminList(personId, Session["beforeEditSection"].ToString()))
                {
                    lblError.Text = talriVanResource.registerdAdmin;
                    return;
                }
                else
                    sectionCode = "-1";
            }
            if (string.IsNullOrEmpty(personId))
            {
                lblError.Text = talriVanResource.lblPrefix;
            }
            else
            {
                // If the person already holds this section code, the update is skipped, but the
                // pattern step and success message below still run.
                if (!Sections.IsDublicatedAdmin(personId, sectionCode.ToString()))
                {
                    Sections.UpdateSectionAdmin(lblSelectedCode.Text, personId, sectionCode.ToString());
                }

                // Index 0 is the -1 placeholder from LoadPattern, so only a real pattern is
                // dedicated, keyed by the selected row id.
                if(ddlPattern.SelectedIndex != 0)
                Pattern.DedicatePattern(ddlPattern.SelectedItem.Value, lblSelectedCode.Text);

                lblError.Text = talriVanResource.functionDone;
            }
            pnlAdminDetail.Visible = false;
            SetSearchParameter();
            grdSectionsAdmins.DataBind();
            LoadAdminsGrid();
        }

        protected void btnEditAdminPermission_Click(object sender, EventArgs e)
        {
            // Passes the selected row id, not the person number.
            Response.Redirect("brirariaAdminPermissionList.aspx?id=" + lblSelectedCode.Text);
        }

        protected void btnDeleteSection_Click(object sender, EventArgs e)
        {
            // Deletes by the selected row id, then rebinds and hides the detail panel and the
            // delete button.
            Sections.DeleteSection(lblSelectedCode.Text);
            SetSearchParameter();
            grdSectionsAdmins.DataBind();
            LoadAdminsGrid();
            pnlAdminDetail.Visible = false;
            btnDeleteSection.Visible = false;
            lblError.Text = string.Empty;
        }

        private void LoadPersonelList()
        {
            ddlPersons.DataSource = Personels.BrirariaPersonsFullName("", "");
            ddlPersons.DataBind();
            // The blank item with value -1 stands for all persons; btnSearch turns it into an
            // empty Perno filter.
            ddlPersons.Items.Insert(0, new Telerik.Web.UI.RadComboBoxItem(" ", "-1"));
        }

        protected void grdSectionsAdmins_OnPageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            // A stored 0 reads back as page 1, so a new page size restarts at the first page.
            CurrentPageIndex = 0;
            PageSize = e.NewPageSize;
            pnlAdminDetail.Visible = false;
            SetSearchParameter();
            grdSectionsAdmins.DataBind();
        }

        protected void grdSectionsAdmins_OnPageIndexChanged(object sender, GridPageChangedEventArgs e)
        {
            // The grid's index is zero-based and CurrentPageIndex is one-based, so 1 is added.
            CurrentPageIndex = e.NewPageIndex + 1;
            pnlAdminDetail.Visible = false;
            SetSearchParameter();
        }


        protected void grdSectionsAdmins_OnItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only data rows are changed; header, footer and other rows return untouched.
            if (!((e.Item.ItemType == GridItemType.AlternatingItem) || (e.Item.ItemType == GridItemType.Item)))
                return;

            var item = e.Item as GridDataItem;

            // A section code of -1, the &nbsp; of an empty cell, or empty text puts the fixed
            // without-group label into Name.
            if (BrirariaUtility.ConevertFarsiNumberToLatin(item["sectionCode"].Text.Trim()).Equals("-1") || 
                BrirariaUtility.ConevertFarsiNumberToLatin(item["sectionCode"].Text.Trim()).Equals("&nbsp;") ||
                string.IsNullOrEmpty(item["sectionCode"].Text))
            {
                item["Name"].Text = "آزاد از گروه";
            }
            // Codes are shown with Farsi digits; ItemCommand converts them back when a row is
            // clicked.
            item["sectionCode"].Text = BrirariaUtility.ConevertLatinNumberToFarsi(item["sectionCode"].Text);
            item["section"].Text = BrirariaUtility.ConevertLatinNumberToFarsi(item["section"].Text);
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (ddlPersons.SelectedValue == "-1")
                Perno = string.Empty;
            else
                Perno = ddlPersons.SelectedValue;
            // A new search restarts at the first page.
            CurrentPageIndex = 0;
            SetSearchParameter();
            grdSectionsAdmins.DataBind();
            LoadAdminsGrid();
        }

        protected void ddlPersons_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            int ind = ddlPersons.SelectedIndex;
        }
    }
}
