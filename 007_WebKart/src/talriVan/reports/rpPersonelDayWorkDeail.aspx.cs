/*
 * Builds a one-day work detail report for a chosen person. Page_Load validates the signed-in
 * person, the chosen person from the inputPerno session value and the day from the D query value.
 * It then gathers five tables: a one-row header, the day's I/O rows, a reformatted day-work
 * summary from loadPeriodData, and the day's vacation and mission lists, each requested with the
 * same date as both start and end. Every table is renamed to the source name
 * personelDailyWorkDetail.mrt expects, registered, rendered and shown in StiWebViewer. Nothing is
 * rebuilt on postback.
 */
using System;
using System.Data;
using Briraria.WebKart.Domain;
using Briraria.WebKart.Domain.LockControl;
using Stimulsoft.Report;

namespace WebKart.talriVan.reports
{
    public partial class rpPersonelDayWorkDeail : BasePage
    {
        #region Methods

        /// <summary>
        /// Each failed check calls BasePage.transferPage(false). Both person numbers pass only when
        /// they equal brirariaWebKartAdmin or match exactly one person row, and the day passes when
        /// its ConvertShamsiToMiladi result re-parses as a DateTime.
        /// </summary>
        static private void ValidateQueryInputs(string perno, string dedicatedPerno, string iDate)
        {
            if (string.IsNullOrEmpty(perno)) BasePage.transferPage(false);

            if (!perno.Equals("brirariaWebKartAdmin"))
            {
                if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                                               new[]
                                                                   {
                                                                       new System.Data.SqlClient.SqlParameter(
                                                                           "@perno", perno)
                                                                   }).Tables[0].Rows.Count != 1)
                    BasePage.transferPage(false);
            }

            if (string.IsNullOrEmpty(dedicatedPerno)) BasePage.transferPage(false);

            if (!dedicatedPerno.Equals("brirariaWebKartAdmin"))
            {
                if (BrirariaDbConnection.BrirariaExecuteReaderWithParams("Select 1 from person where perno = @perno",
                                                               new[]
                                                                   {
                                                                       new System.Data.SqlClient.SqlParameter(
                                                                           "@perno", dedicatedPerno)
                                                                   }).Tables[0].Rows.Count != 1)
                    BasePage.transferPage(false);
            }

            DateTime valInitial;

