/*
 * Manages attendance in/out records between web callers and the data layer: it normalizes
 * personnel numbers, validates dates and times, calls IODAL and the personnel DAL/BLL objects, and
 * turns the returned DataTables into typed lists. Most public methods report through
 * ResultOfMethod, with Status "1" for success, "-1" for failure and "0" meaning validation passed,
 * or through a list holding one item with Status -1 when an exception is caught. AddIo runs
 * IsValidIoOnfo before writing, and RejectinOut and ReturnInOut run IsValidReturnInfo first. The
 * two period methods append to the instance list _employeeList and return it, so their results
 * build up on one IOBLL instance.
 */
using Briraria.WebKart.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WinKartWebService.Infrastructure.Common;
using WinKartWebService.Infrastructure.DAL;
using static WinKartWebService.Infrastructure.Entities.Entities;
using ClockDump = WinKartWebService.Infrastructure.Entities.Entities.ClockDump;
using IoInfo = WinKartWebService.Infrastructure.Entities.Entities.IoInfo;

namespace WebKartLib.Infrastructure.BusinessLL
{
    /// <summary>
    /// Each instance creates its own DAL and BLL helpers through the field initializers at the end
    /// of the class, so nothing is shared between instances.
    /// </summary>
    public class IOBLL
    {
        /// <summary>
        /// Creates a new in/out record when id is null or empty and updates the record with that id
        /// otherwise, after the date and time pass IsValidIoOnfo.
        /// </summary>
        public ResultOfMethod AddIo(string perno,
     string iDate, string iTime,
     string clockValue, string description, string ioKind, string id = null)
        {
            try
            {
                // Holds the text returned by the DAL, which decides both the status and the
                // description of the result.
                string retValue = "";
                // All later checks and the DAL call use the normalized personnel number, not the
                // raw input.
                perno = Utility.CreateValidPerson(perno);

                var resultOfMethod = new ResultOfMethod();
                // The normalized perno is passed to IsValidIoOnfo whether or not an id is given.
                if (id != null)
                {
                    resultOfMethod = IsValidIoOnfo(perno, iDate, iTime);
                }
                else
                {
                    resultOfMethod = IsValidIoOnfo(perno, iDate, iTime);
                }

                // Any status other than "0" means a validation step failed; the result already
                // carries the matching resource message, so it is returned unchanged.
                if (resultOfMethod.Status != "0")
                {
                    return resultOfMethod;
                }

                // An empty string counts as "no id" here, although the validation branch above
                // only tests for null.
                if (string.IsNullOrEmpty(id))
                {
                    // A blank clockValue is sent as the literal "NULL,NULL", so the DAL always
                    // receives a two-part value.
                    retValue = _iO.AddIo(perno, iDate, iTime, ioKind, description, string.IsNullOrWhiteSpace(clockValue) ? "NULL,NULL" : clockValue, new BrirariaResourceManagerBLL());
                }
                else
                {
                    retValue = _iO.UpdateIo(perno, iDate, iTime, ioKind, description, id, string.IsNullOrWhiteSpace(clockValue) ? "NULL,NULL" : clockValue, new BrirariaResourceManagerBLL());
                }
                // Only the resource texts requestRegister or deletedRequest count as success
                // (Status "1"); any other DAL text gives "-1". In both cases the DAL text becomes
                // the description, so the caller always sees the DAL's own message.
                return new ResultOfMethod
                {
                    Status =
                        (retValue == Properties.BrirariaResourceManager.requestRegister ||
                         retValue == Properties.BrirariaResourceManager.deletedRequest)
                            ? "1"
                            : "-1",
                    Description = (retValue == Properties.BrirariaResourceManager.requestRegister ||
                                   retValue == Properties.BrirariaResourceManager.deletedRequest)
                                      ? retValue
                                      : retValue
                };
            }
            catch (Exception)
            {
                // Any exception, including one from the DAL or from perno normalization, becomes a
                // generic error result.
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }

        }

