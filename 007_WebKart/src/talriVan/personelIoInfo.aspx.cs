/*
 * Shows one employee's entry and exit records for a date range in a grid, with a print link.
 * Page_Load only fills the person combo after a permission check, and unlike the daily-work page
 * it restores no earlier query. LoadGridView validates the dates, resolves the person from the
 * text box or combo, and checks access for non-admins. It then stores the number in session key rp
 * and binds grdIOInfo. GetPrintUrl puts an encoded copy of the number in session key dp, while
 * btnPrint_Click builds its own report URL from rp.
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
using System.Globalization;
using Telerik.Web.UI;

namespace WebKart.talriVan
{
    public partial class personelIoInfo : BasePage
    {
        #region Global variable
        /// <summary>
        /// Resolved person number for the current request. It is set by LoadGridView and passed to
        /// GetPrintUrl.
        /// </summary>
        private string perno = string.Empty;        
        #endregion

        #region Events

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadPersonList();                
            }
        }
        #endregion

        #region LoadPersonList
        /// <summary>
        /// Same access check as the daily-work page, but it reads index 16, the seventeenth
        /// permission character, and passes 17 to AccessPersonList.
        /// </summary>
        private void LoadPersonList()
        {
            //This line checks the user permissions to access the form. Defined for all pages
            if (!isWebKartAdmin())
            {
                Personels person = Personels.BrirariaPersonelDetail(PersonnelNo, null, null);
                DataSet dsPermission = person.AdminPermission;
                if (dsPermission.Tables[0].Rows.Count == 0)
                    SignOut();

                // c remains '0' only if every row has '0' at index 16, since '0' | '1' is '1';
                // such a user is signed out.
                char c = '\0';
                for (int i = 0; i < dsPermission.Tables[0].Rows.Count; i++)
                {
                    string mode = dsPermission.Tables[0].Rows[i][1].ToString();
                    c |= mode[16];//Because we are need 17 checkbox value on Admin permission grid
                }
                if (c == '0')
                {
                    SignOut();
                }
            }

            ddlPersons.DataSource = Personels.AccessPersonList(PersonnelNo, 17);
            ddlPersons.DataBind();
        }
        #endregion

        #region btnSubmit_Click
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            LoadGridView();
        }
        #endregion

        #region LoadGridView
        private void LoadGridView()
        {
            lblSelectedPersonName.Text = string.Empty;
            if (BrirariaUtility.CheckInputDate(this.txtbeginDate.Text) && BrirariaUtility.CheckInputDate(this.txtEndDate.Text))
            {
                // A result of 1 continues, 2 shows the CompareDates message and 3 shows the
                // one-year message. Any other value changes nothing.
                int result = BrirariaUtility.CompareDates(this.txtbeginDate.Text, this.txtEndDate.Text);
                if (result == 2)
                {
                    this.lblError.Text = talriVanResource.CompareDates;
                    grdIOInfo.DataSource = null;
                    grdIOInfo.DataBind();
                }
                else if (result == 1)
                {
                    lblError.Text = string.Empty;
                    string perno = string.Empty;
                    try
                    {
                        if (string.IsNullOrEmpty(this.txtPerno.Text) && string.IsNullOrEmpty(this.ddlPersons.SelectedItem.Text))
                        {
                            this.lblError.Text = talriVanResource.fillDropListOrPerno;
                            grdIOInfo.DataSource = null;
                            grdIOInfo.DataBind();
                            return;
                        }
                        // A typed person number or name takes priority over the combo selection.
                        if (string.IsNullOrEmpty(this.txtPerno.Text))
                            perno = this.ddlPersons.SelectedItem.Value;
                        else perno = this.txtPerno.Text;
                        // An empty result from the lookup means no matching person and leads to
                        // the notExistingPerson branch below.
                        this.perno = Personels.BrirariaFindPersonByNameORperno(perno);
                        lblSelectedPersonName.Text = "گزارش ورود و خروج " + Personels.BrirariaPersonelDetail(this.perno, null, null).PersonName;
                        if (string.IsNullOrEmpty(this.perno))
                        {
                            this.lblError.Text = talriVanResource.notExistingPerson;
                            grdIOInfo.DataSource = null;
                            grdIOInfo.DataBind();
                            return;
                        }
                    }
                    catch
                    {
                        this.lblError.Text = talriVanResource.notValidFunction;
                    }

                    if (!isWebKartAdmin())
                    {
                        int numberOfzeroBeforPerno = (int.Parse(DataBase.PernoLenghtInWinkart()) - 1) - this.perno.Length;
                        for (int i = 0; i <= numberOfzeroBeforPerno; i++)
                        {
                            perno = " " + perno;
                        }
                        // For non-admins, the person must appear among the combo values loaded
                        // from AccessPersonList. If not, the name header set above is cleared
                        // along with the grid.
                        if (ddlPersons.FindItemByValue(this.perno) == null || string.IsNullOrEmpty(ddlPersons.FindItemByValue(this.perno).ToString()))
                        {
                            lblError.Text = talriVanResource.canNotAccessThisPerson;
                            lblSelectedPersonName.Text = string.Empty;
                            grdIOInfo.DataSource = null;
                            grdIOInfo.DataBind();
                            return;
                        }
                    }

                    // Must be set before btnPrint_Click runs, because that handler reads this key
                    // with ToString.
                    Session.Add("rp", this.perno);
                    DataSet dsWkGrid = IoInfo.PersonIoInfo(this.perno, this.txtbeginDate.Text, this.txtEndDate.Text);
                    grdIOInfo.DataSource = dsWkGrid;
                    grdIOInfo.DataBind();

                    //Print url
                    if (!isWebKartAdmin())
                    {
                        DataSet ds = Personels.BrirariaPersonelDetail(PersonnelNo, null, null).AdminPermission;
                        // Only the first permission row is checked, because the loop breaks after
                        // one pass. The link appears when that row's character at index 50 is "1".
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            string PrintPermission = dr[1].ToString();
                            if (PrintPermission.Substring(50, 1) == "1")
                                GetPrintUrl(this.perno);
                            break;
                        }
                    }
                    else
                    {
                        GetPrintUrl(this.perno);
                    }

                }
                else if (result == 3)
                {
                    this.lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                    grdIOInfo.DataSource = null;
                    grdIOInfo.DataBind();
                }
            }
            else
            {
                this.lblError.Text = talriVanResource.wrongDate;
                grdIOInfo.DataSource = null;
            }
        }
        #endregion

        #region calander beginDate
        /// <summary>
        /// Turns the picked date into Persian year/month/day text, with month and day passed
        /// through To2Digit, and commits it through PopupControlExtender1.
        /// </summary>
        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar calendar = new System.Globalization.PersianCalendar();
            DateTime tm = this.beginDateCalander.SelectedDate;

            string selectedDay = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(tm).ToString());
            string selectedMonth = BrirariaUtility.To2Digit(calendar.GetMonth(tm).ToString());

            string selectedCalanderDay = calendar.GetYear(tm).ToString() + "/" + selectedMonth + "/" + selectedDay;
            this.PopupControlExtender1.Commit(selectedCalanderDay);
        }
        #endregion

        #region calander endDate
        /// <summary>
        /// Same Persian date conversion for the end date, committed through PopupControlExtender2.
        /// </summary>
        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            System.Globalization.PersianCalendar calendar = new System.Globalization.PersianCalendar();
            DateTime tm = this.endDateCalander.SelectedDate;

            string selectedDay = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(tm).ToString());
            string selectedMonth = BrirariaUtility.To2Digit(calendar.GetMonth(tm).ToString());

            string selectedCalanderDay = calendar.GetYear(tm).ToString() + "/" + selectedMonth + "/" + selectedDay;
            this.PopupControlExtender2.Commit(selectedCalanderDay);
        }
        #endregion

        #region grdIOInfo_SortCommand
        /// <summary>
        /// Sorting reruns the whole validation, lookup and query.
        /// </summary>
        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            LoadGridView();
        }
        #endregion

        #region btnPrint
        /// <summary>
        /// Needs an earlier successful LoadGridView in this session, since Session["rp"] is read
        /// without a null check. The dates come from the text boxes as they stand at click time.
        /// </summary>
        protected void btnPrint_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("reports/reportViewer.aspx?pid="+ Session["rp"].ToString() +"&BD=" + this.txtbeginDate.Text + "&ED=" + this.txtEndDate.Text + "&rp="+Session["perno"].ToString());
        }                
        #endregion

        #endregion

        #region Methods

        #region GetPrintUrl
        /// <summary>
        /// Stores the encoded person number in Session["dp"] and puts only the BD and ED dates in
        /// the link.
        /// </summary>
        protected void GetPrintUrl(string dedicatedPerno)
        {
            this.hlPrint.Visible = true;
            Session["dp"] = BrirariaUtility.EncodeContent(dedicatedPerno);
            string url = "reports/rpIoInfo.aspx?BD=" + txtbeginDate.Text + "&ED=" + txtEndDate.Text;
            hlPrint.NavigateUrl = url;
        }
        #endregion

        #region grdIOInfo_ItemDataBound
        protected void grdIOInfo_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem item = e.Item as GridDataItem;
                // The duration text is compared with zero written in Persian digits, and only that
                // cell turns pink. A DMP value of "1" colours the whole row green.
                if (item["DURATION"].Text == "۰۰:۰۰")
                {
                    item["DURATION"].BackColor = System.Drawing.Color.Pink;
                }
                if (item["DMP"].Text == "1")
                    item.BackColor=System.Drawing.Color.Green;
            }
        }
        #endregion

        #endregion
    }
}
