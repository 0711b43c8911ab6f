/*
 * Lets a user pick a person from a permission-filtered combo box or type a personnel number,
 * choose a Persian date range, and see that person's merged in/out records in grdIOInfo. Page_Load
 * fills ddlPersons once, after a permission check that may sign the user out. btnSubmit_Click and
 * grid sorting both rebuild the grid through loadGridView. loadGridView validates the dates,
 * resolves the person, checks non-admins against ddlPersons, stores the resolved number in
 * Session["rp"] and shades rows by date. btnPrint_Click builds the report URL from Session["rp"],
 * which only loadGridView writes.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;
using System.Data.OleDb;
using System.Drawing;

namespace WebKart.talriVan
{
    public partial class PersonelMergeIO : BasePage
    {
        /// <summary>
        /// Resolved personnel number of the person being reported. It is set by loadGridView and
        /// lives only for the current request.
        /// </summary>
        string perno = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {

                LoadPersonList();
            }
        }
        #region Custom Methods
        /// <summary>
        /// For non-admins, access is gated on the permission rows first. SignOut is called when
        /// there are no rows, or when character 53 of column 1 is '0' in every row. The combo box
        /// is then bound to the persons this user may see.
        /// </summary>
        private void LoadPersonList()
        {
            if (!isWebKartAdmin())
            {
                var emp = Personels.BrirariaPersonelDetail(PersonnelNo);
                var da = emp.AdminPermission;

                if (da.Tables[0].Rows.Count == 0)
                    SignOut();

                char flg = '\0';


                for (int i = 0; i < da.Tables[0].Rows.Count; i++)
                {
                    var rec = da.Tables[0].Rows[i][1].ToString();
                    // ORs the flag characters together. '0' (0x30) | '0' stays '0', but any '1'
                    // (0x31) makes the result 0x31, so a single granting row is enough to keep
                    // access.
                    flg |= rec[53];


                }

                // Only an all-'0' result signs out. Characters other than '0' and '1' produce
                // other codes and pass this test.
                if (flg == '0')
                {
                    SignOut();
                }
            }

            ddlPersons.DataSource = Personels.AccessPersonList(PersonnelNo, 54);
            ddlPersons.DataBind();



        }


        #endregion




        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            loadGridView();

        }
        /// <summary>
        /// Reads the form and validates it. It either shows a resource error with an empty grid, or
        /// binds grdIOInfo to IoInfo.PersonMergeIo for the resolved person and date range.
        /// </summary>
        private void loadGridView()
        {

            // Cleared up front so a failed search does not leave the previous person's heading on
            // screen.
            lblSelectedPersonName.Text = string.Empty;

            if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
            {
                // A result of 1 runs the report, and 2 and 3 show their resource messages with an
                // empty grid. Any other value leaves the page unchanged.
                int c = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                //date comparisons
                if (c == 2)
                {
                    lblError.Text = Properties.talriVanResource.CompareDates;
                    grdIOInfo.DataSource = null;
                    grdIOInfo.DataBind();
                }
                else if (c == 1)
                {

                    lblError.Text = "";
                    string searchkeyword = string.Empty;
                    try
                    {

                        // At least one of the typed number or the combo selection must be present.
                        // The typed number wins when both are given.
                        if (String.IsNullOrEmpty(txtPerno.Text) && String.IsNullOrEmpty(ddlPersons.SelectedItem.Text))
                        {

                            lblError.Text = Properties.talriVanResource.fillDropListOrPerno;
                            grdIOInfo.DataSource = null;
                            grdIOInfo.DataBind();
                            return;

                        }

                        if (String.IsNullOrEmpty(txtPerno.Text))
                            searchkeyword = ddlPersons.SelectedItem.Value;
                        else
                            searchkeyword = txtPerno.Text;

                        // The keyword can be a name or a number. An empty result means no match,
                        // which is tested below.
                        perno = Personels.BrirariaFindPersonByNameORperno(searchkeyword);

                        lblSelectedPersonName.Text = "گزارش کامل تردد های  " + Personels.BrirariaPersonelDetail(perno).PersonName;


                        if (String.IsNullOrEmpty(perno))
                        {

                            lblError.Text = Properties.talriVanResource.notExistingPerson;
                            grdIOInfo.DataSource = null;
                            grdIOInfo.DataBind();
                            return;

                        }







                    }

                    catch
                    {

                        // Any exception in the lookup only sets this message. Execution then
                        // continues to the access check and query below with whatever perno holds.
                        lblError.Text = Properties.talriVanResource.notValidFunction;


                    }

                    if (!isWebKartAdmin())
                    {
                        // Left-pads the keyword with spaces up to the length returned by
                        // PernoLenghtInWinkart. The loop runs from length-1-keywordLength down to
                        // 0, so length 8 and "1234" adds 4 spaces, giving "    1234".
                        for (int i = Int32.Parse(DataBase.PernoLenghtInWinkart()) - 1 - searchkeyword.Length; i >= 0; i--)
                            searchkeyword = " " + searchkeyword;


                        // A non-admin may only report on persons present in ddlPersons, which
                        // LoadPersonList filled from their access list.
                        var accessItem = ddlPersons.FindItemByValue(searchkeyword);
                        if (accessItem == null || String.IsNullOrEmpty(accessItem.ToString()))
                        {

                            lblError.Text = Properties.talriVanResource.canNotAccessThisPerson;
                            lblSelectedPersonName.Text = string.Empty;
                            grdIOInfo.DataSource = null;
                            grdIOInfo.DataBind();

                            return;


                        }


                    }

                    // Stored for btnPrint_Click, which builds the report URL from it on a later
                    // request.
                    Session.Add("rp", perno);

                    DataSet ds = IoInfo.PersonMergeIo(perno, txtbeginDate.Text, txtEndDate.Text);

                    grdIOInfo.DataSource = ds;
                    grdIOInfo.DataBind();


                    if (grdIOInfo.Items.Count > 0)
                    {
                        //for alter row colors
                        int i = 0;
                        // Theme colour taken from Session["pTheme"]. Row groups alternate between
                        // this colour and fully transparent white.
                        Color c1 = BrirariaUtility.ChosseColor(Session["pTheme"].ToString().Trim());

                        Color rowColor = c1;


                        string previousDate = grdIOInfo.Items[0]["BEGINDATE"].Text.Trim();



                        // i advances only on rows that match the current date. On a date change,
                        // rowColor flips and the same row is revisited, now matching. Dates A, A,
                        // B therefore colour rows 0 and 1 with c1 and row 2 transparent.
                        while (i < grdIOInfo.Items.Count)
                        {

                            if (grdIOInfo.Items[i]["BEGINDATE"].Text.Trim().Equals(previousDate))
                            {

                                grdIOInfo.Items[i].BackColor = rowColor;
                                i++;

                            }
                            else
                            {
                                previousDate = grdIOInfo.Items[i]["BEGINDATE"].Text.Trim();
                                // Flips against the colour actually given to the previous row, not
                                // against a counter.
                                rowColor = (grdIOInfo.Items[i - 1].BackColor == c1) ? Color.FromArgb(0, 255, 255, 255) : c1;

                            }


                        }

                    }

                }
                else if (c == 3)
                {
                    lblError.Text = Properties.talriVanResource.dateDifferenceMoreThanOneYear;
                    grdIOInfo.DataSource = null;
                    grdIOInfo.DataBind();
                }
                else
                {

                }
            }
            else
            {
                lblError.Text = Properties.talriVanResource.wrongDate;
                grdIOInfo.DataSource = null;

            }
        }


        /// <summary>
        /// Converts the picked Gregorian date to Persian calendar parts and commits year/month/day
        /// through PopupControlExtender1. To2Digit pads month 3 and day 7 to "03" and "07".
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            PersianCalendar pc = new PersianCalendar();

            DateTime selectedDate = beginDateCalander.SelectedDate;




            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(selectedDate).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(selectedDate).ToString());
            string year = (pc.GetYear(selectedDate)).ToString();


            string resultText = year + "/" + month + "/" + day;
            this.PopupControlExtender1.Commit(resultText);


        }

        /// <summary>
        /// Same conversion for the end date, committed through PopupControlExtender2.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime selectedDate = endDateCalander.SelectedDate;




            string day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(selectedDate).ToString());
            string month = BrirariaUtility.To2Digit(pc.GetMonth(selectedDate).ToString());
            string year = (pc.GetYear(selectedDate)).ToString();


            string resultText = year + "/" + month + "/" + day;
            this.PopupControlExtender2.Commit(resultText);




        }

        /// <summary>
        /// Sorting re-runs the whole search from the current form values, including validation and
        /// the access check.
        /// </summary>
        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGridView();
        }

        protected void btnPrint_Click(object sender, ImageClickEventArgs e)
        {
            // pid carries the searched person from Session["rp"] and rp carries Session["perno"].
            // The begin and end dates are appended as typed.
            Response.Redirect("reports/reportViewer.aspx?pid="
                   + Session["rp"].ToString() + "&BD=" + txtbeginDate.Text
                                 + "&ED=" + txtEndDate.Text + "&rp=" + Session["perno"].ToString());
        }

    }
}