        /// <summary>
        /// Records an in/out entry together with longitude, latitude and an image sent as text,
        /// always through the DAL's add path; the id parameter is not read in the body.
        /// </summary>
        public ResultOfMethod AddIoWithLocation(string perno,
      string iDate, string iTime,
      string clockValue, string description, string ioKind, string lon, string lat, string image, string id = null)
        {
            try
            {
                string retValue = "";
                perno = Utility.CreateValidPerson(perno);

                // The first 31 characters of image are dropped before Base64 decoding. A null
                // image, a string shorter than 31 characters or invalid Base64 throws, and the
                // catch below turns that into the error result.
                byte[] imageByteArray = Convert.FromBase64String((image).Substring(31));
                retValue = _iO.AddIoWithLocation(perno, iDate, iTime, ioKind, description, string.IsNullOrWhiteSpace(clockValue) ? "NULL,NULL" : clockValue, new BrirariaResourceManagerBLL(), lon, lat, imageByteArray);
                // Uses the same success rule as AddIo: only the requestRegister or deletedRequest
                // resource text gives Status "1".
                return new ResultOfMethod
                {
                    Status =
                        (retValue == Properties.BrirariaResourceManager.requestRegister ||
                         retValue == Properties.BrirariaResourceManager.deletedRequest)
                            ? "1"
                            : "-1",
                    Description = (retValue == Properties.BrirariaResourceManager.requestRegister ||
                                   retValue == Properties.BrirariaResourceManager.deletedRequest)
                                      ? retValue
                                      : retValue
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }

        }

        /// <summary>
        /// Returns one person's in/out records between two dates, filtered by a search kind and
        /// sorted as asked. Rows with the kind's status get the delete-rejected permission flag.
        /// </summary>
        public List<WebIoList> GetIoListForArchive(string perno, string beginDate, string endDate,
            string searchKind, string sortType, string sortExpression, bool isPaging = false)
        {
            try
            {
                // The same normalized perno feeds both the list query and the permission lookup
                // further down.
                perno = Utility.CreateValidPerson(perno);
                DataTable dtblWebIoListForArchive = null;
                string statusType = "";
                // CheckDate validates the range and writes a status text into statusType; on
                // failure that text comes back in a one-item list with Status -1.
                if (_brirariaUtility.CheckDate(beginDate, endDate, out statusType))
                {
                    // Turns the search kind code into a WHERE fragment; an unknown code gives an
                    // empty string, which is passed to the DAL as is.
                    string dateWhereState = SearchKindMode(searchKind);
                    dtblWebIoListForArchive = _iO.GetIoListForArchive(perno, beginDate, endDate, dateWhereState, sortType, sortExpression, isPaging);
                    // A table that is not attached to a DataSet is treated as "no data" and
                    // returns an empty list.
                    if (dtblWebIoListForArchive.DataSet != null)
                    {
                        // Only rows with at least one null in these four columns are visited.
                        // Nulls become "" or 0 (or " " for ClockName), so the ToList mapping into
                        // WebIoList does not meet DBNull.
                        foreach (DataRow row in dtblWebIoListForArchive.Select("ClockMachineNo IS NULL OR ClockName IS NULL OR EvacuationSystem IS NULL OR Id IS NULL"))
                        {
                            if (row["ClockMachineNo"].Equals(DBNull.Value)) { row["ClockMachineNo"] = ""; }
                            if (row["EvacuationSystem"].Equals(DBNull.Value)) { row["EvacuationSystem"] = 0; }
                            if (row["ClockName"].Equals(DBNull.Value)) { row["ClockName"] = " "; }
                            if (row["Id"].Equals(DBNull.Value)) { row["Id"] = 0; }
                        }
                        // Commits the replaced values so the rows carry no pending changes before
                        // the column types and defaults are altered.
                        dtblWebIoListForArchive.AcceptChanges();
                        // Defaults apply only to rows added later; they do not touch the existing
                        // rows cleaned above.
                        dtblWebIoListForArchive.Columns["ClockMachineNo"].DefaultValue = "";
                        dtblWebIoListForArchive.Columns["EvacuationSystem"].DefaultValue = 0;
                        dtblWebIoListForArchive.Columns["ClockName"].DefaultValue = " ";
                        dtblWebIoListForArchive.Columns["Id"].DefaultValue = 0;
                    }
                    else
                    {
                        return new List<WebIoList> { };
                    }
                }
                else
                {
                    return new List<WebIoList> { new WebIoList { Status = -1, StatusType = statusType } };
                }
                // Io_Type is switched to Int32 so it maps onto an integer property of WebIoList.
                dtblWebIoListForArchive = _brirariaUtility.ChangeColumnDataType(dtblWebIoListForArchive, "Io_Type", typeof(Int32));

                // The delete-rejected permission is looked up once for the person and copied onto
                // each qualifying item, not queried per row.
                var AbleToDeleteRejectedPage = _personel.AbleToDeleteRejectedPage(perno);
                List<WebIoList> retValue = dtblWebIoListForArchive != null ? dtblWebIoListForArchive.ToList<WebIoList>() : null;
                // If the table is null, retValue is null and Count throws; the catch then returns
                // the error list.
                if (retValue.Count > 0)
                {
                    foreach (WebIoList webIoListItem in retValue)
                    {
                        // Only items whose Status is 1 get the flag; every other item keeps
                        // whatever ToList set.
                        if (webIoListItem.Status == 1)
                        {
                            webIoListItem.AbleToDeleteRejectedPage = AbleToDeleteRejectedPage;
                        }
                    }
                }

                return retValue;
            }
            catch (Exception)
            {
                return new List<WebIoList> { new WebIoList { Status = -1, StatusType = Properties.BrirariaResourceManager.error } };
            }
        }

        /// <summary>
        /// Returns the detail rows of one in/out record identified by id within year, with nulls in
        /// the display columns replaced.
        /// </summary>
        public List<WebIoDetailList> GetIoDetail(string id, string year)
        {
            try
            {
                var dsWebIoDetailList = _iO.GetIoDetail(id, year);
                // Only rows with a null in one of these eight columns are rewritten; text columns
                // get "" and the numeric ComCode and EvacuationSystem get 0.
                foreach (DataRow row in dsWebIoDetailList.Tables[0].Select("ClockMachineNo IS null OR ClockName IS null OR AdminDescription IS NULL OR UserDescription IS NULL OR SystemName IS NULL OR Code IS NULL OR EvacuationSystem IS NULL OR ComCode IS NULL"))
                {
                    if (row["ClockMachineNo"].Equals(DBNull.Value)) { row["ClockMachineNo"] = ""; }
                    if (row["ClockName"].Equals(DBNull.Value)) { row["ClockName"] = ""; }
                    if (row["AdminDescription"].Equals(DBNull.Value)) { row["AdminDescription"] = ""; }
                    if (row["UserDescription"].Equals(DBNull.Value)) { row["UserDescription"] = ""; }
                    if (row["SystemName"].Equals(DBNull.Value)) { row["SystemName"] = ""; }
                    if (row["Code"].Equals(DBNull.Value)) { row["Code"] = ""; }
                    if (row["ComCode"].Equals(DBNull.Value)) { row["ComCode"] = 0; }
                    if (row["EvacuationSystem"].Equals(DBNull.Value)) { row["EvacuationSystem"] = 0; }
                }
                // Commits the edits before new defaults are set; the defaults (mostly " ") only
                // affect rows added afterwards, not the cleaned rows, which hold "".
                dsWebIoDetailList.Tables[0].AcceptChanges();
                dsWebIoDetailList.Tables[0].Columns["ClockMachineNo"].DefaultValue = " ";
                dsWebIoDetailList.Tables[0].Columns["ClockName"].DefaultValue = " ";
                dsWebIoDetailList.Tables[0].Columns["AdminDescription"].DefaultValue = " ";
                dsWebIoDetailList.Tables[0].Columns["UserDescription"].DefaultValue = " ";
                dsWebIoDetailList.Tables[0].Columns["SystemName"].DefaultValue = " ";
                dsWebIoDetailList.Tables[0].Columns["Code"].DefaultValue = "";
                dsWebIoDetailList.Tables[0].Columns["ComCode"].DefaultValue = 0;
                dsWebIoDetailList.Tables[0].Columns["EvacuationSystem"].DefaultValue = 0;

                // Maps the first table of the DataSet onto WebIoDetailList; any other tables are
                // ignored.
                return dsWebIoDetailList.Tables[0].ToList<WebIoDetailList>();
            }
            catch (Exception)
            {
                // The error text goes into UserDescription, the field a caller shows for this list
                // type.
                return new List<WebIoDetailList> { new WebIoDetailList { Status = -1, UserDescription = Properties.BrirariaResourceManager.error } };
            }
        }

        /// <summary>
        /// Passes the raw DataSet back from the DAL; unlike most methods here, any exception is
        /// rethrown to the caller.
        /// </summary>
        public DataSet GetPersonIoInfoClockDump(string perno, string beginDate, string endDate)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                return _iO.GetPersonIoInfoClockDump(perno, beginDate, endDate);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Returns one person's paired entry/exit rows between two dates, or a one-item list when
        /// there are none.
        /// </summary>
        public List<WePersonIoInfo> GetPersonIoInfo(string perno, string beginDate, string endDate)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                DataTable dtblPersonioInfo = new DataTable();
                var dsPersonIoInfo = _iO.GetPersonIoInfo(perno, beginDate, endDate);
                // The cleanup only runs when the first table has rows; with no rows,
                // dtblPersonioInfo stays an empty table and the check below returns the "no info"
                // item instead.
                if (dsPersonIoInfo.Tables[0]?.Rows.Count != 0)
                {
                    foreach (DataRow row in dsPersonIoInfo.Tables[0].Select("BeginDate IS null OR BeginTime IS null OR EndDate IS NULL OR EndTime IS NULL OR Duration IS NULL OR DMP IS NULL OR EnterDayName IS NULL "))
                    {
                        // Every listed column gets "" for a null cell, including DMP, whose
                        // default for new rows is 0.
                        if (row["BeginDate"].Equals(DBNull.Value)) { row["BeginDate"] = ""; }
                        if (row["BeginTime"].Equals(DBNull.Value)) { row["BeginTime"] = ""; }
                        if (row["EndDate"].Equals(DBNull.Value)) { row["EndDate"] = ""; }
                        if (row["EndTime"].Equals(DBNull.Value)) { row["EndTime"] = ""; }
                        if (row["Duration"].Equals(DBNull.Value)) { row["Duration"] = ""; }
                        if (row["DMP"].Equals(DBNull.Value)) { row["DMP"] = ""; }
                        if (row["EnterDayName"].Equals(DBNull.Value)) { row["EnterDayName"] = ""; }
                    }
                    dsPersonIoInfo.Tables[0].AcceptChanges();

                    dsPersonIoInfo.Tables[0].Columns["BeginDate"].DefaultValue = " ";
                    dsPersonIoInfo.Tables[0].Columns["BeginTime"].DefaultValue = " ";
                    dsPersonIoInfo.Tables[0].Columns["EndDate"].DefaultValue = " ";
                    dsPersonIoInfo.Tables[0].Columns["EndTime"].DefaultValue = " ";
                    dsPersonIoInfo.Tables[0].Columns["Duration"].DefaultValue = " ";
                    dsPersonIoInfo.Tables[0].Columns["DMP"].DefaultValue = 0;
                    dsPersonIoInfo.Tables[0].Columns["EnterDayName"].DefaultValue = " ";


                    // Status and Description columns are added so the ToList mapping can fill
                    // those WePersonIoInfo properties, which the query does not return.
                    dtblPersonioInfo = _brirariaUtility.AddColumnToDataTable(dsPersonIoInfo.Tables[0], "Status", typeof(Int32));
                    dtblPersonioInfo = _brirariaUtility.AddColumnToDataTable(dsPersonIoInfo.Tables[0], "Description", typeof(string));
                }
                if (dsPersonIoInfo.Tables[0]?.Rows.Count != 0)
                {
                    return dtblPersonioInfo.ToList<WePersonIoInfo>();
                }
                // An empty result is reported as success (Status 1) with the NotExistInfo message,
                // not as an error.
                return new List<WePersonIoInfo> { new WePersonIoInfo { Status = 1, Description = Properties.BrirariaResourceManager.NotExistInfo } };
            }
            catch (Exception)
            {
                return new List<WePersonIoInfo> { new WePersonIoInfo { Status = -1, Description = Properties.BrirariaResourceManager.error } };
            }
        }

