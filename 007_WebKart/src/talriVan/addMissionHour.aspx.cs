 /*
  * Lets a user set per-day start and finish times for one mission of one person and save them. The
  * first request decodes the person from pid, finds the mission's page number from the begin and
  * end dates, type and year, shows the mission's details and fills rdGridTimes with its day rows.
  * Clicking a day opens pnlTime, and Add or Remove then change only the text of that day's grid
  * cells. btnSave writes the rows through Mission.AddMissionHour and redirects to
  * missionList.aspx. Digits are shown in Farsi form and turned into Latin ones wherever values go
  * into text boxes or storage.
  */
 using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Briraria.WebKart.Domain;

namespace WebKart.talriVan
{
    public partial class addMissionHour : WebKart.BasePage
    {
        /// <summary>
        /// These fields are filled only in the first-request branch of Page_Load; each postback
        /// gets a new page instance where they are empty again, so later handlers read the page
        /// number from lblpageNo and the person from the query string.
        /// </summary>
        string perno = string.Empty;
        string pageNo = string.Empty;
        string beginDate = string.Empty;
        string endDate = string.Empty;
        string missionType = string.Empty;
        string year = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Each query value is required: a missing key makes ToString throw
                // NullReferenceException.
                perno = BrirariaUtility.DecodeContent(Request.QueryString["pid"].ToString());
                beginDate = Request.QueryString["bd"].ToString();
                endDate = Request.QueryString["ed"].ToString();
                missionType = Request.QueryString["t"].ToString();
                year = Request.QueryString["y"].ToString();

                // Substring(5, 5) takes five characters starting at index 5, so both dates need at
                // least ten characters or an ArgumentOutOfRangeException is thrown.
                pageNo = Mission.FindPageNo(perno, beginDate.Substring(5, 5), endDate.Substring(5, 5), missionType, year);
                DataSet ds = Mission.MissionDetailForPerson(pageNo, year, "1", perno);

                lblpageNo.Text = pageNo;
                // Only the first row of the first table is read; an empty result throws here.
                lblMissionType.Text = ds.Tables[0].Rows[0]["NAME"].ToString();
                lblLocation.Text = ds.Tables[0].Rows[0]["LOCATION"].ToString();
                lblCity.Text = ds.Tables[0].Rows[0]["cityName"].ToString();
                lblBeginDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(beginDate);
                lblEndDate.Text = BrirariaUtility.ConevertLatinNumberToFarsi(endDate);

                loadGrid();
            }
        }

        private void loadGrid()
        {
            rdGridTimes.DataSource = Mission.GetMissionHourForMission(pageNo, year);
            rdGridTimes.DataBind();
        }

        protected void rdGridTimes_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
        {
            if (e.CommandName == "RowClick")
            {
                if (e.Item is Telerik.Web.UI.GridDataItem)
                {
                    e.Item.Selected = true;
                    string dayDate = rdGridTimes.Items[e.Item.DataSetIndex]["DayDate"].Text;
                    string beginTime = rdGridTimes.Items[e.Item.DataSetIndex]["beginTime"].Text;
                    string endTime = rdGridTimes.Items[e.Item.DataSetIndex]["endTime"].Text;

                    showMissionDetail(dayDate, beginTime, endTime);
                }
            }
        }

        private void showMissionDetail(string DDate, string beginTime, string endTime)
        {
            pnlTime.Visible = true;
            btnSave.Visible = false;
            lblDate.Text = DDate;
            // Grid times are in Farsi digits; the text boxes get Latin digits for editing, and
            // btnAddDayTime converts them back.
            txtStartTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(beginTime);
            txtFinishTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(endTime);
        }

        protected void btnAddDayTime_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < rdGridTimes.Items.Count; i++)
            {
                // lblDate holds the DayDate text exactly as the grid showed it, so this match
                // finds the clicked day; every matching row is updated.
                if (rdGridTimes.Items[i]["DayDate"].Text == lblDate.Text)
                {
                    rdGridTimes.Items[i]["beginTime"].Text = BrirariaUtility.ConevertLatinNumberToFarsi(txtStartTime.Text);
                    rdGridTimes.Items[i]["endTime"].Text = BrirariaUtility.ConevertLatinNumberToFarsi(txtFinishTime.Text);
                }
            }
            pnlTime.Visible = false;
            btnSave.Visible = true;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < rdGridTimes.Items.Count; i++)
            {
                // Rows whose start cell is exactly &nbsp;, the text of an empty grid cell, are
                // skipped; each other row is saved.
                if (rdGridTimes.Items[i]["beginTime"].Text != "&nbsp;")
                {
                    // DayDate is passed as both the start date and the end date, and the last
                    // argument is the first two characters of the begin date label in Latin
                    // digits.
                    Mission.AddMissionHour(lblpageNo.Text,
                                           BrirariaUtility.DecodeContent(Request.QueryString["pid"].ToString()),
                                           BrirariaUtility.ConevertFarsiNumberToLatin(rdGridTimes.Items[i]["DayDate"].Text),
                                           BrirariaUtility.ConevertFarsiNumberToLatin(rdGridTimes.Items[i]["beginTime"].Text),
                                           BrirariaUtility.ConevertFarsiNumberToLatin(rdGridTimes.Items[i]["DayDate"].Text),
                                           BrirariaUtility.ConevertFarsiNumberToLatin(rdGridTimes.Items[i]["endTime"].Text),
                                           BrirariaUtility.ConevertFarsiNumberToLatin(lblBeginDate.Text.Substring(0, 2))
                    );
                }
            }

            Response.Redirect("missionList.aspx");
        }

        protected void btnRemoveDayTime_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < rdGridTimes.Items.Count; i++)
            {
                if (rdGridTimes.Items[i]["DayDate"].Text == lblDate.Text)
                {
                    rdGridTimes.Items[i]["beginTime"].Text = "";
                    rdGridTimes.Items[i]["endTime"].Text = "";
                }
            }
            pnlTime.Visible = false;
            btnSave.Visible = true;
        }
    }
}
