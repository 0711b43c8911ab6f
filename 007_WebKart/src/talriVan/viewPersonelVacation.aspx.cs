/*
 * Shows one person's vacation records, optionally within a date range, limited to the people the
 * signed-in user may view. The first request fetches the permitted person list, stores it in
 * Session and binds it to the combo box. Search triggers run LoadGridAgain, which checks the
 * dates, builds a status filter and calls LoadGridView. That method picks the person, checks
 * non-admin users against the stored list and binds the Vacation query result to the grid.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;
using System.Data;

using Briraria.WebKart.Domain;
using WebKart;
using Telerik.Web.UI;
using Briraria.WebKart;
using WebKart.Properties;

namespace WebKart.talriVan
{
    public class ViewPersonelVacation : BasePage
    {
        private string _perno = string.Empty;

        /// <summary>
        /// Stored in Session under a key used only by this page, so the access check on postbacks
        /// sees the list from the first request; it stays null until LoadPersonList runs.
        /// </summary>
        private DataSet _personsList
        {
            get { return Session["ViewPersonelVacation_PersonsList"] as DataSet; }
            set { Session["ViewPersonelVacation_PersonsList"] = value; }
        }

        protected Image Image1;
        protected Panel pnlSearchHandler;
        protected Image imgSearch;
        protected Label lblError;
        protected AjaxControlToolkit.CollapsiblePanelExtender cpeSearch;
        protected Panel pnlSearch;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtbeginDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender1;
        protected Panel pnlBeginDate;
        protected UpdatePanel UpdatePanel1;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar beginDateCalander;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected TextBox txtEndDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.PopupControlExtender PopupControlExtender2;
        protected Panel pnlEndDate;
        protected UpdatePanel UpdatePanel2;
        protected KingOf.Net.Web.UI.WebControls.PersianCalendar endDateCalander;
        protected RadComboBox ddlPersons;
        protected TextBox txtPerno;
        protected DropDownList ddlSerachKind;
        protected Button btnSearchRequest;
        protected RadGrid grdVacationList;
        protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected RadAjaxManager RadAjaxManager1;
        
        /// <summary>
        /// If reading the personnel number throws, the user is signed out. The person list is
        /// fetched only on the first request, and postbacks reuse the Session copy.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                _perno = PersonnelNo;
            }
            catch
            {
                SignOut();
            }
            if (!IsPostBack)
            {
                LoadPersonList();
            }
          
        }
        /// <summary>
        /// Fetches the persons the user may view under the daily-vacation access row, keeps them
        /// for the access check and binds them to the combo box.
        /// </summary>
        private void LoadPersonList()
        {            

            _personsList = Personels.AccessPersonListForView(PersonnelNo, (int)Const.AccessRowForView.VacationDaily);
            ddlPersons.DataSource = _personsList;           
            ddlPersons.DataBind();
        }
 
        /// <summary>
        /// Sorting reruns the query, but on an exception it only sets the error text, leaving the
        /// label's visibility and the current grid rows unchanged.
        /// </summary>
        protected void grdVacationList_SortCommand(object source, GridSortCommandEventArgs e)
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
        #region Calander
        /// <summary>
        /// Converts the picked date to Persian year, month and day, runs month and day through
        /// To2Digit, joins them as year/month/day and commits the text through the popup extender
        /// to its target control.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar persianCalender = new System.Globalization.PersianCalendar();          
            DateTime date = beginDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(persianCalender.GetDayOfMonth(date).ToString());
            string month = BrirariaUtility.To2Digit(persianCalender.GetMonth(date).ToString());
            string year = persianCalender.GetYear(date).ToString();
            string cDate = year + "/" + month + "/" + day;
            PopupControlExtender1.Commit(cDate);
        }

        /// <summary>
        /// Same conversion for the end date, committed through the second popup extender.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar persianCalender = new System.Globalization.PersianCalendar();          
            DateTime date = endDateCalander.SelectedDate;
            string day = BrirariaUtility.To2Digit(persianCalender.GetDayOfMonth(date).ToString());
            string month = BrirariaUtility.To2Digit(persianCalender.GetMonth(date).ToString());
            string year = persianCalender.GetYear(date).ToString();
            string cDate = year + "/" + month + "/" + day;
            PopupControlExtender2.Commit(cDate);
        }
        #endregion

        #region AddRequest

        protected void btnSearchRequest_Click(object sender, EventArgs e)
        {
            LoadGridAgain();
        }

        /// <summary>
        /// Shared by all search triggers. The label is shown first so that date or query messages
        /// appear; LoadGridView hides it once access passes. A failed date check leaves the grid as
        /// is, while an exception, for example from a null Session list, empties the grid and shows
        /// notValidFunction.
        /// </summary>
        private void LoadGridAgain()
        {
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
                    grdVacationList.DataSource = null;
                    grdVacationList.DataBind();
                }
            } 
        }
        /// <summary>
        /// Either drop-down change or either button press reruns the full search.
        /// </summary>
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

        #endregion

        private void LoadGridView(string status)
        {
            // Typed text wins; the combo selection is used only when the text box is empty.
            string pernoORname = string.IsNullOrEmpty(txtPerno.Text) ? ddlPersons.SelectedItem.Value : txtPerno.Text;
            if (!string.IsNullOrEmpty(pernoORname))
            {
                if (!isWebKartAdmin())
                {
                    // Only typed input is resolved through BrirariaFindPersonByNameORperno, and
                    // its result replaces the value; a picked combo value is compared unchanged.
                    if (!string.IsNullOrEmpty(txtPerno.Text.Trim()))
                    {
                        pernoORname = Personels.BrirariaFindPersonByNameORperno(pernoORname);
                    }
                    // Compares trimmed PERNO cells with the trimmed choice, so " 1234" matches
                    // "1234". No match means the person lies outside the user's view rights.
                    var personnelNumbers = _personsList.Tables[0].Rows.OfType<DataRow>().Select(p => p["PERNO"]).Where(p => p.ToString().Trim() == pernoORname.Trim());
                    if (personnelNumbers == null || personnelNumbers.Count() == 0)
                    {
                        lblError.Text = talriVanResource.canNotAccessThisPerson;
                        // Emptying the grid stops an earlier person's vacations from staying
                        // visible beside the refusal message.
                        grdVacationList.DataSource = null;
                        grdVacationList.DataBind();
                        return;
                    }
                }
            }
            lblError.Visible = false;

            // The date texts go through as typed and may be empty, since CheckDate lets a
            // half-filled range pass.
            DataSet _vacationList =Vacation.PersonVacationList(pernoORname, txtbeginDate.Text, txtEndDate.Text, status,string.Empty,false);
            grdVacationList.DataSource = _vacationList;
            grdVacationList.DataBind();   
        }
        #region Check Date

        /// <summary>
        /// Returns true when either box is empty, so no check is made. With both filled, a bad
        /// format shows wrongDate. Then a CompareDates result of 2 or 3 fails with its message, and
        /// 1 or any other value passes because flag starts true.
        /// </summary>
        private bool CheckDate()
        {
            bool flag = true;
            if (txtbeginDate.Text != "" && txtEndDate.Text != "")
            {
                if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
                {
                    int value = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);               

                    switch (value)
                    {
                        case 2:
                            lblError.Text = talriVanResource.CompareDates;
                            flag = false;
                            break;
                        case 1:
                            break;
                        case 3:
                            lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                            flag = false;
                            break;
                    }
                }
                else
                {
                    lblError.Text = talriVanResource.wrongDate;
                    flag = false;
                }
            }
            else
                return true;

            return flag;
        }
        #endregion

        /// <summary>
        /// Builds the status filter for the chosen search kind; unlisted values such as "2" return
        /// an empty string. For "1", status 0, 4 and 6 are included, while 5, 10 and 11 are
        /// excluded.
        /// </summary>
        private static string SearchKindMode(string searchKind)
        {
            string strSearchKind = string.Empty;
            switch (searchKind)
            {
                case "1":
                    strSearchKind = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";
                    break;               
                case "3":
                    strSearchKind = " status = 1 ";    
                    break;
                case "4":
                    strSearchKind = " status = 2 ";
                    break;             
                case "5":
                    strSearchKind = " status = 10 ";
                    break;
                case "6":
                    // Always true, so kind "6" returns vacations of every status.
                    strSearchKind = " 1 = 1 ";
                    break;
                case "7" :
                    strSearchKind = " status = 11 ";
                    break ;
            }

            return strSearchKind;
        }
    }
}