        /// <summary>
        /// Works out which actions (approve, reject, return, delete) an admin may take on an in/out
        /// request page from the request status, the admin's role and the approval degree.
        /// </summary>
        public WebIoInfoPageStateForAdmin GetIoInfoDetailForAdmin(string pagePerno, string section, string status, string adminPerno)
        {
            try
            {
                var retVal = new WebIoInfoPageStateForAdmin();
                adminPerno = Utility.CreateValidPerson(adminPerno);
                pagePerno = Utility.CreateValidPerson(pagePerno);
                // Every action starts disabled; each block below only switches actions on for its
                // status values. The one exception is the Delete = false line for a free-of-group
                // manager.
                retVal.Approve = false;
                retVal.Reject = false;
                retVal.Return = false;
                retVal.Delete = false;
                // The approval degree is fetched before the status is parsed. A non-numeric status
                // then throws at the first Convert and returns the error object.
                string approveDegree = _iO.GetApproveDegree(pagePerno, section, "-1", status, adminPerno);
                // Status 0 or 4 opens approve, reject and return to any admin; delete also needs
                // the WebKart admin role.
                if (Convert.ToInt32(status) == 0 || Convert.ToInt32(status) == 4)
                {
                    retVal.Approve = true;
                    retVal.Reject = true;
                    retVal.Return = true;
                    if (_personelBLL.IsWebKartAdmin(adminPerno))
                    {
                        retVal.Delete = true;
                    }
                }
                // Statuses 6 to 9 are the multi-level approval stages. Users who are neither
                // WebKart admin nor free-of-group manager are checked against the approval degree;
                // admins and free managers get approve, reject and return outright.
                if (Convert.ToInt32(status) >= 6 && Convert.ToInt32(status) <= 9)
                {
                    if ((!_personelBLL.IsWebKartAdmin(adminPerno)) && (!_personel.IsFreeOFGroupManager(adminPerno)))
                    {
                        // With hierarchy 37 in this section the admin may act only on the stage
                        // just before theirs. Example: status 7 and degree "8" gives 7 + 1 = 8, so
                        // actions are enabled; degree "9" leaves them off.
                        if (_personelBLL.HasHierarchy(adminPerno, 37, section))
                        {
                            if (Convert.ToInt32(status) + 1 == Convert.ToInt32(approveDegree))
                            {
                                retVal.Approve = true;
                                retVal.Reject = true;
                                retVal.Return = true;
                                retVal.Delete = false;
                            }
                        }
                        else
                        {
                            // Without that hierarchy any degree above the status is enough.
                            // Example: status 6 and degree "9" passes because 6 < 9; an empty
                            // degree leaves everything disabled.
                            if ((!string.IsNullOrEmpty(approveDegree)) && Convert.ToInt32(status) < Convert.ToInt32(approveDegree))
                            {
                                retVal.Approve = true;
                                retVal.Reject = true;
                                retVal.Return = true;
                                retVal.Delete = false;
                            }
                        }
                    }
                    else
                    {
                        retVal.Approve = true;
                        retVal.Reject = true;
                        retVal.Return = true;
                        // A free-of-group manager never gets delete for statuses 6 to 9; a WebKart
                        // admin keeps the false set at the top, so delete stays off here for both.
                        if (_personel.IsFreeOFGroupManager(adminPerno))
                        {
                            retVal.Delete = false;
                        }
                    }
                }

                // Status 2, together with 1, 10 and 11 below, is a closed state; in these states
                // only a WebKart admin gains delete.
                if (Convert.ToInt32(status) == 2 && _personelBLL.IsWebKartAdmin(adminPerno))
                {
                    retVal.Delete = true;
                }

                if (Convert.ToInt32(status) == 10 || Convert.ToInt32(status) == 1)
                {
                    if (_personelBLL.IsWebKartAdmin(adminPerno))
                    {
                        retVal.Delete = true;
                    }
                }

                // Status 11 gives a WebKart admin every action, so after this block that admin has
                // approve, reject, return and delete.
                if (Convert.ToInt32(status) == 11 && _personelBLL.IsWebKartAdmin(adminPerno))
                {
                    retVal.Approve = true;
                    retVal.Reject = true;
                    retVal.Return = true;
                    retVal.Delete = true;
                }

                return retVal;
            }
            catch (Exception)
            {
                // The error object still has all four action flags false, since it is a fresh
                // instance.
                return new WebIoInfoPageStateForAdmin { Status = -1, UserDescription = Properties.BrirariaResourceManager.error };
            }
        }

        /// <summary>
        /// Returns the in/out requests an admin can see between two dates. It can be limited to a
        /// section, to requests the admin edited, or to those the admin can still approve.
        /// </summary>
        public List<WebIoListForAdmin> GetIoListForAdmin(string adminPerno, string beginDate, string endDate,
    string searchKind, string section, bool editedByMe, bool onlyCanApprove)
        {
            try
            {
                adminPerno = Utility.CreateValidPerson(adminPerno);
                DataTable dtblWebIoListForAdmin = null;
                string statusType = "";
                if (_brirariaUtility.CheckDate(beginDate, endDate, out statusType))
                {
                    // A section of "-1" is sent to the DAL as an empty string.
                    if (section == "-1") { section = ""; }
                    string dateWhereState = SearchKindModeForInOutRequest(searchKind);
                    // In approvable-only mode, kind "1" keeps its pending-status filter and kind
                    // "6" is mapped to the same filter. Any other kind gets "status = -1".
                    // Example: kind "3" with onlyCanApprove sends "status = -1" instead of "
                    // status = 1 ".
                    if (onlyCanApprove)
                    {
                        if (searchKind != "1") { dateWhereState = "status = -1"; }
                        if (searchKind == "6") dateWhereState = SearchKindModeForInOutRequest("1");
                    }
                    // Persian digits in the admin number and both dates are turned into Latin
                    // digits before the query.
                    dtblWebIoListForAdmin = _iO.GetIoListForAdmin(adminPerno.ConevertFarsiNumberToLatin(), beginDate.ConevertFarsiNumberToLatin(),
                        endDate.ConevertFarsiNumberToLatin(), dateWhereState, section, editedByMe, onlyCanApprove);
                    // Only ClockName and EvacuationSystem are cleaned here; other nullable columns
                    // reach ToList unchanged.
                    foreach (DataRow row in dtblWebIoListForAdmin.Select("ClockName IS NULL OR EvacuationSystem IS NULL"))// for rows is null
                    {
                        if (row["EvacuationSystem"].Equals(DBNull.Value)) { row["EvacuationSystem"] = 0; }
                        if (row["ClockName"].Equals(DBNull.Value)) { row["ClockName"] = " "; }
                    }
                    dtblWebIoListForAdmin.AcceptChanges();
                    dtblWebIoListForAdmin.Columns["EvacuationSystem"].DefaultValue = 0;
                    dtblWebIoListForAdmin.Columns["ClockName"].DefaultValue = " ";
                }
                else
                {
                    return new List<WebIoListForAdmin> { new WebIoListForAdmin { Status = -1, StatusType = statusType } };
                }
                // Io_Type is converted to Int32 for the typed mapping, as in GetIoListForArchive.
                dtblWebIoListForAdmin = _brirariaUtility.ChangeColumnDataType(dtblWebIoListForAdmin, "Io_Type", typeof(Int32));
                return dtblWebIoListForAdmin != null ? dtblWebIoListForAdmin.ToList<WebIoListForAdmin>() : null;
            }
            catch (Exception)
            {
                return new List<WebIoListForAdmin> { new WebIoListForAdmin { Status = -1, StatusType = Properties.BrirariaResourceManager.error } };
            }
        }

        /// <summary>
        /// Returns the in/out rows of one date for a section as the given admin sees them, with
        /// empty Status and Description columns added for the mapping.
        /// </summary>
        public List<WeIoInfoInSpecifctDate> GetIoInfoInDate(string iDate, string sectionCode, string adminPerno)
        {
            try
            {
                adminPerno = Utility.CreateValidPerson(adminPerno);
                var dsIoInfoInSpecifctDate = _iO.GetIoInfoInDate(iDate, sectionCode, adminPerno);
                // The return value of this first call is not used; the table from the second call
                // below is the one that is mapped.
                _brirariaUtility.AddColumnToDataTable(dsIoInfoInSpecifctDate.Tables[0], "Status", typeof(Int32));

                return _brirariaUtility.AddColumnToDataTable(dsIoInfoInSpecifctDate.Tables[0], "Description", typeof(string)).ToList<WeIoInfoInSpecifctDate>();
            }
            catch (Exception)
            {
                return new List<WeIoInfoInSpecifctDate> { new WeIoInfoInSpecifctDate { Status = -1, Description = Properties.BrirariaResourceManager.error } };
            }
        }

        /// <summary>
        /// Checks a proposed in/out date and time against format, the future, the same-day settings
        /// and the allowed range. It returns at the first failure, so only one message is ever
        /// reported.
        /// </summary>
        public ResultOfMethod IsValidIoOnfo(string perno, string iDate, string iTime)
        {
            var resultOfMethod = new ResultOfMethod { Status = "0", Description = "" };
            // The WebKart settings are read once here for the same-day rules; the range check
            // below reads them again.
            var webSetting = WebSetting.ReadWebKartSetting();
            if (!iDate.CheckInputDate())
            {
                resultOfMethod.Status = "-1";
                resultOfMethod.Description = Properties.BrirariaResourceManager.wrongDate;
                return resultOfMethod;
            }
            if (!iTime.CheckInputTime())
            {
                resultOfMethod.Status = "-1";
                resultOfMethod.Description = Properties.BrirariaResourceManager.wrongTime;
                return resultOfMethod;
            }

            // The date strings are compared ordinally, character by character. Any positive result
            // means iDate sorts after today's value at index 3 of TodayDate, and that counts as a
            // future date.
            if (string.CompareOrdinal(iDate, BrirariaUtility.TodayDate()[3].ToString()) >= 1)
            {
                resultOfMethod.Status = "-1";
                resultOfMethod.Description = Properties.BrirariaResourceManager.ioWrongDate;
                return resultOfMethod;
            }

            // With AllowIoInCurrentDay "0", a record for today is refused. The input date is
            // converted from the Shamsi calendar to a Gregorian DateTime and compared with
            // DateTime.Now.
            if (webSetting.AllowIoInCurrentDay == "0")
            {
                if (iDate.ConvertShamsiToMiladi().Date == DateTime.Now.Date)
                {
                    resultOfMethod.Status = "-1";
                    resultOfMethod.Description = Properties.BrirariaResourceManager.IoNotInRange;
                    return resultOfMethod;
                }
            }

            // With AllowIoInCurrentDay "1" and IoEndDay "0", only today's date is accepted. Any
            // other date gets the ioWrongDate message.
            if (webSetting.AllowIoInCurrentDay == "1" && webSetting.IoEndDay == "0")
            {
                if (iDate.ConvertShamsiToMiladi().Date != DateTime.Now.Date)
                {
                    resultOfMethod.Status = "-1";
                    resultOfMethod.Description = Properties.BrirariaResourceManager.ioWrongDate;
                    return resultOfMethod;
                }
            }

            // The last check uses the same date as both the start and the end of the range, with
            // the IO request type, so the single day must fall inside the allowed window.
            if (!BrirariaUtility.checkInvalidRange(WebSetting.ReadWebKartSetting(), perno, iDate, iDate, BrirariaUtility.requestTypeEnum.IO))
            {
                resultOfMethod.Status = "-1";
                resultOfMethod.Description = Properties.BrirariaResourceManager.IoNotInRange;
                return resultOfMethod;
            }

            return resultOfMethod;
        }

