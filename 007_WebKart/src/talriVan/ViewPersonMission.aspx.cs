/*
 * Shows a searchable grid of mission records for one person. For users who are not WebKart admins,
 * the search is limited to the persons they may view. On the first request the person drop-down is
 * bound to the accessible-person list. The search button, both drop-downs and grid sorting all run
 * CheckDate and then LoadGridView, which uses SearchKindMode to turn the search-kind choice into a
 * status filter. The two calendar handlers format the picked date as a Persian year/month/day
 * string and commit it through their popup extenders.
 */
using System;
using System.Linq;
using System.Web.UI;
using Briraria.WebKart.Domain;
using WebKart.Properties;
using System.Data;
using Telerik.Web.UI;
using System.Globalization;

namespace WebKart.talriVan
{
    public partial class ViewPersonMission : BasePage
    {
        private string _perno = string.Empty;

        private DataSet _personsList;

        protected void Page_Load(object sender, EventArgs e)
        {
            // If reading PersonnelNo throws, SignOut is called and execution then continues to the
            // postback check.
            try
            {
                _perno = PersonnelNo;
            }
            catch
            {
                SignOut();
            }

            // The person list is bound only on the first request. On postbacks the drop-down keeps
            // its items and selection, which LoadGridView reads.
            if (IsPostBack)
                return;

            LoadPersonList();
        }

        private void LoadPersonList()
        {
            // LoadGridView makes the same call with the same arguments for its access check, so
            // the drop-down and that check draw on the same list.
            _personsList = Personels.AccessPersonListForView(PersonnelNo, 56);
            ddlPersons.DataSource = _personsList;
            ddlPersons.DataBind();
        }

