/*
 * Shows incomplete entry and exit records for a chosen section and Persian date range, with an
 * optional print link. Page_Load loads the user's permission and, on the first request, fills both
 * dates with today and the section list. On every request with both dates set, loadGridView
 * validates the range, binds the grid, and decides whether to expose the print link. The calendar
 * pop-ups write the picked date back as a year/month/day string, and the search, section and sort
 * handlers all just call loadGridView again.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using WebKart.Properties;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class uncompleteIO : BasePage
    {
        string perno = string.Empty;
        string focusPerno = string.Empty;
        string permission = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
          
            try
            {
                // If the personnel lookup throws, the user is signed out instead of seeing the
                // page.
                perno = BasePage.PersonnelNo;
                Personels personel = Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null);
                permission = personel.Permission;
            }
            catch
            {
                SignOut();
            }

            if (!IsPostBack)
            {
                // Both dates default to today, so the first request lists a single day.
                txtbeginDate.Text = BrirariaUtility.TodayDate()[3].ToString();
                txtEndDate.Text = BrirariaUtility.TodayDate()[3].ToString();
                loadSectionList();

            }

            // The grid is reloaded on every request, postbacks included, whenever both date boxes
            // hold text.
            if (!string.IsNullOrEmpty(txtbeginDate.Text) && !string.IsNullOrEmpty(txtEndDate.Text))
            {
                loadGridView();
            }
        }

        /// <summary>
        /// بارگذاری لیست 
        /// </summary>
        private void loadGridView()
        {
            if (BrirariaUtility.CheckInputDate(txtbeginDate.Text) && BrirariaUtility.CheckInputDate(txtEndDate.Text))
            {

                // CompareDates returns 1 for a usable range, 2 when the dates are out of order,
                // and 3 when the span is too long according to the resource message. Other results
                // change nothing.
                int datearray = BrirariaUtility.CompareDates(txtbeginDate.Text, txtEndDate.Text);
                switch (datearray)
                {
                    case 2:
                        //تاریخ پایان بزرگتر از تاریخ شروع است
                        lblError.Text = talriVanResource.CompareDates;
                        grdUuCompleteIO.DataSource = null;
                        grdUuCompleteIO.DataBind();
                        break;
                    case 1:
                        lblError.Text = string.Empty;
                        //  اجرای متد و بازگرداندن نتیجه داده های مربوط به استعلام تردد های ناقص
                        DataSet ds = IoInfo.UnCompleteIo(txtbeginDate.Text, txtEndDate.Text, BasePage.PersonnelNo,ddlSections.SelectedItem.Value);

                        grdUuCompleteIO.DataSource = ds;
                        grdUuCompleteIO.DataBind();
                        // Admins always get the print link. Other users get it only if character
                        // index 50 of the second column in the first admin-permission row is "1",
                        // and the loop stops after that first row.
                        if (!isWebKartAdmin() )
                        {
                            DataSet adminPermission = Personels.BrirariaPersonelDetail(BasePage.PersonnelNo, null, null).AdminPermission;
                            foreach (DataRow row in adminPermission.Tables[0].Rows)
                            {
                                if (row[1].ToString().Substring(50,1) == "1")
                                    GetPrintUrl();
                                break;
                            }
                        }
                        else
                        {
                            GetPrintUrl();
                        }
                        break;
                    case 3:
                        lblError.Text = talriVanResource.dateDifferenceMoreThanOneYear;
                        grdUuCompleteIO.DataSource = null;
                        grdUuCompleteIO.DataBind();
                        break;
                }
            }
            else
            {
                lblError.Text = talriVanResource.wrongDate;
                // Unlike the other error branches, this one clears the data source without calling
                // DataBind.
                grdUuCompleteIO.DataSource = null;
            }
        }

        protected void beginDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            PersianCalendar calendar = new PersianCalendar();
            DateTime selectedDate = beginDateCalander.SelectedDate;

            // Converts the picked date to Persian year, month and day. Month and day are passed
            // through To2Digit, then joined with slashes and committed to the pop-up's target box.
            string day = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(selectedDate).ToString());
            string mounth = BrirariaUtility.To2Digit(calendar.GetMonth(selectedDate).ToString());
            string newDate = calendar.GetYear(selectedDate).ToString() + "/" + mounth + "/" + day;
            PopupControlExtender1.Commit(newDate);
        }

        protected void endDateCalander_SelectionChanged(object sender, EventArgs e)
        {
            PersianCalendar calendar = new PersianCalendar();
            DateTime selectedDate = endDateCalander.SelectedDate;

            string day = BrirariaUtility.To2Digit(calendar.GetDayOfMonth(selectedDate).ToString());
            string mounth = BrirariaUtility.To2Digit(calendar.GetMonth(selectedDate).ToString());
            string newDate = calendar.GetYear(selectedDate).ToString() + "/" + mounth + "/" + day;
            PopupControlExtender2.Commit(newDate);
        }

        protected void grdIOInfo_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGridView();
        }

        /// <summary>
        /// بارگذاری لیست قسمت های لیست
        /// </summary>
        private void loadSectionList()
        {
            //  قسمتهای واگذار شده به مدیران
            if (isWebKartAdmin())
            {
                DataSet allSection = Sections.AllSection();
                foreach (DataRow dr in allSection.Tables[0].Rows)
                    ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));

            }
            else
            {
                DataSet personels = Sections.AdminDedicatedSection(PersonnelNo, 43);
                if (personels.Tables[0].Rows[0]["CODE"].ToString().Trim() == "-1")
                // همه قسمت ها
                {
                    DataSet allSection = Sections.AllSection();
                    // The "-1" value stands for all sections. It is passed unchanged to
                    // UnCompleteIo and the print link.
                    ListItem item = new ListItem
                                {
                                    Text = "تمام قسمت ها",
                                    Value = "-1"
                                };
                    ddlSections.Items.Add(item);
                    foreach (DataRow dr in allSection.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
                else
                {
                    foreach (DataRow dr in personels.Tables[0].Rows)
                        ddlSections.Items.Add(new ListItem(dr["NAME"].ToString(), dr["CODE"].ToString()));
                }
            }
        }

        protected void btnSearchPersonel_Click(object sender, EventArgs e)
        {
            loadGridView();
        }

        protected void ddlSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadGridView();
        }

        protected void grdUuCompleteIO_SortCommand(object source, GridSortCommandEventArgs e)
        {
            loadGridView();
        }

        protected void GetPrintUrl()
        {
            hlPrint.Visible = true;
            // The section code goes into the report URL as it is, while the begin and end dates
            // are encoded with EncodeContent.
            string navigateUrl = "reports/rpPersonelUnCompleted.aspx?S=" + ddlSections.SelectedItem.Value + "&BD=" +  BrirariaUtility.EncodeContent(txtbeginDate.Text) + "&ED=" + BrirariaUtility.EncodeContent(txtEndDate.Text);
            hlPrint.NavigateUrl = navigateUrl;
        }
    }
}