        /// <summary>
        /// Blocks reject or return actions when the admin has no status. The message comes from the
        /// resource property InsuficentPerivilageForApproveDenyReturnRequest.
        /// </summary>
        public ResultOfMethod IsValidReturnInfo(string adminStatus)
        {
            var retVal = new ResultOfMethod();
            string retValue = "";
            if (string.IsNullOrEmpty(adminStatus))
            {
                retValue = new BrirariaResourceManagerBLL().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            if (string.IsNullOrEmpty(retValue))
            {
                // When adminStatus is set, a default ResultOfMethod is returned with Status unset.
                // Callers only compare against "-1", so that result counts as passing.
                return retVal;
            }
            return new ResultOfMethod { Status = "-1", Description = retValue };
        }

        /// <summary>
        /// Validates a date range and a person before a person's in/out report is shown. Its
        /// description is either an error text or an instruction naming GetPersonIoInfo.
        /// </summary>
        public ResultOfMethod CheckValidInfoForPersonIoInfo(string perno, string beginDate, string endDate, string personSelectedValue)
        {
            var personelBLL = new PersonelBLL();
            string retValue = "";
            if (beginDate.CheckInputDate() && endDate.CheckInputDate())
            {
                // CompareDates codes are handled as 2 for the CompareDates message, 1 for a valid
                // range and 3 for a span over one year. Any other code leaves retValue empty,
                // which still gives Status "-1".
                int compareResult = BrirariaUtility.CompareDates(beginDate, endDate);
                if (compareResult == 2)
                {
                    retValue = Properties.BrirariaResourceManager.CompareDates;
                }
                else if (compareResult == 1)
                {
                    string selectedPerson = string.Empty;
                    try
                    {
                        if (string.IsNullOrEmpty(perno) && string.IsNullOrEmpty(personSelectedValue))
                        {
                            retValue = Properties.BrirariaResourceManager.fillDropListOrPerno;
                        }
                        else
                        {
                            // A typed perno wins over the drop-down value. The lookup then returns
                            // a Code of -1 when no match is found, and in that case the typed
                            // perno is kept.
                            selectedPerson = string.IsNullOrEmpty(perno) ? personSelectedValue : perno;
                            var persons = personelBLL.GetPersonByNameORperno(selectedPerson);
                            perno = persons[0].Code == -1 ? perno : persons[0].Code.ToString();
                            if (string.IsNullOrEmpty(perno))
                            {
                                retValue = Properties.BrirariaResourceManager.notExistingPerson;
                            }
                            else if (!personelBLL.IsWebKartAdmin(perno))
                            {
                                var dataBaseBLL = new DataBaseBLL();
                                int pernoLength = dataBaseBLL.GetPernoLenghtInWinkart(selectedPerson);
                                // The loop runs pernoLength + 1 times, because it uses <=.
                                // Example: a length of 3 puts four spaces in front of
                                // selectedPerson.
                                for (int i = 0; i <= pernoLength; i++)
                                {
                                    selectedPerson = " " + selectedPerson;
                                }
                                retValue = "Now You Find " + selectedPerson + " On Your Persons List And Select It; If You Can't Find It,  Show " + Properties.BrirariaResourceManager.canNotAccessThisPerson + " Message To Person. Else Call GetPersonIoInfo Method";
                            }
                        }
                    }
                    catch
                    {
                        retValue = Properties.BrirariaResourceManager.notValidFunction;
                    }
                }
                else if (compareResult == 3)
                {
                    retValue = Properties.BrirariaResourceManager.dateDifferenceMoreThanOneYear;
                }
            }
            else
            {
                retValue = Properties.BrirariaResourceManager.wrongDate;
            }
            // Status "1" depends only on the text containing "GetPersonIoInfo", which only the
            // instruction message built above does.
            return new ResultOfMethod { Status = !retValue.Contains("GetPersonIoInfo") ? "-1" : "1", Description = retValue };
        }

        /// <summary>
        /// Reports whether clock selection is on. The bool's ToString gives Status "True" or
        /// "False", and the description names the next step.
        /// </summary>
        public List<ResultOfMethod> GetClockSetting()
        {
            bool clockSelection = BrirariaUtility.getClockSelection();
            return new List<ResultOfMethod> { new ResultOfMethod { Status = clockSelection.ToString(), Description = clockSelection ? "Call 'GetClocksList' Method" : "Disable Clocks List" } };
        }

        public List<ClockList> GetClocksList()
        {
            try
            {
                // Maps the first table of the clock list onto ClockList. On an exception a single
                // item with Code "-1" carries the error text.
                return _iO.GetClocksList().Tables[0].ToList<ClockList>();
            }
            catch (Exception)
            {
                return new List<ClockList> { new ClockList { Code = "-1", Name = Properties.BrirariaResourceManager.error } };
            }
        }

        /// <summary>
        /// Deletes one in/out record by id. The DAL's bool chooses between the deleteRequest
        /// message and the error message.
        /// </summary>
        public ResultOfMethod DeleteInOut(string id)
        {
            try
            {
                bool isDeleted = _iO.DeleteInOut(id);
                return new ResultOfMethod { Status = isDeleted ? "1" : "-1", Description = isDeleted ? Properties.BrirariaResourceManager.deleteRequest : Properties.BrirariaResourceManager.error };
            }
            catch (Exception)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }
        }

