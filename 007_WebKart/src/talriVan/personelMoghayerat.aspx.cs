/*
 * Shows the selected person's records from IoInfo.PersonMoghayerat for a Persian date range in
 * grdIOInfo. The person is picked from a permission-filtered combo box or typed as a personnel
 * number. Page_Load runs a permission check and fills ddlPersons on the first request, and the
 * submit button and grid sorting both rebuild the grid through LoadGridView. Non-admin users are
 * limited to persons present in ddlPersons. The two calendar handlers pass picked dates to the
 * popup extenders as Persian year/month/day text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Briraria.WebKart.Domain;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;
using System.Data.OleDb;

namespace WebKart.talriVan
{
    public partial class personelMoghayerat : BasePage
    {
        /// <summary>
        /// Resolved personnel number for the current request, written by LoadGridView.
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
        /// Non-admins are signed out when they have no permission rows or when no row grants the
        /// flag at index 49. The combo box is then bound to the persons this user may see.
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
                    // Combines character 49 of column 1 across all permission rows with bitwise
                    // OR. Since '0' | '1' yields '1', one granting row keeps access.
                    flg |= rec[49];


                }

                // Sign-out happens only when every row holds '0' at that position.
                if (flg == '0')
                {
                    SignOut();
                }
            }

            ddlPersons.DataSource = Personels.AccessPersonList(PersonnelNo, 50);
            ddlPersons.DataBind();



        }


        #endregion




        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            LoadGridView();

        }
        /// <summary>
        /// Validates the dates and the chosen person, then binds grdIOInfo or clears it and shows a
        /// resource message.
        /// </summary>
        private void LoadGridView()
        {
            if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
            {
                // A result of 1 proceeds, and 2 and 3 clear the grid with their resource messages.
                // Other results change nothing.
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

                        // The typed number takes priority over the combo selection when both are
                        // set.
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

                        perno = Personels.BrirariaFindPersonByNameORperno(searchkeyword);

                        lblSelectedPersonName.Text = Personels.BrirariaPersonelDetail(perno).PersonName;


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

                        // Exceptions in the lookup only set this message. The method then
                        // continues to the access check and query.
                        lblError.Text = Properties.talriVanResource.notValidFunction;


                    }

                    if (!isWebKartAdmin())
                    {
                        // Pads with leading spaces up to the configured personnel-number length,
                        // so length 8 turns "1234" into "    1234". Keys already that long or
                        // longer are left as they are.
                        for (int i = Int32.Parse(DataBase.PernoLenghtInWinkart()) - 1 - searchkeyword.Length; i >= 0; i--)
                            searchkeyword = " " + searchkeyword;


                        // Rejects persons missing from ddlPersons, so a typed number cannot reach
                        // someone outside the user's access list.
                        var accessItem = ddlPersons.FindItemByValue(searchkeyword);
                        if (accessItem == null || String.IsNullOrEmpty(accessItem.ToString()))
                        {

                            lblError.Text = Properties.talriVanResource.canNotAccessThisPerson;
                            grdIOInfo.DataSource = null;
                            grdIOInfo.DataBind();

                            return;


                        }


                    }

                    // The dates are passed as typed, after CheckInputDate and CompareDates
                    // accepted them above.
                    DataSet ds = IoInfo.PersonMoghayerat(perno, txtbeginDate.Text, txtEndDate.Text);

                    grdIOInfo.DataSource = ds;
                    grdIOInfo.DataBind();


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
        /// Turns the selected Gregorian date into a Persian year, two-digit month and two-digit day
        /// joined by "/", and commits the text through PopupControlExtender1.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            string resultText;
            PersianCalendar pc = new PersianCalendar();
            string day;
            string month;
            string year;
            DateTime selectedDate;

            selectedDate = new DateTime();
            selectedDate = beginDateCalander.SelectedDate;




            day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(selectedDate).ToString());
            month = BrirariaUtility.To2Digit(pc.GetMonth(selectedDate).ToString());
            year = (pc.GetYear(selectedDate)).ToString();


            resultText = year + "/" + month + "/" + day;
            this.PopupControlExtender1.Commit(resultText);


        }

        /// <summary>
        /// Mirror of the begin-date handler for the end date, committing through
        /// PopupControlExtender2.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {

            string resultText;
            PersianCalendar pc = new PersianCalendar();
            string day;
            string month;
            string year;
            DateTime selectedDate;

            selectedDate = new DateTime();
            selectedDate = endDateCalander.SelectedDate;




            day = BrirariaUtility.To2Digit(pc.GetDayOfMonth(selectedDate).ToString());
            month = BrirariaUtility.To2Digit(pc.GetMonth(selectedDate).ToString());
            year = (pc.GetYear(selectedDate)).ToString();


            resultText = year + "/" + month + "/" + day;
            this.PopupControlExtender2.Commit(resultText);




        }

        /// <summary>
        /// Sorting re-runs the full search, so the grid reflects the current form values rather
        /// than the last results.
        /// </summary>
        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            LoadGridView();
        }
    }
}
