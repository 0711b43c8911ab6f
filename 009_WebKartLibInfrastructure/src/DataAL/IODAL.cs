/*
 * Data layer for in/out (clock) requests, their approval and the reports built on them. Most
 * methods hand their arguments straight to the domain IoInfo named by the usings; the clock dump,
 * kart and picture, paged and monthly reports go to the fully qualified WinKartWebService IoInfo,
 * ClockDmp, DailyMission and DailyVacation classes, which share the short name IoInfo. Only
 * AddIoWithLocation does more: it registers the request, then stores the caller's position and
 * picture in a table of the WinKart database, keyed on that person's newest clock request.
 */
using Briraria.WebKart.Domain;
using WebKartLib.Properties;
namespace WebKartLib.Infrastructure.DataAL
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using WinKartWebService.Infrastructure.Common;
    using EmployeeIoDetails = WinKartWebService.Infrastructure.Entities.Entities.EmployeeIoDetails;
    using EmployeeMergeIo = WinKartWebService.Infrastructure.Entities.Entities.EmployeeMergeIo;

    /// <summary>
    /// Data layer for in/out (clock) requests and reports: the web requests go to the domain IoInfo,
    /// the clock and report queries the WinKart service already runs go to its DAL.
    /// </summary>
    public class IODAL
    {
        public string AddIo(string perno, string iDate, string iTime, string ioKind, string description, string clockValue, IResource myResource)
        {
            // The result is the resource message from the domain call, not a flag.
            return IoInfo.AddIo(perno, iDate, iTime, ioKind, description, clockValue, myResource);
        }

        public string UpdateIo(string perno, string iDate, string iTime, string ioKind, string description, string id, string clockValue, IResource myResource)
        {
            return IoInfo.UpdateIo(perno, iDate, iTime, ioKind, description, id, clockValue, myResource);
        }

        /// <summary>
        /// Registers the request, then keeps its location and picture under the request's id (the
        /// page number GeoLocation.GetIoPageLocation reads).
        /// </summary>
        public string AddIoWithLocation(string perno, string iDate, string iTime, string ioKind, string description, string clockValue, IResource myResource, string lon, string lat, byte[] image)
        {
            // Any message other than requestRegister means the request was not taken, and it is
            // returned unchanged with no location row written.
            string retValue = IoInfo.AddIo(perno, iDate, iTime, ioKind, description, clockValue, myResource);
            if (retValue != BrirariaResourceManager.requestRegister)
            {
                return retValue;
            }
            // Tables are named with the WinKart database name and "..", so the query reaches them
            // through the default schema from whatever database the connection opens.
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            // The row takes the highest webClockDmp id among the person's rows; both sides are
            // trimmed so a space-padded number such as "    42" matches "42".
            string sql = "INSERT INTO " + dbName + "..GeoLocationIoRecord (pageNo, long, lat, image) " +
                         "SELECT MAX(id), @lon, @lat, @image FROM " + dbName + "..webClockDmp WHERE LTRIM(RTRIM(PERNO)) = LTRIM(RTRIM(@perno))";
            var parameters = new[]
            {
                new SqlParameter("@lon", SqlDbType.Float) { Value = double.Parse(lon, System.Globalization.CultureInfo.InvariantCulture) },
                new SqlParameter("@lat", SqlDbType.Float) { Value = double.Parse(lat, System.Globalization.CultureInfo.InvariantCulture) },
                new SqlParameter("@image", SqlDbType.VarBinary, -1) { Value = image },
                new SqlParameter("@perno", perno)
            };
            // A failed insert returns the error message even though the request itself was
            // registered.
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sql, parameters) ? retValue : BrirariaResourceManager.error;
        }

        public DataTable GetIoListForArchive(string perno, string beginDate, string endDate, string status, string sortType, string sortExpression, bool isPaging)
        {
            // The archive is the first table of the domain list filtered by person, date range and
            // status.
            return IoInfo.IoList(perno, beginDate, endDate, status).Tables[0];
        }

        public DataSet GetIoDetail(string id, string year)
        {
            return IoInfo.IoDetail(id, year);
        }

        public DataSet GetPersonIoInfoClockDump(string perno, string beginDate, string endDate)
        {
            return IoInfo.PersonIoInfoClockDump(perno, beginDate, endDate);
        }

        public DataSet GetPersonIoInfo(string perno, string beginDate, string endDate)
        {
            return IoInfo.PersonIoInfo(perno, beginDate, endDate);
        }

        public string GetApproveDegree(string perno, string section, string pageType, string status, string adminPerNo = null)
        {
            // adminPerNo is optional and passed on as null when left out.
            return IoInfo.GetApproveDegree(perno, section, pageType, status, adminPerNo);
        }

        public DataTable GetIoListForAdmin(string adminPerno, string beginDate, string endDate, string status, string section, bool editedByMe, bool onlyCanApprove)
        {
            int totalRow;
            // The list is always sorted descending on BEGINDATE and the total-row count is
            // discarded.
            return IoInfo.IoListForAdmin(beginDate, endDate, status, section, adminPerno, editedByMe, onlyCanApprove, "DESC", "BEGINDATE", 0, 0, out totalRow, false, true);
        }

        public DataSet GetIoInfoInDate(string iDate, string sectionCode, string adminPerno)
        {
            // The domain call takes the section code before the manager's number, the reverse of
            // this method's order.
            return IoInfo.IoInfoInDate(iDate, sectionCode, adminPerno);
        }

        public DataSet GetClocksList()
        {
            return IoInfo.getClocksList();
        }

        public bool DeleteInOut(string id)
        {
            return IoInfo.DeleteIoRequest(id);
        }

        public bool RejectInOut(string pageNo, string rejectBy, string reasonOfAdmin)
        {
            return IoInfo.RejectIoRequest(pageNo, rejectBy, reasonOfAdmin);
        }

        public bool ReturnInOut(string pageNo, string returnBy, string reasonOfAdmin)
        {
            return IoInfo.ReturnIoRequest(pageNo, returnBy, reasonOfAdmin);
        }

        public bool ApproveInOut(string pageNo, string approveBy, string reasonOfAdmin, string status, string inOutType, string date, string time, string year)
        {
            // Status moves ahead of approveBy in the domain call's argument order, so callers must
            // keep this method's order.
            return IoInfo.ApproveIoRequest(pageNo, status, approveBy, reasonOfAdmin, inOutType, date, time, year);
        }

        public DataSet GetPersonConflict(string perno, string beginDate, string endDate)
        {
            // The person's conflicts in the date range come from the domain's PersonMoghayerat.
            return IoInfo.PersonMoghayerat(perno, beginDate, endDate);
        }

        public DataSet GetUnCompleteIo(string beginDate, string endDate, string adminPerno, string sectionCode)
        {
            return IoInfo.UnCompleteIo(beginDate, endDate, adminPerno, sectionCode);
        }

        /// <summary>
        /// The complete records of a day are its merged (entry and exit paired) records.
        /// </summary>
        public DataSet GetCompleteIo(string date, string adminPerno, string sectionCode)
        {
            // The domain call takes sectionCode before adminPerno, so the two swap places here.
            return IoInfo.MergeIoInDate(date, sectionCode, adminPerno);
        }

        public DataSet GetPersonMergeIo(string perno, string beginDate, string endDate)
        {
            return IoInfo.PersonMergeIo(perno, beginDate, endDate);
        }

        public int GetCountOfIoReqs(string adminPerno)
        {
            // The count covers the in/out requests waiting for this manager.
            return IoInfo.CountIoListForAdmins(adminPerno);
        }

        public DataSet GetClockDumpWithPic(string employeeId, string fromDate, string toDate)
        {
            // Clock dump rows with their pictures come from the WinKart service's ClockDmp, not
            // the domain.
            return WinKartWebService.Infrastructure.DAL.ClockDmp.GetClockDumpWithPic(employeeId, fromDate, toDate);
        }

        public DataSet GetIoWithKartAndPic(string employeeId, string fromDate, string toDate, string year)
        {
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetIoWithKartAndPic(employeeId, fromDate, toDate, year);
        }

        public DataSet GetFullIoWithKartAndPic(string employeeId, string fromDate, string toDate, string year)
        {
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetFullIoWithKartAndPic(employeeId, fromDate, toDate, year);
        }

        public List<string> GetPeriodBeginAndEndDateIo(string perno, string periodNumber, int year)
        {
            // perno is passed by ref, so the callee may change this method's copy; the caller's
            // string stays as it was.
            return WinKartWebService.Infrastructure.BAL.PrdWork.GetPeriodBeginAndEndDateIo(ref perno, periodNumber, year);
        }

        public List<EmployeeIoDetails> PersonIoInfo(string perno, string beginDate, string endDate)
        {
            // Same person and dates as GetPersonIoInfo, but from the service layer and as typed
            // EmployeeIoDetails objects instead of a DataSet.
            return WinKartWebService.Infrastructure.DAL.IoInfo.PersonIoInfo(perno, beginDate, endDate);
        }

        public List<EmployeeMergeIo> GetPersonMergeIo2(string perno, string beginDate, string endDate)
        {
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetPersonMergeIo(perno, beginDate, endDate);
        }

        public DataSet GetEmployeeIoInfo(string perno, string fromDate, string toDate, string year, Utility.Paging paging, out int totalRow)
        {
            // totalRow receives the full row count while the DataSet holds the page the paging
            // asks for.
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetEmployeeIoInfo(perno, fromDate, toDate, year, paging, out totalRow);
        }

        public DataSet GetVacationMissionInfo(string perno, string fromDate, string toDate, string year, Utility.Paging paging, out int totalRow)
        {
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetVacationMissionInfo(perno, fromDate, toDate, year, paging, out totalRow);
        }

        public DataSet GetClockDumpInfo(string perno, string fromDate, string toDate, string year, Utility.Paging paging, out int totalRow)
        {
            return WinKartWebService.Infrastructure.DAL.ClockDmp.GetClockDumpInfo(perno, fromDate, toDate, year, paging, out totalRow);
        }

        public DataSet GetMonthlyWork(string employeeIds, int year, int month, Utility.Paging paging, out int totalRow)
        {
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetMonthlyWork(employeeIds, year, month, paging, out totalRow);
        }

        public bool Insert(WinKartWebService.Infrastructure.Entities.Entities.IoInfo ioInfo, int duration, string lastEditUserCode, string lastEditDate, string year)
        {
            // The entity IoInfo is the service's own type, written with its duration and last-edit
            // user and date for the given year.
            return WinKartWebService.Infrastructure.DAL.IoInfo.Insert(ioInfo, duration, lastEditUserCode, lastEditDate, year);
        }

        public DataSet GetIo(string perNo, string beginDate, string beginTime, string year)
        {
            return WinKartWebService.Infrastructure.BAL.IoInfo.GetIoInfo(perNo, beginDate, beginTime, year);
        }

        public static int GetIoCountForOneDay(string perno, string date)
        {
            // These three counts are static, so callers reach them without an IODAL instance, and
            // each counts one person's records on one date.
            return WinKartWebService.Infrastructure.DAL.IoInfo.GetIoCountForOneDay(perno, date);
        }

        public static int GetMissionCountForOneDay(string perno, string date)
        {
            return WinKartWebService.Infrastructure.DAL.DailyMission.GetMissionCountForOneDay(perno, date);
        }

        public static int GetVacationCountForOneDay(string perno, string date)
        {
            return WinKartWebService.Infrastructure.DAL.DailyVacation.GetVacationCountForOneDay(perno, date);
        }
    }
}