        /// <summary>
        /// Returns the approval degree text from the DAL as the Description, with Status "1". Both
        /// personnel numbers are normalized first, including a null admin number.
        /// </summary>
        public ResultOfMethod GetApproveDegree(string perno, string section, string pageType, string status, string adminPerNo = null)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                adminPerNo = Utility.CreateValidPerson(adminPerNo);
                string approveDegree = _iO.GetApproveDegree(perno, section, pageType, status, adminPerNo);
                return new ResultOfMethod { Status = "1", Description = approveDegree };
            }
            catch
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }
        }

        /// <summary>
        /// Returns UI instructions as text, not a value. Evacuation system 1 yields the block that
        /// shows the IO controls; any other value only sets the system name label.
        /// </summary>
        public ResultOfMethod SetEvacautionSetting(int evacuationSystem, string clockName)
        {
            try
            {
                string retValue = "";
                if (evacuationSystem == 1)
                {
                    retValue = "Set rdbIO.Visible = true;" + Environment.NewLine +
                               "if (ioType == 1 || ioType == 2) { rdbIO.SelectedValue = ioType.ToString();}" + Environment.NewLine +
                               "lblIoPageType.Visible = true;" + Environment.NewLine +
                               "txtIoTime.Visible = true;" + Environment.NewLine +
                               "rdbIO.Visible = true;" + Environment.NewLine + Environment.NewLine +
                               "txtIoTime.Text = BrirariaUtility.ConevertFarsiNumberToLatin(clockTime);" + Environment.NewLine +
                               "lblSystemName.Text = BrirariaUtility.ConevertLatinNumberToFarsi(systemName);" + Environment.NewLine;
                }
                else
                {
                    if (string.IsNullOrEmpty(clockName))
                    {
                        // With no clock name, a fixed label string is used instead of the clock
                        // name.
                        retValue = "Set lblSystemName.Text = 'ثبت توسط کاربر';";
                    }
                    else
                    {
                        retValue = "Set lblSystemName.Text = clockName;";
                    }
                }
                return new ResultOfMethod { Status = "1", Description = retValue };
            }
            catch (Exception)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }
        }

        /// <summary>
        /// Rejects a request page after IsValidReturnInfo confirms the admin has a status. A false
        /// from the DAL gives the error message.
        /// </summary>
        public ResultOfMethod RejectinOut(string pageNo, string rejectBy, string reaonOfAdmin, string adminStatus)
        {
            try
            {
                rejectBy = Utility.CreateValidPerson(rejectBy);
                var resultOfMethod = IsValidReturnInfo(adminStatus);
                if (resultOfMethod.Status == "-1")
                {
                    return resultOfMethod;
                }
                bool isRejected = _iO.RejectInOut(pageNo, rejectBy, reaonOfAdmin);
                return new ResultOfMethod { Status = isRejected ? "1" : "-1", Description = isRejected ? Properties.BrirariaResourceManager.rejectRequest : Properties.BrirariaResourceManager.error };
            }
            catch (Exception)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }
        }

        /// <summary>
        /// Returns a request page to the person under the same admin-status check as RejectinOut.
        /// The returnRequest message is used on success.
        /// </summary>
        public ResultOfMethod ReturnInOut(string pageNo, string returnBy, string reaonOfAdmin, string adminStatus)
        {
            try
            {
                returnBy = Utility.CreateValidPerson(returnBy);
                var resultOfMethod = IsValidReturnInfo(adminStatus);
                if (resultOfMethod.Status == "-1")
                {
                    return resultOfMethod;
                }
                bool isReturned = _iO.ReturnInOut(pageNo, returnBy, reaonOfAdmin);
                return new ResultOfMethod { Status = isReturned ? "1" : "-1", Description = isReturned ? Properties.BrirariaResourceManager.returnRequest : Properties.BrirariaResourceManager.error };
            }
            catch (Exception)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }
        }

        /// <summary>
        /// Approves a request page with its status, type, date, time and year passed straight to
        /// the DAL. Only the approver number is normalized here.
        /// </summary>
        public ResultOfMethod ApproveInOut(string pageNo, string approveBy, string reaonOfAdmin, string status, string inOutType, string date, string time, string year)
        {
            try
            {
                approveBy = Utility.CreateValidPerson(approveBy);
                bool isApproved = _iO.ApproveInOut(pageNo, approveBy, reaonOfAdmin, status, inOutType, date, time, year);
                return new ResultOfMethod { Status = isApproved ? "1" : "-1", Description = isApproved ? Properties.BrirariaResourceManager.approveRequest : Properties.BrirariaResourceManager.error };
            }
            catch (Exception)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error };
            }
        }

        /// <summary>
        /// Turns a search kind code into a WHERE fragment for the archive list. Kind "1" excludes
        /// statuses 1, 10 and 11, kind "5" matches every row, and codes with no case, such as "6",
        /// give an empty string.
        /// </summary>
        private string SearchKindMode(string searchKind)
        {
            string dateWhereState = string.Empty;
            switch (searchKind)
            {
                case "1":
                    dateWhereState = " status <> 1  AND status <> 10 AND status <> 11 ";
                    break;
                case "2":
                    dateWhereState = " status = 10 ";//اصلاحی
                    break;
                case "3":
                    dateWhereState = " status = 1 ";//تائید شده
                    break;
                case "4":
                    dateWhereState = " status = 2 "; //رد شده
                    break;
                case "7":
                    dateWhereState = " status = 11 "; //برداشت شده
                    break;
                case "5":
                    dateWhereState = "1 = 1";
                    break;
                default:
                    break;
            }
            return dateWhereState;
        }

        /// <summary>
        /// Turns a search kind code into a WHERE fragment for the admin list. Kind "1" picks the
        /// pending statuses 0, 4 and anything above 5 except 10 and 11, which covers the stages 6
        /// to 9 that GetIoInfoDetailForAdmin treats as actionable. Kind "2" has no case and gives
        /// an empty string.
        /// </summary>
        private string SearchKindModeForInOutRequest(string searchKind)
        {
            string dateWhereState = string.Empty;
            switch (searchKind)
            {
                case "1":
                    dateWhereState = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11)";
                    break;

                case "3":
                    dateWhereState = " status = 1 ";//تائید شده
                    break;
                case "4":
                    dateWhereState = " status = 2 "; //رد شده
                    break;
                case "5":
                    dateWhereState = " status = 10 ";//بازگشت داده شده
                    break;
                case "6":
                    dateWhereState = " 1 = 1 ";
                    break;
                case "7":
                    dateWhereState = " status = 11 "; //برداشت شده
                    break;
                default:
                    break;
            }
            return dateWhereState;
        }

        /// <summary>
        /// The next five methods only normalize the personnel number and return the DAL result as
        /// is; exceptions reach the caller.
        /// </summary>
        public DataSet GetPersonConflict(string perno, string begindate, string enddate)
        {
            perno = Utility.CreateValidPerson(perno);
            return _iO.GetPersonConflict(perno, begindate, enddate);
        }

        public DataSet GetUnCompleteIo(string begindate, string enddate, string adminperno, string sectionCode)
        {
            adminperno = Utility.CreateValidPerson(adminperno);
            return _iO.GetUnCompleteIo(begindate, enddate, adminperno, sectionCode);
        }

        public DataSet GetCompleteIo(string date, string adminperno, string sectionCode)
        {
            adminperno = Utility.CreateValidPerson(adminperno);
            return _iO.GetCompleteIo(date, adminperno, sectionCode);

        }

        public DataSet GetPersonMergeIo(string perno, string begindate, string enddate)
        {
            perno = Utility.CreateValidPerson(perno);
            return _iO.GetPersonMergeIo(perno, begindate, enddate);

        }

        /// <summary>
        /// Returns the DAL's count of in/out requests for the normalized admin number.
        /// </summary>
        public int GetCountOfIoReqs(string adminPerno)
        {
            adminPerno = Utility.CreateValidPerson(adminPerno);
            return _iO.GetCountOfIoReqs(adminPerno);
        }

        #region Api Section

        /// <summary>
        /// Builds an API list of clock punches and in/out records for an employee in a date range.
        /// Raw punch rows are re-owned by project rules, and punches already covered by an in/out
        /// record are left out.
        /// </summary>
        public List<EmployeeIO> GetPeriodIoInfo(string employeeId, string fromDate, string toDate, string year)
        {
            try
            {
                // A null employeeId stays null and is passed on as is; the DAL receives null in
                // that case.
                employeeId = employeeId == null ? null : Utility.CreateValidPerson(employeeId);
                var fromDateYmd = Utility.ReturnYmdValidDate(fromDate);
                var toDateYmd = Utility.ReturnYmdValidDate(toDate);

                // Punch rows come back as a full year/month/day range. The in/out table queried
                // later uses month/day dates plus a separate year.
                var dsMissingClockInOutWithPeriodManagement = _iO.GetClockDumpWithPic(employeeId, fromDateYmd, toDateYmd);
                if (dsMissingClockInOutWithPeriodManagement != null && dsMissingClockInOutWithPeriodManagement.Tables.Count > 0 && dsMissingClockInOutWithPeriodManagement.Tables[0].Rows.Count > 0)
                {
                    var dsPeriodManagement = PrjRule.GetPrjRule(year);
                    if (dsPeriodManagement != null && dsPeriodManagement.Tables.Count > 0 && dsPeriodManagement.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in dsMissingClockInOutWithPeriodManagement.Tables[0].Rows)
                        {
                            var q1 = row;
                            // Finds rule rows with a non-blank KARTNO equal to the punch's card,
                            // whose BEGINDATE..ENDDATE span holds the punch date. The date's first
                            // five characters are dropped and the slashes removed, so "yyyy/05/10"
                            // becomes 510; a rule from "05/01" (501) to "05/31" (531) matches.
                            var dtablePeriodManagement = dsPeriodManagement.Tables[0].AsEnumerable()
                                .Where(p => p.Field<string>("KARTNO") != null)
                                .Where(p => p.Field<string>("KARTNO").Trim() != string.Empty)
                                .Where(p => p.Field<string>("KARTNO") == q1["KARTNO"].ToString())
                                .Where(p => Convert.ToInt32(p.Field<string>("BEGINDATE").RemoveString("/"))
                                <= Convert.ToInt32(q1["CLOCKDATE"].ToString().Substring(5).RemoveString("/")))
                                .Where(p => Convert.ToInt32(p.Field<string>("ENDDATE").RemoveString("/"))
                                >= Convert.ToInt32(q1["CLOCKDATE"].ToString().Substring(5).RemoveString("/"))).ToList();
                            if (dtablePeriodManagement.Any())
                            {
                                // The first matching rule decides the owner: the punch's PERNO is
                                // overwritten so the match against in/out rows below uses that
                                // person.
                                row["PERNO"] = dtablePeriodManagement[0]["PERNO"];
                            }
                        }
                    }
                }



                // The month/day part of each input date, after its first five characters, is used
                // for the in/out table query.
                fromDateYmd = Utility.ReturnMdValidDate(fromDate.Substring(5));
                toDateYmd = Utility.ReturnMdValidDate(toDate.Substring(5));
                var dsIoTbl = _iO.GetIoWithKartAndPic(employeeId, fromDateYmd, toDateYmd, year);
                // Punch rows are added only when the in/out query returns rows; with an empty
                // in/out table the result gets nothing, even if punches exist.
                if (dsIoTbl != null && dsIoTbl.Tables.Count > 0 && dsIoTbl.Tables[0].Rows.Count > 0)
                {
                    if (dsMissingClockInOutWithPeriodManagement != null && dsMissingClockInOutWithPeriodManagement.Tables.Count > 0 && dsMissingClockInOutWithPeriodManagement.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in dsMissingClockInOutWithPeriodManagement.Tables[0].Rows)
                        {
                            var q1 = row;
                            // A punch counts as covered when an in/out row has the same PERNO, a
                            // BEGINDATE equal to the punch's month/day, and a BEGINTIME equal to
                            // the punch time.
                            var dt = dsIoTbl.Tables[0].AsEnumerable()
                                .Where(p => p.Field<string>("PERNO") == q1["PERNO"].ToString())
                                .Where(p => p.Field<string>("BEGINDATE") == q1["CLOCKDATE"].ToString().Substring(5))
                                .Where(p => p.Field<string>("BEGINTIME") == q1["CLOCKTIME"].ToString()).ToList();

                            // Each uncovered punch is added as its own EmployeeIO, and all in/out
                            // rows are then added after the punches.
                            if (dt.Count <= 0)
                            {
                                AddEmployee(ref _employeeList, row);
                            }
                        }
                    }

                    AddEmployee(ref _employeeList, dsIoTbl.Tables[0].AsEnumerable(), year);
                }


                return _employeeList;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns in/out rows into EmployeeIO items: either one exit item, or an entry item followed
        /// by an exit item. Dates are prefixed with the year.
        /// </summary>
        private void AddEmployee(ref List<EmployeeIO> employee, IEnumerable<DataRow> rows, string year)
        {
            try
            {
                // Reuses the sequence when it already is a list, so it is enumerated only once.
                foreach (var pp in rows as IList<DataRow> ?? rows.ToList())
                {
                    // A single exit item is made only when all four date and time values are
                    // non-blank and begin equals end for both date and time; every other row,
                    // including one with a blank end, gives an entry and an exit.
                    if (!(string.IsNullOrWhiteSpace(pp["BEGINDATE"].ToString().RemoveString("/"))
                        || string.IsNullOrWhiteSpace(pp["ENDDATE"].ToString().RemoveString("/"))
                        || string.IsNullOrWhiteSpace(pp["BEGINTIME"].ToString().RemoveString("/"))
                        || string.IsNullOrWhiteSpace(pp["ENDTIME"].ToString().RemoveString("/"))
                        || (pp["BEGINDATE"].ToString() != pp["ENDDATE"].ToString()) || (pp["BEGINTIME"].ToString() != pp["ENDTIME"].ToString())))
                    {
                        var exitEmployee = new EmployeeIO
                        {
                            PerNo = pp["PerNo"].ToString(),
                            Date = year + "/" + pp["ENDDATE"],
                            Time = pp["ENDTIME"].ToString(),
                            CardDate = pp["BEGINDATE"].ToString(),
                            CardTime = pp["BENDTIME"].ToString(),
                            SpecialCardNumber = string.Empty,
                            ComCode = string.IsNullOrEmpty(pp["EndComCode"].ToString()) ? 0 : Convert.ToDecimal(pp["EndComCode"].ToString()),
                            ClockKey = string.Empty,
                            ClockNumber = pp["ENDCLOCK"].ToString(),
                            IoType = 2,
                            FromWeb = string.IsNullOrEmpty(pp["ExitFromWeb"].ToString()) ? 0 : Convert.ToDecimal(pp["ExitFromWeb"].ToString()),
                            FingerPrint = pp["FPM"].ToString() == "2" || pp["FPM"].ToString() == "3",
                            KartNo = pp["KARTNO"].ToString(),
                            IoPic = string.IsNullOrEmpty(pp["ExitPic"].ToString()) ? null : (byte[])pp["ExitPic"]
                        };
                        employee.Add(exitEmployee);
                    }
                    else
                    {
                        var enterEmployee = new EmployeeIO
                        {
                            PerNo = pp["PerNo"].ToString(),
                            ClockKey = string.Empty,
                            SpecialCardNumber = string.Empty,
                            KartNo = pp["KARTNO"].ToString(),
                            Date = year + "/" + pp["BEGINDATE"],
                            Time = pp["BEGINTIME"].ToString(),
                            CardDate = pp["BEGINDATE"].ToString(),
                            CardTime = pp["BBEGINTIME"].ToString(),
                            ComCode = string.IsNullOrEmpty(pp["BeginComCode"].ToString()) ? 0 : Convert.ToDecimal(pp["BeginComCode"].ToString()),
                            ClockNumber = pp["BEGINCLOCK"].ToString(),
                            IoType = 1,
                            FingerPrint = pp["FPM"].ToString() == "1" || pp["FPM"].ToString() == "3",
                            FromWeb = string.IsNullOrEmpty(pp["EnterFromWeb"].ToString()) ? 0 : Convert.ToDecimal(pp["EnterFromWeb"].ToString()),
                            IoPic = string.IsNullOrEmpty(pp["EnterPic"].ToString()) ? null : (byte[])pp["EnterPic"]
                        };
                        employee.Add(enterEmployee);
                        // The exit half reuses the entry's PerNo and KartNo but reads its date,
                        // time, clock and picture from the END/Exit columns.
                        var exitEmployee = new EmployeeIO
                        {
                            PerNo = enterEmployee.PerNo,
                            ClockKey = string.Empty,
                            SpecialCardNumber = string.Empty,
                            KartNo = enterEmployee.KartNo,
                            Date = year + "/" + pp["ENDDATE"],
                            Time = pp["ENDTIME"].ToString(),
                            CardDate = pp["BEGINDATE"].ToString(),
                            CardTime = pp["BENDTIME"].ToString(),
                            ComCode = string.IsNullOrEmpty(pp["EndComCode"].ToString()) ? 0 : Convert.ToDecimal(pp["EndComCode"].ToString()),
                            ClockNumber = pp["ENDCLOCK"].ToString(),
                            IoType = 2,
                            FingerPrint = pp["FPM"].ToString() == "2" || pp["FPM"].ToString() == "3",
                            FromWeb = string.IsNullOrEmpty(pp["ExitFromWeb"].ToString()) ? 0 : Convert.ToDecimal(pp["ExitFromWeb"].ToString()),
                            IoPic = string.IsNullOrEmpty(pp["ExitPic"].ToString()) ? null : (byte[])pp["ExitPic"]
                        };
                        employee.Add(exitEmployee);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Turns one raw punch row into a single EmployeeIO. Its date and time are copied as they
        /// are, with no year prefix, and CardDate and CardTime are left empty.
        /// </summary>
        private void AddEmployee(ref List<EmployeeIO> employee, DataRow row)
        {
            try
            {
                var employeeIo = new EmployeeIO
                {
                    KartNo = row["KartNo"].ToString(),
                    PerNo = row["PerNo"].ToString(),
                    Date = row["CLOCKDATE"].ToString(),
                    Time = row["CLOCKTIME"].ToString(),
                    CardDate = string.Empty,
                    CardTime= string.Empty,
                    SpecialCardNumber = row["SPECCARDNO"].ToString(),
                    ComCode = string.IsNullOrEmpty(row["ComCode"].ToString()) ? 0 : Convert.ToDecimal(row["ComCode"].ToString()),
                    ClockKey = row["CLOCKKEY"].ToString(),
                    ClockNumber = row["MASHINNO"].ToString(),
                    IoType = string.IsNullOrEmpty(row["IO_TYPE"].ToString()) ? 0 : Convert.ToInt32(row["IO_TYPE"].ToString()),
                    FromWeb = string.IsNullOrEmpty(row["FromWeb"].ToString()) ? 0 : Convert.ToDecimal(row["FromWeb"].ToString()),
                    FingerPrint = row["FPM"].ToString() == "1"
                };

                // The picture is kept only when both PicId and Pic have a non-empty text form;
                // otherwise IoPic stays null.
                if (string.IsNullOrEmpty(row["PicId"].ToString()) || row["PicId"] == null)
                {
                    employeeIo.IoPic = null;
                }
                else if (string.IsNullOrEmpty(row["Pic"].ToString()) || row["Pic"] == null)
                {
                    employeeIo.IoPic = null;
                }
                else
                {
                    employeeIo.IoPic = (byte[])row["Pic"];
                }
                employee.Add(employeeIo);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Wraps GetPeriodIoInfos and returns null on an SQL error; other exceptions pass through.
        /// </summary>
        public List<EmployeeIO> GetFullPeriodIoInfo(string employeeId, string fromDate, string toDate, string year)
        {
            try
            {
                return GetPeriodIoInfos(employeeId, fromDate, toDate, year);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                return null;
            }
        }



        /// <summary>
        /// Works like GetPeriodIoInfo, but it normalizes the number with the configured perno type
        /// and reads punches through ClockDmp. It takes in/out rows from GetFullIoWithKartAndPic,
        /// and it has no exception handling of its own.
        /// </summary>
        public List<EmployeeIO> GetPeriodIoInfos(string employeeId, string fromDate, string toDate, string year)
        {
            employeeId = employeeId == null ? null : Utility.CreateValidPerson(employeeId, Utility.GetPerNoType());
            var fromDateYmd = Utility.ReturnYmdValidDate(fromDate);
            var toDateYmd = Utility.ReturnYmdValidDate(toDate);

            var dsMissingClockInOutWithPeriodManagement = ClockDmp.GetClockDumpWithPic(employeeId, fromDateYmd, toDateYmd);
            if (dsMissingClockInOutWithPeriodManagement != null && dsMissingClockInOutWithPeriodManagement.Tables.Count > 0 && dsMissingClockInOutWithPeriodManagement.Tables[0].Rows.Count > 0)
            {
                var dsPeriodManagement = PrjRule.GetPrjRule(year);
                if (dsPeriodManagement != null && dsPeriodManagement.Tables.Count > 0 && dsPeriodManagement.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dsMissingClockInOutWithPeriodManagement.Tables[0].Rows)
                    {
                        var q1 = row;
                        // Uses the same rule match as GetPeriodIoInfo: non-blank card, equal card,
                        // and a month/day value between BEGINDATE and ENDDATE with slashes
                        // removed.
                        var dtablePeriodManagement = dsPeriodManagement.Tables[0].AsEnumerable()
                            .Where(p => p.Field<string>("KARTNO") != null)
                            .Where(p => p.Field<string>("KARTNO").Trim() != string.Empty)
                            .Where(p => p.Field<string>("KARTNO") == q1["KARTNO"].ToString())
                            .Where(p => Convert.ToInt32(p.Field<string>("BEGINDATE").RemoveString("/"))
                            <= Convert.ToInt32(q1["CLOCKDATE"].ToString().Substring(5).RemoveString("/")))
                            .Where(p => Convert.ToInt32(p.Field<string>("ENDDATE").RemoveString("/"))
                            >= Convert.ToInt32(q1["CLOCKDATE"].ToString().Substring(5).RemoveString("/"))).ToList();

                        if (dtablePeriodManagement.Any())
                        {
                            row["PERNO"] = dtablePeriodManagement[0]["PERNO"];
                        }
                    }
                }
            }

            fromDateYmd = Utility.ReturnMdValidDate(fromDate.Substring(5));
            toDateYmd = Utility.ReturnMdValidDate(toDate.Substring(5));
            // The full in/out query gets month/day dates from the input after the first five
            // characters, plus the year.
            var dsIoTbl = _iO.GetFullIoWithKartAndPic(employeeId, fromDateYmd, toDateYmd, year);
            if (dsIoTbl != null && dsIoTbl.Tables.Count > 0 && dsIoTbl.Tables[0].Rows.Count > 0)
            {
                if (dsMissingClockInOutWithPeriodManagement != null && dsMissingClockInOutWithPeriodManagement.Tables.Count > 0 && dsMissingClockInOutWithPeriodManagement.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in dsMissingClockInOutWithPeriodManagement.Tables[0].Rows)
                    {
                        var q1 = row;
                        // A punch is skipped when an in/out row already starts at the same person,
                        // month/day and time.
                        var dt = dsIoTbl.Tables[0].AsEnumerable()
                            .Where(p => p.Field<string>("PERNO") == q1["PERNO"].ToString())
                            .Where(p => p.Field<string>("BEGINDATE") == q1["CLOCKDATE"].ToString().Substring(5))
                            .Where(p => p.Field<string>("BEGINTIME") == q1["CLOCKTIME"].ToString()).ToList();

                        if (dt.Count <= 0)
                        {
                            AddEmployee(ref _employeeList, row);
                        }
                    }
                }

                // Items are appended to _employeeList, the same instance list GetPeriodIoInfo
                // fills.
                AddEmployee(ref _employeeList, dsIoTbl.Tables[0].AsEnumerable(), year);
            }


            return _employeeList;
        }

        /// <summary>
        /// Looks up the begin and end dates of a numbered period, then returns the person's in/out
        /// details between them. It expects the DAL list to hold the begin date at index 0 and the
        /// end date at index 1.
        /// </summary>
        public List<EmployeeIoDetails> GetFullPeriodIoInfoWithinFlageOfRequestedPages(string employeeId, string periodNumber, int year)
        {
            try
            {
                var fromAndToPeriodDt = _iO.GetPeriodBeginAndEndDateIo(employeeId, periodNumber, year);
                return _iO.PersonIoInfo(employeeId, fromAndToPeriodDt[0], fromAndToPeriodDt[1]);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the DAL's period boundaries for the normalized personnel number.
        /// </summary>
        public List<string> GetPeriodBeginAndEndDate(string perno, string inputNumber, int year)
        {
            perno = Utility.CreateValidPerson(perno);
            return _iO.GetPeriodBeginAndEndDateIo(perno, inputNumber, year);
        }

        /// <summary>
        /// Uses GetPeriodBeginAndEndDate, which normalizes the number for the date lookup only; the
        /// merge query gets employeeId as given.
        /// </summary>
        public List<EmployeeMergeIo> GetPersonMergeIo(string employeeId, string periodNumber, int year)
        {
            try
            {
                var fromAndToPeriodDt = GetPeriodBeginAndEndDate(employeeId, periodNumber, year);
                return _iO.GetPersonMergeIo2(employeeId, fromAndToPeriodDt[0], fromAndToPeriodDt[1]);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                return null;
            }
        }



        /// <summary>
        /// Returns a page of a person's in/out rows between two dates. The DAL also reports the
        /// total row count, and that count is copied onto each item.
        /// </summary>
        public List<NewIoInfo> GetEmployeeIoInfo(string perno, string fromDate, string toDate, string year, WinKartWebService.Infrastructure.Common.Utility.Paging paging)
        {
            try
            {
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno);
                // The dates lose their first five characters, so the DAL receives month/day values
                // and the year separately.
                var beginDate = WinKartWebService.Infrastructure.Common.Utility.ReturnMdValidDate(fromDate.Substring(5));
                var endDate = WinKartWebService.Infrastructure.Common.Utility.ReturnMdValidDate(toDate.Substring(5));
                var ds = _iO.GetEmployeeIoInfo(perno, beginDate, endDate, year, paging, out var totalRow);
                var newIoInfo = new List<NewIoInfo>();
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    AddIoInfoList(ref newIoInfo, ds.Tables[0].AsEnumerable(), totalRow);
                }
                    
                    // With no rows, an empty list comes back; only an exception gives null.
                    return newIoInfo;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private void AddIoInfoList(ref List<NewIoInfo> ioInfoList, IEnumerable<DataRow> rows, int totalRow)
        {
            var rowsList = rows as IList<DataRow> ?? rows.ToList();
            // Each item repeats the same total, so a caller can read paging information from any
            // row.
            ioInfoList.AddRange(rowsList.Select(row => new NewIoInfo
            {
                RowNumber = row["RowNumber"].ToString(),
                PerNo = row["perno"].ToString(),
                FirstName = row["FirstName"].ToString(),
                LastName = row["LastName"].ToString(),
                BeginDate = row["BeginDate"].ToString(),
                BeginTime = row["BeginTime"].ToString(),
                EndDate = row["EndDate"].ToString(),
                EndTime = row["EndTime"].ToString(),
                Duration = row["Duration"].ToString(),
                DurationHM = row["DurationHM"].ToString(),
                TotalRowNumber = totalRow.ToString()
            }));
        }

        /// <summary>
        /// Counts the in/out records of one normalized person on one date through the static DAL
        /// method.
        /// </summary>
        public int GetIoCountForOneDay(string perno, string date)
        {
            perno = Utility.CreateValidPerson(perno);
            return DataAL.IODAL.GetIoCountForOneDay(perno, date);
        }

        /// <summary>
        /// Returns a page of a person's vacation and mission rows, with amounts as time text and
        /// dates prefixed with the year.
        /// </summary>
        public List<VacationMissionList> GetVacationMissionInfo(string perno, string fromDate, string toDate, string year, WinKartWebService.Infrastructure.Common.Utility.Paging paging)
        {
            try
            {
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno);
                var beginDate = WinKartWebService.Infrastructure.Common.Utility.ReturnMdValidDate(fromDate.Substring(5));
                var endDate = WinKartWebService.Infrastructure.Common.Utility.ReturnMdValidDate(toDate.Substring(5));
                // The total row count from the DAL is copied onto each item, as in
                // GetEmployeeIoInfo.
                var ds = _iO.GetVacationMissionInfo(perno, beginDate, endDate, year, paging, out int totalRow);
                var vacationMissionList = new List<VacationMissionList>();
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    AddVMList(ref vacationMissionList, ds.Tables[0].AsEnumerable(), year, totalRow);
                }


                return vacationMissionList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private void AddVMList(ref List<VacationMissionList> vmList, IEnumerable<DataRow> rows, string year, int totalRow)
        {
            var rowsList = rows as IList<DataRow> ?? rows.ToList();
            foreach (var row in rowsList)
            {
                // Amount is read as minutes, and an empty cell counts as 0; ConvertMinuteToTime
                // then turns it into time text.
                var amount = WinKartWebService.Infrastructure.Common.Utility.ConvertMinuteToTime(Convert.ToInt32(string.IsNullOrEmpty(row["Amount"].ToString()) ? "0" : row["Amount"].ToString()));
                var newVmList = new VacationMissionList
                {
                    RowNumber = row["RowNumber"].ToString(),
                    Perno = row["perno"].ToString(),
                    FirstName = row["FirstName"].ToString(),
                    LastName = row["LastName"].ToString(),
                    BeginDate = year + "/" + row["BeginDate"],
                    BeginTime = row["BeginTime"].ToString(),
                    EndDate = year + "/" + row["EndDate"],
                    EndTime = row["EndTime"].ToString(),
                    Amount = amount,
                    MissionType = row["MissionType"].ToString(),
                    FinalConfirm = row["FinalConfirm"].ToString(),
                    VacationType = row["VacationType"].ToString(),
                    TotalRow = totalRow.ToString()
                };
                vmList.Add(newVmList);
            }
        }

        /// <summary>
        /// Returns a page of paired entry and exit clock punches for a person. The year comes from
        /// the first four characters of fromDate.
        /// </summary>
        public List<ClockDump> GetClockDumpInfo(string perno, string fromDate, string toDate, WinKartWebService.Infrastructure.Common.Utility.Paging paging)
        {
            try
            {
                var year = fromDate.Substring(0, 4);
                // A fromDate shorter than four characters throws at the Substring above and gives
                // null through the catch.
                var ds = _iO.GetClockDumpInfo(perno, fromDate, toDate, year, paging, out int totalRow);
                var clockDmpList = new List<ClockDump>();
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    AddClockDump(ref clockDmpList, ds.Tables[0].AsEnumerable(), totalRow);
                }

                return clockDmpList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private void AddClockDump(ref List<ClockDump> clockDmpList, EnumerableRowCollection<DataRow> rows, int totalRow)
        {
            var rowsList = rows as IList<DataRow> ?? rows.ToList();
            // Each row becomes one ClockDump with entry and exit device, date and time. The page's
            // total row count is copied onto each item.
            clockDmpList.AddRange(rowsList.Select(row => new ClockDump
            {
                PerNo = row["perno"].ToString(),
                FirstName = row["FirstName"].ToString(),
                LastName = row["LastName"].ToString(),
                KartNo = row["KartNo"].ToString(),

                DeviceIDEnter = row["DeviceIDEnter"].ToString(),
                DeviceNameEnter = row["DeviceNameEnter"].ToString(),

                ClockTimeEnter = row["ClockTimeEnter"].ToString(),
                ClockDateEnter = row["ClockDateEnter"].ToString(),

                DeviceIDExit = row["DeviceIDExit"].ToString(),
                DeviceNameExit = row["DeviceNameExit"].ToString(),

                ClockTimeExit = row["ClockTimeExit"].ToString(),
                ClockDateExit = row["ClockDateExit"].ToString(),

                TotalRow = totalRow.ToString()
            }));
        }

        /// <summary>
        /// Inserts an in/out record with a duration computed from its dates and times. The
        /// last-edit user is "-1" and the edit date is today's value at index 6.
        /// </summary>
        public int InsertIo(IoInfo employeeIoInfo, string year)
        {
            try
            {
                var duration = WinKartWebService.Infrastructure.Common.Utility.SubtractDatetime(employeeIoInfo.BeginDate, employeeIoInfo.EndDate, employeeIoInfo.BeginTime, employeeIoInfo.EndTime, year);

                var date = WinKartWebService.Infrastructure.Common.Utility.TodayDate()[6].ToString();
                return InsertIo(employeeIoInfo, duration, "-1", date, year);
            }
            catch
            {
                // Any failure while computing the duration or date returns 17, the same code the
                // full overload uses for exceptions.
                return 17;
            }
        }

        /// <summary>
        /// Validates and inserts one in/out record. It returns -1 on success or a numeric error
        /// code: 1, 2, 4, 18, 19, 20, or 17 for any exception.
        /// </summary>
        public int InsertIo(IoInfo employeeIoInfo, int duration, string lastEditUserCode, string lastEditDate, string year)
        {
            try
            {
                employeeIoInfo.PerNo = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(employeeIoInfo.PerNo, WinKartWebService.Infrastructure.Common.Utility.GetPerNoType());
                // An end date of "/" or blank and an end time of ":" or blank count as missing.
                var isEmptyEndDate = employeeIoInfo.EndDate.Trim() == @"/" || employeeIoInfo.EndDate.Trim() == @"";
                var isEmptyEndTime = employeeIoInfo.EndTime.Trim() == @":" || employeeIoInfo.EndTime.Trim() == @"";


                // Exactly one of end date or end time missing is refused with 1; both missing (an
                // open entry) or both present pass.
                if (isEmptyEndDate ^ isEmptyEndTime)//e.TheValueCanNotBeEmpty
                {
                    return 1;
                }
                if (!isEmptyEndDate)
                {
                    // An end date before the begin date is refused with 2 only when the two are
                    // under 300 days apart. Example: a gap of 5 days is refused, while a gap of
                    // 360 days, such as a pair spanning the year boundary, passes.
                    if (WinKartWebService.Infrastructure.Common.Utility.LessThan(employeeIoInfo.EndDate.Trim(), employeeIoInfo.BeginDate.Trim()) && Math.Abs(WinKartWebService.Infrastructure.Common.Utility.DateToDay(employeeIoInfo.EndDate.Trim()) - WinKartWebService.Infrastructure.Common.Utility.DateToDay(employeeIoInfo.BeginDate.Trim())) < 300)
                    {
                        return 2; //e.EndDateLessThanBeginDate;
                    }
                }
                if (!string.IsNullOrEmpty(employeeIoInfo.EndTime.Trim()))
                {
                    // End time earlier than begin time on the same date is refused with 4.
                    if (employeeIoInfo.EndDate.Trim() == employeeIoInfo.BeginDate.Trim() && WinKartWebService.Infrastructure.Common.Utility.LessThan(employeeIoInfo.EndTime.Trim(), employeeIoInfo.BeginTime.Trim()))

                    {
                        return 4;//e.EndTimeLessThanBeginTime;
                    }
                }
                // A stay that spans more than 3 days by SubtractDate is refused with 18.
                if (!string.IsNullOrEmpty(employeeIoInfo.EndDate.Trim()))
                {
                    if (WinKartWebService.Infrastructure.Common.Utility.SubtractDate(employeeIoInfo.BeginDate, employeeIoInfo.EndDate, year, false) > 3)
                    {
                        return 18; //e.HourlyPeriodIsMoreThanThreeDay;
                    }
                }
                // A record with the same person, begin date and begin time in that year is treated
                // as a duplicate and refused with 19.
                var dsIoInfo = GetIoInfo(employeeIoInfo.PerNo, employeeIoInfo.BeginDate, employeeIoInfo.BeginTime, year);

                if (dsIoInfo.Tables.Count > 0 && dsIoInfo.Tables[0].Rows.Count > 0)
                {
                    return 19;//e.IoInfoIsDuplicated;
                }
                // The DAL's true maps to -1 (success) and false to 20.
                return _iO.Insert(employeeIoInfo, duration, lastEditUserCode, lastEditDate, year) == true ? -1 : 20; //e.AddNewIoInfoError;
            }
            catch
            {
                return 17;
            }
        }

        /// <summary>
        /// Looks up records by person, begin date, begin time and year; InsertIo uses it for the
        /// duplicate check.
        /// </summary>
        public DataSet GetIoInfo(string perNo, string beginDate, string beginTime, string year)
        {
            return _iO.GetIo(perNo, beginDate, beginTime, year);
        }

        /// <summary>
        /// Returns a page of monthly work totals for the given employees, or for no particular
        /// employee when the list is null.
        /// </summary>
        public List<MonthlyWork> GetMonthlyWork(List<string> employeeId, int year, int month, WinKartWebService.Infrastructure.Common.Utility.Paging paging)
        {
            try
            {
                string perno;
                if (employeeId == null)
                {
                    perno = string.Empty;
                }
                else
                {
                    // Builds a quoted, comma-separated list with apostrophes doubled. Example: ids
                    // "12" and "34" give "'<n12>','<n34>'" once the trailing comma is removed
                    // below. Here <n12> and <n34> are the normalized numbers.
                    perno = employeeId.Aggregate(string.Empty, (current, s) => current + ("'" + WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(s).Replace("'", "''") + "',"));
                    // An empty but non-null list makes perno "", so Remove gets -1, throws, and
                    // the catch returns null.
                    perno = perno.Remove(perno.Length - 1);
                }

                var ds = _iO.GetMonthlyWork(perno, year, month, paging, out int totalRow);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Rows are mapped by Repository.ToCollection and then each item gets the total
                    // row count reported by the DAL.
                    var monthlyWork = Repository.ToCollection<MonthlyWork>(ds.Tables[0]);
                    foreach (var row in monthlyWork)
                    {
                        row.TotalRow = totalRow;
                    }
                    return monthlyWork;
                }
                // No rows returns null here, not an empty list as in the other paged methods.
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        # endregion


        

        /// <summary>
        /// Provides date checks and column helpers used by the list methods.
        /// </summary>
        private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
        /// <summary>
        /// The data access object used by almost every method in this class.
        /// </summary>
        private IODAL _iO = new IODAL();
        private PersonelDAL _personel = new PersonelDAL();
        private PersonelBLL _personelBLL = new PersonelBLL();



        /// <summary>
        /// Holds the EmployeeIO results of GetPeriodIoInfo and GetPeriodIoInfos; both append to it
        /// and return this same instance.
        /// </summary>
        private List<EmployeeIO> _employeeList = new List<EmployeeIO>();


    }
}