            if (!DateTime.TryParse(BrirariaUtility.ConvertShamsiToMiladi(iDate).ToShortDateString(), out valInitial))
                BasePage.transferPage(false);
        }

        #endregion Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            // A postback returns before any lookups, so the report is built only on the first
            // request.
            if (IsPostBack) return;
            // Both session values, perno and inputPerno, must be present; each is passed through
            // DecodeContent.
            var perno = BrirariaUtility.DecodeContent(Session["perno"].ToString());
            var inputPerno = BrirariaUtility.DecodeContent(Session["inputPerno"].ToString());
            var iDate = Request.QueryString["D"];
            ValidateQueryInputs(perno, inputPerno, iDate);

            var report = new StiReport();

            // The header table is created empty; this single row receives every header field
            // below.
            var infoDataSet = DataBase.CreateDataSet();
            infoDataSet.Tables[0].Rows.Add();

            var lockManager = (ApplicationLockManager) Application["appLockManager"];
            if (isWebKartAdmin())
            {
                infoDataSet.Tables[0].Rows[0]["perno"] = "-";
                infoDataSet.Tables[0].Rows[0]["personName"] = "مدير وب کارت";
            }
            else
            {
                infoDataSet.Tables[0].Rows[0]["perno"] = BrirariaUtility.ConevertLatinNumberToFarsi(perno).Trim();
                infoDataSet.Tables[0].Rows[0]["personName"] =
                    Personels.BrirariaPersonelDetail(perno, null, null).PersonName.Trim();
            }

            // The timestamp is element 3 of TodayDate() and element 2 of TimeNow(), joined by a
            // space.
            infoDataSet.Tables[0].Rows[0]["timeNow"] =
                BrirariaUtility.ConevertLatinNumberToFarsi(
                    BrirariaUtility.TodayDate()[3] + " " + BrirariaUtility.TimeNow()[2]);
            infoDataSet.Tables[0].Rows[0]["companyName"] = lockManager.WebKartLockAdaptor.CustomerName;
            // The name lookup uses inputPerno after ConevertFarsiNumberToLatin, while the caption
            // appends inputPerno as stored after a fixed text.
            infoDataSet.Tables[0].Rows[0]["dedicatePerson"] = Personels.BrirariaPersonelDetail(BrirariaUtility.ConevertFarsiNumberToLatin(inputPerno), null, null).PersonName + " با شماره پرسنلي " + inputPerno;
            infoDataSet.Tables[0].Rows[0]["BEGINDATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(iDate.Trim());

            // Passing iDate as both ends limits the I/O, vacation and mission queries to that one
            // day.
            var dayWorkIO_ds = IoInfo.PersonIoInfo(inputPerno, iDate, iDate);

            var dayWorkDetail_ds = loadPeriodData(inputPerno, iDate);

            // Vacations and missions get the same status argument, empty string and false flag, so
            // both lists are selected alike.
            var vacations_ds =
                Vacation.PersonVacationList(inputPerno, iDate, iDate, " status = 10 ", string.Empty, false);

            var mission_ds =
                Mission.PersonMissionList(inputPerno, iDate, iDate, " status = 10 ", string.Empty, false);


            // These names are the keys the template binds to. RegData registers each table under
            // its TableName, so renaming any of them needs the same change in
            // personelDailyWorkDetail.mrt.
            dayWorkDetail_ds.Tables[0].TableName = "dayWorkDetailDS";
            infoDataSet.Tables[0].TableName = "infoDataSet";
            dayWorkIO_ds.Tables[0].TableName = "dailyIOInfoDS";
            vacations_ds.Tables[0].TableName = "vacationListDS";
            mission_ds.Tables[0].TableName = "missionListDS";
            report.Load(Server.MapPath("~/talriVan/reports/reportFile/personelDailyWorkDetail.mrt"));
            // Clearing the template's stored databases and data sources leaves only the five
            // registered tables; Synchronize then rebuilds the dictionary from them before
            // rendering.
            report.Dictionary.Databases.Clear();
            report.Dictionary.DataSources.Clear();
            report.RegData(dayWorkDetail_ds.Tables[0]);
            report.RegData(infoDataSet.Tables[0]);
            report.RegData(dayWorkIO_ds.Tables[0]);
            report.RegData(vacations_ds.Tables[0]);
            report.RegData(mission_ds.Tables[0]);
            report.Dictionary.Synchronize();
            report.Render();
            StiWebViewer.Report = report;
        }

        /// <summary>
        /// Returns a new single-row DataSet with the columns of DayWork.PersonDayWorkDetail plus
        /// two more, holding every value as display text. The source must have at least one row,
        /// since only Rows[0] is read. Most duration fields are read as minutes, run through
        /// ConvertMinuteToHour and then ConevertLatinNumberToFarsi.
        /// </summary>
        private DataSet loadPeriodData(string perno, string iDate)
        {
            var dayWorkDetail = DayWork.PersonDayWorkDetail(perno, iDate);
            // Clone copies the schema without rows, which is what allows the column types to be
            // changed below: ADO.NET permits changing DataType only while a column holds no data.
            var dayWorkTable = dayWorkDetail.Clone();
            // These two added columns are not filled in this method and stay DBNull in the
            // returned row.
            dayWorkTable.Tables[0].Columns.Add("MandeMorakhasiAzSaleGhabl");
            dayWorkTable.Tables[0].Columns.Add("MandeMorakhasiTaKnon");
            // Every column, cloned or added, becomes System.String whatever its source type, so
            // the formatted hour text can be stored in it.
            foreach (DataColumn item in dayWorkTable.Tables[0].Columns)
            {
                item.DataType = Type.GetType("System.String");
            }

            // Exactly one row is added, and each assignment below reads the matching column of the
            // source's first row.
            dayWorkTable.Tables[0].Rows.Add();
            dayWorkTable.Tables[0].Rows[0]["EW_NORMNOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_NORMNOTPERM"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_INMISSION"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_INMISSION"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_NORMPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_NORMPERM"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_BreakNotPerm"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_BreakNotPerm"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_BreakPerm"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_BreakPerm"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_HOLIPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_SPECIAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_SPECIAL"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_HOLINOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_HOLINOTPERM"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_NormInMission"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_NormInMission"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_HoliInMission"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EW_HoliInMission"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NW_ABSENT"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NW_ABSENT"].ToString()));
            // calName is the only field copied without ConvertMinuteToHour; it gets the digit
            // conversion alone.
            dayWorkTable.Tables[0].Rows[0]["calName"] = BrirariaUtility.ConevertLatinNumberToFarsi(dayWorkDetail.Tables[0].Rows[0]["calName"].ToString());
            dayWorkTable.Tables[0].Rows[0]["WORKTOTAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["WORKTOTAL"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["WWork"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["WWork"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NW_SPECIAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NW_SPECIAL"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NW_LEAVENOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NW_LEAVENOTPERM"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EXTRAWORKTOTAL"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EXTRAWORKTOTAL"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NIGHTWORK"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NIGHTWORK"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NW_EARLY_LAST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NW_EARLY_LAST"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NW_EARLY_FIRST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NW_EARLY_FIRST"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EARLYPERMFIRST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EARLYPERMFIRST"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["EARLYPERMLAST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["EARLYPERMLAST"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NW_LATE_LAST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NW_LATE_LAST"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["NW_LATE_FIRST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["NW_LATE_FIRST"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["SERVICELATE"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["SERVICELATE"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["LATEPERMFIRST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["LATEPERMFIRST"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["LATEPERMLAST"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["LATEPERMLAST"].ToString()));

            // These two lines overwrite the values set above. Holiday and normal minutes are added
            // before conversion, so 30 holiday and 90 normal minutes give one total of 120 minutes
            // for EW_HOLIPERM. int.Parse needs both source values to be integer text, and an empty
            // or non-numeric value throws FormatException.
            dayWorkTable.Tables[0].Rows[0]["EW_HOLIPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((int.Parse(dayWorkDetail.Tables[0].Rows[0]["EW_HOLIPERM"].ToString()) + int.Parse(dayWorkDetail.Tables[0].Rows[0]["EW_NORMPERM"].ToString())).ToString()));
            dayWorkTable.Tables[0].Rows[0]["EW_HOLINOTPERM"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((int.Parse(dayWorkDetail.Tables[0].Rows[0]["EW_HOLINOTPERM"].ToString()) + int.Parse(dayWorkDetail.Tables[0].Rows[0]["EW_NORMNOTPERM"].ToString())).ToString()));

            dayWorkTable.Tables[0].Rows[0]["LEAVEOFABSNOPAY"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString()));
            // LEAVEOFABSPAY is set from its own minutes and then overwritten with the paid plus
            // unpaid sum, while LEAVEOFABSNOPAY keeps its own value. With 60 paid and 15 unpaid,
            // LEAVEOFABSPAY receives 75 minutes before ConvertMinuteToHour.
            dayWorkTable.Tables[0].Rows[0]["LEAVEOFABSPAY"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["LEAVEOFABSPAY"].ToString()));
            dayWorkTable.Tables[0].Rows[0]["LEAVEOFABSPAY"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour((int.Parse(dayWorkDetail.Tables[0].Rows[0]["LEAVEOFABSPAY"].ToString()) + int.Parse(dayWorkDetail.Tables[0].Rows[0]["LEAVEOFABSNOPAY"].ToString())).ToString()));

            dayWorkTable.Tables[0].Rows[0]["PRESENCEINDMOR"] = BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMinuteToHour(dayWorkDetail.Tables[0].Rows[0]["PRESENCEINDMOR"].ToString()));
            return dayWorkTable;
        }
    }
}
