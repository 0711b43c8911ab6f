/*
 * Lists rows from IoInfo.MergeIoInDate for one date and one section. On the first request the date
 * box gets a default from TodayDate(), and the section list is filled according to the user's
 * admin standing. Submitting, changing the section and sorting all go through loadGrdMergeIO. That
 * method queries and binds, shades runs of rows with the same PERNO alternately, and then decides
 * whether GetPrintUrl is called. The Persian calendar popup writes the picked day into the date
 * box as year/month/day text.
 */
namespace WebKart.talriVan
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Web.UI.WebControls;
    using Briraria.WebKart.Domain;
    using Telerik.Web.UI;
    using WebKart.talriVan.Controls;

    public class mergeIOInDate : BasePage
    {
        protected System.Web.UI.WebControls.Image Image1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected Panel pnlBeginDate;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected DropDownList ddlSections;
        protected Button btnSubmit;
        protected RadGrid grdIOInfo;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;
        protected HyperLink hlPrint;

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, because Items.Add appends and a refill on every
            // postback would duplicate the sections.
            if (!(this.IsPostBack))
            {
                this.txtbeginDate.Text = BrirariaUtility.TodayDate()[3].ToString();

                this.loadSectionList();
            }
        }

        /// <summary>
        /// Admins always get a leading entry plus every section. Other users get either the same
        /// full list or only their dedicated sections, depending on the dedicated-section lookup.
        /// </summary>
        private void loadSectionList()
        {
            if (BasePage.isWebKartAdmin())
            {
                DataSet dsSections = Sections.AllSection();

                ListItem NewItem = new ListItem();
                NewItem.Text = "تمام قسمت ها";
                // Admins get "0" as the leading entry's value, while the non-admin full-list
                // branch below uses "-1", so the query receives a different code for the same
                // label.
                NewItem.Value = "0";
                this.ddlSections.Items.Add(NewItem);

                foreach (DataRow dr in dsSections.Tables[0].Rows)
                    this.ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
            }
            else
            {
                // A CODE of "-1" in the first returned row is taken as access to every section;
                // Rows[0] requires the lookup to return at least one row.
                DataSet dsSec = Sections.AdminDedicatedSection(BasePage.PersonnelNo, (int)SubSections.AllCommissionsWorkFlow);
                if (dsSec.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    DataSet dsSections = Sections.AllSection();
                    ListItem NewItem = new ListItem();
                    NewItem.Text = "تمام قسمت ها";
                    NewItem.Value = "-1";
                    this.ddlSections.Items.Add(NewItem);
                    foreach (DataRow dr in dsSections.Tables[0].Rows)
                        this.ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
                else
                {
                    // Here only the returned sections are listed, with no leading entry, so the
                    // first dedicated section starts out selected.
                    foreach (DataRow dr in dsSec.Tables[0].Rows)
                    {
                        this.ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                    }
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            this.loadGrdMergeIO();
        }

        private void loadGrdMergeIO()
        {
            // The date text and the selected section value go to the query as they are, together
            // with the logged-in user's number.
            this.grdIOInfo.DataSource = IoInfo.MergeIoInDate(this.txtbeginDate.Text,
                                    this.ddlSections.SelectedItem.Value, BasePage.PersonnelNo);
            this.grdIOInfo.DataBind();

            // Same alternating shading as the other merge pages, but grouped on PERNO. For
            // example, PERNO 5, 5, 7, 9 gives theme, theme, transparent, theme; the theme colour
            // needs Session["pTheme"] to be set.
            if (this.grdIOInfo.Items.Count > 0)
            {
                int rowIndex = 0;
                Color gridBackColor = BrirariaUtility.ChosseColor(Session["pTheme"].ToString().Trim());
                Color defaultBackColor = gridBackColor;
                string tmpNo = ((GridEditableItem)(this.grdIOInfo.Items[0]))["PERNO"].Text.Trim();

                while (rowIndex < this.grdIOInfo.Items.Count)
                {
                    if ((((GridEditableItem)(this.grdIOInfo.Items[rowIndex]))["PERNO"].Text.Trim()).Equals(tmpNo))
                    {
                        this.grdIOInfo.Items[rowIndex].BackColor = defaultBackColor;
                        ++rowIndex;
                    }
                    else
                    {
                        tmpNo = ((GridEditableItem)(this.grdIOInfo.Items[rowIndex]))["PERNO"].Text.Trim();
                        // Reached only with rowIndex ≥ 1, since row 0 matches the first tmpNo;
                        // alpha-0 white leaves the row transparent.
                        defaultBackColor = ((this.grdIOInfo.Items[rowIndex - 1]).BackColor == gridBackColor) ?
                                Color.FromArgb(0, 255, 255, 255) : gridBackColor;
                    }
                }
            }

            // Admins always reach GetPrintUrl; other users reach it only through the permission
            // flag below.
            if (!BasePage.isWebKartAdmin())
            {
                DataSet secNoList = Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).AdminPermission;

                foreach (DataRow dr in secNoList.Tables[0].Rows)
                {
                    // Because of the break, only the first permission row is checked. Its second
                    // column must be long enough to hold a character at position
                    // SubSections.PayrollIo, and a "1" there allows printing.
                    if (dr[1].ToString().Substring((int)SubSections.PayrollIo,1) == "1")
                        this.GetPrintUrl();

                    break;
                }
            }
            else
                this.GetPrintUrl();
        }

        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGrdMergeIO();
        }

        /// <summary>
        /// Handles the SelectionChanged event of the beginDateCalander control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Converts the picked Gregorian DateTime to Persian year, month and day; month and day
            // pass through To2Digit before the parts are joined with "/".
            PersianCalendar pc = new PersianCalendar();
            DateTime selectedDT = this.beginDateCalander.SelectedDate;

            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(selectedDT).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(selectedDT).ToString());

            string result = pc.GetYear(selectedDT).ToString() + "/" + month + "/" + day;

            // Commit writes the text into the popup's target control and closes the popup.
            this.PopupControlExtender1.Commit(result);
        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any section change re-queries at once, using the date currently in the box.
            this.loadGrdMergeIO();
        }

        protected void GetPrintUrl()
        {
        }
    }
}
