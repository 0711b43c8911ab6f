/*
 * Shows the personnel currently present, filtered by a section dropdown whose choices depend on
 * the user's rights. The first load fills the dropdown, binds the grid and sets today's date and
 * time. Section changes and sort clicks rebind through LoadGrdPresent. Each bind also decides
 * whether to show the print link, whose URL carries the selected section code, and the print
 * button redirects to a report with the same code.
 */
namespace WebKart.talriVan
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Briraria.WebKart.Domain;

    using Telerik.Web.UI;

    #endregion

    public partial class brirariaPresent : BasePage
    {
        #region Protected Methods

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                return;
            }

            this.LoadSectionList();
            this.LoadGrdPresent();

            lblTodayDate.Text = BrirariaUtility.TodayDate()[3].ToString();
            lblTodayTime.Text = BrirariaUtility.TimeNow()[2].ToString();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Admins, and users for whom IsFreeOfGroup is true, see every section under an "all" entry
        /// valued "-1". Others see the rows of DedicatedSectionForPersentPessonel, or every section
        /// when its first CODE is "-1". A null or empty result leaves the dropdown empty.
        /// </summary>
        private void LoadSectionList()
        {
            if (isWebKartAdmin() || Sections.IsFreeOfGroup(PersonnelNo))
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
                DataSet dsad = Sections.DedicatedSectionForPersentPessonel(PersonnelNo);
                if (dsad != null && dsad.Tables.Count > 0 && dsad.Tables[0].Rows.Count > 0)
                {
                    if (dsad.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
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
        }

        private void LoadGrdPresent()
        {
            string scode = string.Empty;
            // Section values "0" and "-1", an empty value and an empty dropdown all become an
            // empty code before the query; e.g. "12" is passed as "12" and "-1" as "".
            if (this.ddlSections != null && this.ddlSections.Items.Count > 0)
            {
                scode = this.ddlSections.SelectedItem.Value;
                if (scode == "0" || scode == string.Empty || scode == "-1")
                {
                    scode = string.Empty;
                }
            }

            grdPresentPersonels.DataSource = Personels.PresentPersonel(scode, PersonnelNo);
            grdPresentPersonels.DataBind();

            // For restricted users, the character at index 50 of column 1 in the first
            // AdminPermission row decides the print link: '1' shows it. The break stops after that
            // first row, and Substring needs the text to be at least 51 characters long.
            if (!isWebKartAdmin() && !Sections.IsFreeOfGroup(PersonnelNo))
            {
                DataSet ds = Personels.BrirariaPersonelDetail(PersonnelNo).AdminPermission;
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    if (rw[1].ToString().Substring(50, 1) == "1")
                    {
                        GetPrintUrl();
                    }

                    break;
                }
            }
            else
            {
                GetPrintUrl();
            }
        }

        protected void grdPresentPersonels_SortCommand(object source, GridSortCommandEventArgs e)
        {
            this.LoadGrdPresent();
        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadGrdPresent();
        }

        /// <summary>
        /// Normalises the section code the same way as LoadGrdPresent, and reads pid from
        /// Session["perno"], which must be set or ToString throws.
        /// </summary>
        protected void btnPrint_Click(object sender, ImageClickEventArgs e)
        {
            string scode = string.Empty;
            if (this.ddlSections != null && this.ddlSections.Items.Count > 0)
            {
                scode = this.ddlSections.SelectedItem.Value;
                if (scode == "0" || scode == string.Empty || scode == "-1")
                {
                    scode = string.Empty;
                }
            }

            Response.Redirect(string.Format("reports/presentPersonel.aspx?pid={0}&SC={1}", Session["perno"].ToString(), scode));
        }

        /// <summary>
        /// Shows hlPrint and points it at the report for the selected section, e.g.
        /// "reports/rpPeresentPersonel.aspx?SC=12", or an empty SC for the all entry. With an empty
        /// dropdown the link is left unchanged.
        /// </summary>
        protected void GetPrintUrl()
        {
            if (this.ddlSections != null && this.ddlSections.Items.Count > 0)
            {
                string scode = string.Empty;
                hlPrint.Visible = true;
                scode = this.ddlSections.SelectedItem.Value;
                if (scode == "0" || scode == string.Empty || scode == "-1")
                {
                    scode = string.Empty;
                }

                hlPrint.NavigateUrl = string.Format("reports/rpPeresentPersonel.aspx?SC={0}", scode);
            }
        }

        #endregion
    }
}
