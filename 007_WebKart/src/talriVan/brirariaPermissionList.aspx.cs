/*
 * Edits feature permissions stored as strings of '0'/'1' characters, where the character at
 * position i says whether the checkbox whose Value is i is granted. A "pid" of "." edits the
 * organization-wide default, or a section's chosen personnel; any other pid is an encoded
 * personnel number whose own string is edited. Page_Load binds and ticks the checkboxes on the
 * first request only. The section dropdown drives the personnel grid through Rebind and
 * NeedDataSource. The save button checks the ticks, builds a 100-character string and writes it to
 * the chosen target.
 */
namespace WebKart.talriVan
{
    #region

    using System;
    using System.Data;
    using System.Linq;
    using System.Web.UI.WebControls;

    using Briraria.WebKart.Domain;

    using Telerik.Web.UI;

    #endregion

    public partial class brirariaPermissionList : BasePage
    {
        #region Protected Methods

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Rebinding on a postback would replace the checkbox items and lose the user's ticks
            // before the save handler reads them.
            if (this.IsPostBack)
            {
                return;
            }

            this.chkPermission.DataSource = Permission.PersonelPermissionList();
            this.chkPermission.DataBind();

            if (Request.QueryString["pid"] == ".")
            {
                lblMsg.Text = "لطفا امکاناتی که بین تمام اعضای سازمان مشترک می باشد را انتخاب کنید";
                LoadDefaultPermission();
                chkResetAll.Visible = true;
                pnlSections.Visible = true;
                LoadSectionList();
            }
            else
            {
                pnlSections.Visible = false;
                chkResetAll.Visible = false;
                string perno = Request.QueryString["pid"].DecodeContent();
                this.lblMsg.Text = " تغییر دسترسی " + Personels.BrirariaPersonelDetail(perno).PersonName;
                // An empty name is taken as an unknown person and the user goes back to
                // adminDefault.aspx; Response.Redirect(string) ends the response here.
                if (string.IsNullOrEmpty(Personels.BrirariaPersonelDetail(perno).PersonName))
                {
                    Response.Redirect("adminDefault.aspx");
                }
                else
                {
                    // A person with no string of their own starts from the default ticks, so a
                    // save stores the default plus any changes as their personal string.
                    if (string.IsNullOrEmpty(Personels.BrirariaPersonelDetail(perno).Permission))
                    {
                        LoadDefaultPermission();
                    }
                    else
                    {
                        this.LoadPersonPermission(perno);
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the section dropdown. The save and selection handlers treat the value "0" as the
        /// default-permission choice. Admins get an "all sections" entry valued "0" followed by
        /// every section. Others get the rows from AdminDedicatedSection called with 13, and
        /// reading Rows[0] needs at least one row. A first CODE of "-1" lists every section.
        /// </summary>
        private void LoadSectionList()
        {
            if (isWebKartAdmin())
            {
                var dsSections = Sections.AllSection();
                var all = new ListItem { Text = "تمام قسمت ها", Value = "0" };
                this.ddlSections.Items.Add(all);
                foreach (DataRow rw in dsSections.Tables[0].Rows)
                {
                    this.ddlSections.Items.Add(new ListItem(rw["NAME"].ToString(), rw["CODE"].ToString()));
                }
            }
            else
            {
                DataSet dsad = Sections.AdminDedicatedSection(PersonnelNo, 13);
                if (dsad.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                {
                    var dsSections = Sections.AllSection();
                    // This entry's value is "-1", not "0", so the save and selection handlers
                    // treat it as a section: they show the grid rather than editing the default.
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

        /// <summary>
        /// Ticks each checkbox whose Value equals a position holding '1' in the site default; e.g.
        /// "0110" ticks Values 1 and 2. Positions with no matching checkbox are skipped. Existing
        /// ticks are never cleared, and each Value must parse as an int.
        /// </summary>
        private void LoadDefaultPermission()
        {
            string permission = WebSetting.ReadWebKartSetting().DefaultPermission;
            for (int item = 0; item < permission.Length; item++)
            {
                if (permission[item] == '1')
                {
                    for (int cItem = 0; cItem < this.chkPermission.Items.Count; cItem++)
                    {
                        if (int.Parse(this.chkPermission.Items[cItem].Value) == item)
                        {
                            this.chkPermission.Items[cItem].Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same matching as LoadDefaultPermission, but on the person's own string, laid
        /// out the way the save handler writes it.
        /// </summary>
        private void LoadPersonPermission(string perno)
        {
            string persPermission = Personels.BrirariaPersonelDetail(perno).Permission;
            for (int item = 0; item < persPermission.Length; item++)
            {
                if (persPermission[item] == '1')
                {
                    for (int cItem = 0; cItem < this.chkPermission.Items.Count; cItem++)
                    {
                        if (int.Parse(this.chkPermission.Items[cItem].Value) == item)
                        {
                            this.chkPermission.Items[cItem].Selected = true;
                        }
                    }
                }
            }
        }

        protected void btnSetpermission_Click(object sender, EventArgs e)
        {
            // These checks enforce rules among Values 8, 9 and 20: 8 and 9 exclude each other, 9
            // excludes 20, and 8 requires 20. FindByValue returns null for a missing Value, so all
            // three items must exist.
            if (this.chkPermission.Items.FindByValue("8").Selected && this.chkPermission.Items.FindByValue("9").Selected)
            {
                lblChangeMsg.Text = "مشاهده کارکرد ماهانه و دوره ای به طور همزمان قابل انتخاب نمی باشند.";
            }
            else if (this.chkPermission.Items.FindByValue("9").Selected
                     && this.chkPermission.Items.FindByValue("20").Selected)
            {
                lblChangeMsg.Text = "مشاهده کارکرد دوره ای برای وضعیت کارکرد ماهانه قابل انتخاب نمی باشند.";
            }
            else if (this.chkPermission.Items.FindByValue("8").Selected
                     && !this.chkPermission.Items.FindByValue("20").Selected)
            {
                lblChangeMsg.Text = "مشاهده کارکرد ماهانه برای وضعیت کارکرد دوره ای قابل انتخاب نمی باشند.";
            }
            else
            {
                // A save for a section rather than the default needs at least one ticked personnel
                // row; otherwise nothing is written.
                if (ddlSections.SelectedValue != "0" && Request.QueryString["pid"] == ".")
                {
                    if (this.grdPersonel.SelectedItems.Count == 0)
                    {
                        this.lblChangeMsg.Text = "حداقل یکی از پرسنل بخش باید انتخاب شوند";
                        return;
                    }
                }

                // Every position starts as "0", so the string is always 100 characters long, and a
                // Value outside 0–99 makes the index assignment throw. Example: ticks on Values 0
                // and 3 give "1001" followed by 96 zeros.
                var perm = new string[100];
                for (int item = 0; item < 100; item++)
                {
                    perm[item] = "0";
                }

                for (int item = 0; item < this.chkPermission.Items.Count; item++)
                {
                    if (this.chkPermission.Items[item].Selected)
                    {
                        perm[int.Parse(this.chkPermission.Items[item].Value)] = "1";
                    }
                }

                var newPermission = new System.Text.StringBuilder();
                for (int item = 0; item < 100; item++)
                {
                    newPermission.Append(perm[item]);
                }

                string perno = Request.QueryString["pid"];
                if (perno == ".")
                {
                    // Section "0" replaces the site default and, if chkResetAll is ticked, calls
                    // ResetPersonsDedicatedPermission. Any other section writes the string only to
                    // the ticked grid rows. Their PerNo keys are turned back into Latin digits and
                    // joined as quoted, comma-separated text, e.g. "'12','34'"; a comma is added
                    // only once the accumulated text is non-empty.
                    if (this.ddlSections.SelectedItem.Value == "0")
                    {
                        WebSetting.UpdateDefaultPermission(newPermission.ToString());
                        if (this.chkResetAll.Checked)
                        {
                            WebSetting.ResetPersonsDedicatedPermission();
                        }
                    }
                    else

                        Personels.UpdateSectionsPersonPermission(
                           newPermission.ToString(), 
                           this.grdPersonel.SelectedItems.OfType<GridDataItem>().ToList().Select(
                              x => ((System.Collections.Hashtable)this.grdPersonel.MasterTableView.DataKeyValues[x.ItemIndex])["PerNo"].ToString().ConevertFarsiNumberToLatin())
                              .ToList().Aggregate(
                                 string.Empty, 
                                 (current, itmX) => current + string.Format("{0}'{1}'", !string.IsNullOrEmpty(current) ? "," : string.Empty, itmX)));
                }
                else
                {
                    Personels.UpdatePermission(perno.DecodeContent(), newPermission.ToString());
                    lblChangeMsg.Text = Properties.talriVanResource.functionDone;
                }

                // Runs after both branches, so the done message also shows for default and section
                // saves.
                lblChangeMsg.Text = Properties.talriVanResource.functionDone;
            }
        }

        /// <summary>
        /// Choosing "0" returns to default editing: the reset box is shown and pre-ticked, the grid
        /// is hidden and the default ticks are reloaded. Any other section shows the grid, rebinds
        /// it and clears every tick, so the section's permissions start blank.
        /// </summary>
        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ddlSections.SelectedItem.Value == "0")
            {
                this.chkResetAll.Visible = true;
                this.chkResetAll.Checked = true;
                this.grdPersonel.Visible = false;
                LoadDefaultPermission();
            }
            else
            {
                this.chkResetAll.Visible = false;
                this.grdPersonel.Visible = true;
                this.grdPersonel.Rebind();
                foreach (ListItem item in this.chkPermission.Items)
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// Projects each row into PERNO in Farsi digits, the name and havePermission. The grid
        /// calls this whenever it needs data, including after Rebind.
        /// </summary>
        protected void grdPersonel_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            this.grdPersonel.DataSource = Personels.getSectionPermissions(this.ddlSections.SelectedValue, PersonnelNo)
               .Tables[0].Rows.OfType<DataRow>().ToList().Select(
                  x => new
                          {
                             PERNO = x["PERNO"].ToString().ConevertLatinNumberToFarsi(), 
                             person_name = x["PersonName"].ToString(), 
                             havePermission = x["havePermission"].ToString()
                          }).ToList();
        }

        #endregion
    }
}