        /// <summary>
        /// Re-runs the current search when the grid is sorted. Unlike LoadGridAgain, it neither
        /// makes lblError visible nor clears the grid when the query throws.
        /// </summary>
        protected void grdMissionList_SortCommand(object source, GridSortCommandEventArgs e)
        {
            if (CheckDate())
            {
                try
                {
                    LoadGridView(SearchKindMode(ddlSerachKind.SelectedItem.Value));
                }
                catch
                {
                    lblError.Text = talriVanResource.notValidFunction;
                }
            }
        }

        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Converts the picked DateTime to a Persian year, month and day. Month and day go
            // through To2Digit, and the slash-joined string is committed through
            // PopupControlExtender1.
            PersianCalendar travelingCalendar = new PersianCalendar();
            DateTime fastmissionDate = beginDateCalander.SelectedDate;
            string dd = BrirariaUtility.To2Digit(travelingCalendar.GetDayOfMonth(fastmissionDate).ToString());
            string mm = BrirariaUtility.To2Digit(travelingCalendar.GetMonth(fastmissionDate).ToString());
            string date = travelingCalendar.GetYear(fastmissionDate) + "/" + mm + "/" + dd;
            PopupControlExtender1.Commit(date);
        }

        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            // Same conversion as the begin-date handler, committed through PopupControlExtender2.
            PersianCalendar travelingCalendar = new PersianCalendar();
            DateTime endmissionDate = endDateCalander.SelectedDate;
            string dd = BrirariaUtility.To2Digit(travelingCalendar.GetDayOfMonth(endmissionDate).ToString());
            string mm = BrirariaUtility.To2Digit(travelingCalendar.GetMonth(endmissionDate).ToString());
            string date = travelingCalendar.GetYear(endmissionDate) + "/" + mm + "/" + dd;
            PopupControlExtender2.Commit(date);
        }

        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            LoadGridAgain();
        }

        private void LoadGridAgain()
        {
            // Made visible first so that a message set by CheckDate or by the catch block shows.
            // LoadGridView hides the label again once it reaches the query.
            lblError.Visible = true;

            if (CheckDate())
            {
                try
                {
                    LoadGridView(SearchKindMode(ddlSerachKind.SelectedItem.Value));
                }
                catch
                {
                    lblError.Text = talriVanResource.notValidFunction;
                    // Rebinding to a null source removes rows from an earlier search, so they do
                    // not stay on screen next to the error.
                    grdMissionList.DataSource = null;
                    grdMissionList.DataBind();
                }

            }

        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridAgain();
        }

        protected void ddlSerachKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGridAgain();
        }

        protected void btnShowList_Click(object sender, EventArgs e)
        {
            LoadGridAgain();
        }

        private void LoadGridView(string status)
        {
            // A value typed into txtPerno takes priority over the drop-down selection.
            string pernoORname = string.IsNullOrEmpty(txtPerno.Text) ? ddlPersons.SelectedItem.Value : txtPerno.Text;

            if (!string.IsNullOrEmpty(pernoORname))
            {
                // Admins skip the access check below, and so does a search with no person
                // identifier at all.
                if (!isWebKartAdmin())
                {
                    // Only typed input is resolved through BrirariaFindPersonByNameORperno; a
                    // drop-down value is compared as it stands.
                    if (!string.IsNullOrEmpty(txtPerno.Text.Trim()))
                    {
                        pernoORname = Personels.BrirariaFindPersonByNameORperno(pernoORname);
                    }

                    DataSet accessiblePersons = Personels.AccessPersonListForView(PersonnelNo, 56);
                    string requestedPerno = pernoORname == null ? string.Empty : pernoORname.Trim();

                    // Compares the trimmed requested number with the trimmed PERNO column of the
                    // accessible list. Without a match the person is refused and the grid is
                    // emptied.
                    var personNo = (from p in accessiblePersons.Tables[0].Rows.OfType<DataRow>() select p["PERNO"]).Where(p => p.ToString().Trim() == requestedPerno);


                    if (personNo == null || personNo.Count() == 0)
                    {
                        lblError.Text = talriVanResource.canNotAccessThisPerson;
                        grdMissionList.DataSource = null;
                        grdMissionList.DataBind();
                        return;
                    }
                }
            }

            lblError.Visible = false;

            // The date texts go through as typed. Empty boxes reach this call because CheckDate
            // lets them pass.
            var dataSet = Mission.PersonMissionList(pernoORname, txtbeginDate.Text, txtEndDate.Text, status, string.Empty, false);
            grdMissionList.DataSource = dataSet;
            grdMissionList.DataBind();
        }



        private bool CheckDate()
        {
            bool inputDateOK = true;
            // If either box is empty, no date check is made and the search runs.
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    int beginsOrEndsResult = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                    // Result 1 passes, while 2 and 3 fail with their own messages. Any other value
                    // leaves inputDateOK true.
                    switch (beginsOrEndsResult)
                    {
                        case 2:
                            lblError.Text = talriVanResource.CompareDates;
                            inputDateOK = false;
                            break;
                        case 1:
                            break;
                        case 3:
                            lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                            inputDateOK = false;
                            break;
                    }
                }
                else
                {
                    lblError.Text = talriVanResource.wrongDate;
                    inputDateOK = false;
                }

            }
            else
                return true;

            return inputDateOK;
        }

        /// <summary>
        /// Maps the search-kind value to the status condition passed to PersonMissionList. For "1"
        /// the clause matches status 0, status 4 and values above 5 except 10 and 11, so status 7
        /// matches but 5 does not. A value without a case, such as "2", yields an empty string.
        /// </summary>
        private static string SearchKindMode(string searchKind)
        {
            string statusMode = string.Empty;

            switch (searchKind)
            {

                case "1":
                    statusMode = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";
                    break;
                case "3":
                    statusMode = " status = 1 ";
                    break;
                case "4":
                    statusMode = " status = 2 ";
                    break;
                case "5":
                    statusMode = " status = 10 ";
                    break;
                case "6":
                    statusMode = " 1 = 1 ";
                    break;
                case "7":
                    statusMode = " status = 11 ";
                    break;
            }

            return statusMode;
        }
    }
}
