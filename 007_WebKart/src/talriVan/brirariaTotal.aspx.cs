/*
 * Shows a total attendance report for a chosen section, colouring each row by its PresenceType.
 * Fifteen legend panels get the same palette, so the legend matches the rows. The first load fills
 * the section dropdown and the legend. The grid gets its data through NeedDataSource, which a
 * section change triggers by Rebind. Clicking a column header turns the sort into a grouping by
 * status or by section.
 */
namespace WebKart.talriVan
{
    #region

    using System;
    using System.Data;
    using System.Drawing;
    using System.Web.UI.WebControls;

    using Briraria.WebKart.Domain;

    using Telerik.Web.UI;

    #endregion

    public partial class brirariaTotal : BasePage
    {
        #region Fields
        /// <summary>
        /// Indexed directly by legend panel number and by PresenceType, so it holds fifteen colors,
        /// one per panel, and every PresenceType must fall in 0–14.
        /// </summary>
        private readonly Color[] _rowColors = { 
                                                 Color.PaleVioletRed, Color.Orange, Color.OrangeRed, Color.DarkOrange, Color.LightBlue, 
                                                 Color.SlateBlue, Color.DodgerBlue, Color.ForestGreen, Color.LightSeaGreen, Color.GreenYellow, 
                                                 Color.LightSeaGreen, Color.DarkOliveGreen, Color.DarkSeaGreen, Color.DarkMagenta, Color.White
                                              };
        #endregion
        #region Protected Methods

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Date and time are set before the postback check, so they refresh on every request.
            this.lblTodayDate.Text = BrirariaUtility.TodayDate()[3].ToString();
            this.lblTodayTime.Text = BrirariaUtility.TimeNow()[2].ToString();

            if (this.IsPostBack)
            {
                return;
            }

            this.LoadSectionList();

            // Index 0–14 pairs color i with a pnlType panel inside pnlTypes; a panel that
            // FindControl cannot find makes the BackColor assignment throw.
            for (var index = 0; index < 15; index++)
            {
                var panelId = "pnlType" + index.ToString().To2Digit();
                ((Panel)pnlTypes.FindControl(panelId)).BackColor = _rowColors[index];
            }
        }

        #endregion

        #region Methods

        private void LoadSectionList()
        {
            if (isWebKartAdmin())
            {
                var dsSections = Sections.AllSection();
                var all = new ListItem { Text = "تمام قسمت ها", Value = "-1" };
                this.ddlSections.Items.Add(all);
                foreach (DataRow rw in dsSections.Tables[0].Rows)
                {
                    this.ddlSections.Items.Add(new ListItem(rw["NAME"].ToString(), rw["CODE"].ToString()));
                }
            }
            else
            {
                // Non-admins get the sections from AdminDedicatedSection called with 61. No rows
                // sends them to default.aspx, a first CODE of "-1" lists every section, and
                // otherwise only the returned sections are listed.
                var dsad = Sections.AdminDedicatedSection(PersonnelNo, 61);
                if (dsad.Tables[0].Rows.Count == 0)
                {
                    Response.Redirect("default.aspx");
                }
                else if (dsad.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    var dsSections = Sections.AllSection();
                    var all = new ListItem { Text = "تمام قسمت ها", Value = "-1" };
                    this.ddlSections.Items.Add(all);
                    foreach (DataRow rw in dsSections.Tables[0].Rows)
                    {
                        this.ddlSections.Items.Add(new ListItem(rw["NAME"].ToString(), rw["CODE"].ToString()));
                    }
                }
                else
                {
                    foreach (DataRow rw in dsad.Tables[0].Rows)
                    {
                        this.ddlSections.Items.Add(new ListItem(rw["NAME"].ToString(), rw["CODE"].ToString()));
                    }
                }
            }
        }

        protected void grdAbsencePersonels_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The selected value is passed unchanged, including "-1" for the all entry.
            grdAbsencePersonels.DataSource = Personels.totalReport(this.ddlSections.SelectedItem.Value, PersonnelNo);
        }

        #endregion

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.grdAbsencePersonels.Rebind();
        }

        protected void grdAbsencePersonels_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only data rows are coloured; header, footer and group rows return here.
            if (e.Item.ItemType != GridItemType.SelectedItem && e.Item.ItemType != GridItemType.Item && e.Item.ItemType != GridItemType.AlternatingItem)
            {
                return;
            }

            var row = e.Item.DataItem as System.Data.DataRowView;
            // DataItem must be a DataRowView whose PresenceType holds a boxed Int32, since the
            // unboxing cast accepts no other type; e.g. PresenceType 4 colours the row LightBlue.
            e.Item.BackColor = this._rowColors[(Int32) row["PresenceType"]];
        }

        protected void grdAbsencePersonels_SortCommand(object source, GridSortCommandEventArgs e)
        {
            var gge = new GridGroupByExpression();
            var fld1 = new GridGroupByField();
            var fld2 = new GridGroupByField();

            // Existing groupings are cleared first, so at most one grouping is active, and a sort
            // on any other column leaves no grouping at all.
            this.grdAbsencePersonels.MasterTableView.GroupByExpressions.Clear();

            switch (((LinkButton)e.CommandSource).CommandArgument)
            {
                // fld1 is the displayed header field with its label; fld2 is the field grouped on
                // and receives the sort direction. "Section" and "sectionName" both group on
                // sectionName.
                case "PresenceText":
                    {
                        fld1.FieldName = "PresenceText";
                        fld1.FieldAlias = "وضعیت";
                        fld2.FieldName = "PresenceText";
                        gge.SelectFields.Add(fld1);
                        gge.GroupByFields.Add(fld2);
                        break;
                    }

                case "Section":
                case "sectionName":
                    {
                        fld1.FieldName = "sectionName";
                        fld1.FieldAlias = "واحد";
                        fld2.FieldName = "sectionName";
                        gge.SelectFields.Add(fld1);
                        gge.GroupByFields.Add(fld2);
                        break;
                    }

                default:
                    {
                        return;
                    }
            }

            // The direction of the header click is passed as text, so it orders the groups.
            fld2.SetSortOrder(e.NewSortOrder.ToString());
            this.grdAbsencePersonels.MasterTableView.GroupByExpressions.Add(gge);
        }
    }
}
