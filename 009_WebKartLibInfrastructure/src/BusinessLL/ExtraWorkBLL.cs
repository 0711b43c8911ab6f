/*
 * Business layer for overtime requests: it checks and forwards submissions, edits, listings and
 * admin decisions to ExtraWorkDAL, and wraps most outcomes in ResultOfMethod with a string Status.
 * Person numbers pass through CreateValidPerson before they reach the DAL. Listing methods turn a
 * searchKind code into a status filter through SearchKindModeRequest, and an onlyCanApprove flag
 * can override that filter. Write paths require ten-character dates and take the year from the
 * first four characters of beginDate. Success codes differ: insertExtraWork and the admin actions
 * report "1", while InsertExtraWork and UpdateExtraWork report "0".
 */
using System;
using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using Exception = System.Exception;

namespace WebKartLib.Infrastructure.BusinessLL
{
    public class ExtraWorkBLL
    {
        #region fild
        /// <summary>
        /// Shared DAL instance used by the insert and update methods; the other methods create a
        /// fresh ExtraWorkDAL on each call.
        /// </summary>
        private ExtraWorkDAL _extraWorkDAL = new ExtraWorkDAL();
        /// <summary>
        /// Supplies the date checks: CheckDate for listings and checkInvalidRange for writes.
        /// </summary>
        private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
         #endregion
        public ResultOfMethod insertExtraWork(string perno, string beginDate, string beginTime, string endDate,
           string endtime, string description)
        {


            try
            {
                // Checks only that both dates have ten characters, then inserts; there is no range
                // or request-time check on this path.
                string tempPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
                // Only length is tested, not content: any ten-character string passes, and its
                // first four characters become the year.
                if (beginDate.Length != 10 || endDate.Length != 10)
                {
                    ResultOfMethod wrongDate = new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.wrongDate };
                    return wrongDate;
                }
                // The year comes from beginDate alone, so a request whose endDate falls in a later
                // year is still stored under the begin year.
                string year = beginDate.Substring(0, 4);
                bool result = _extraWorkDAL.Insert(tempPerno, beginDate, beginTime, endDate,
                    endtime, description, year);
                // The DAL's bool selects Status "1" with the requestRegister text, or "-1" with
                // the literal "Failed".
                var webVacationOfWorkResult = new ResultOfMethod { Status = result ? "1" : "-1", Description = result ? Properties.BrirariaResourceManager.requestRegister : "Failed" };
                return webVacationOfWorkResult;
            }
            catch (Exception e)
            {
                // The exception message goes back to the caller as Description.
                var webVacationOfWorkResult = new ResultOfMethod { Status = "-1", Description = e.Message };
                return webVacationOfWorkResult;
            }
        }

        /// <summary>
        /// Insert new extraWork for person
        /// </summary>
        /// <param name="perno">person pesonel number who want to insert</param>
        /// <param name="beginDate">begin date of extraWork</param>
        /// <param name="beginTime">begin time of extraWork</param>
        /// <param name="endDate">end date of extraWork</param>
        /// <param name="endtime">end time of extraWork</param>
        /// <param name="description">description</param>
        /// <returns></returns>
        public ResultOfMethod InsertExtraWork(string perno, string beginDate, string beginTime, string endDate, string endtime, string description, string perNos, string perNames, bool withWebkartDomain)
        {
            try
            {
                // Checks run in order (date length, allowed range, begin time, end time), then the
                // insert. The first failure returns Status -1 with its own message.
                string tempPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
                if (beginDate.Length != 10 || endDate.Length != 10)
                {
                    ResultOfMethod wrongDate = new ResultOfMethod
                    {
                        Status = "-1",
                        Description = Properties.BrirariaResourceManager.wrongDate
                    };
                    return wrongDate;
                }
                // As in insertExtraWork, the year is the first four characters of beginDate.
                string year = beginDate.Substring(0, 4);
                var webSetting = WebSetting.ReadWebKartSetting();
                // checkInvalidRange receives the settings, the processed perno and the dates,
                // tagged as an ExtraWork request; false means the range is refused.
                if (!_brirariaUtility.checkInvalidRange(webSetting, tempPerno, beginDate, endDate, BrirariaUtilityDAL.requestTypeEnum.ExtraWork))
                {
                    var webVacationOfWorkResult = new ResultOfMethod
                    {
                        Status = "-1",
                        Description = "برای بازه انتخابی نمی توانید درخواست خود را ثبت کنید"
                    };
                    return webVacationOfWorkResult;
                }
                bool isValid = _extraWorkDAL.IsRequestTimeValid(tempPerno, beginDate, beginTime);
                // Begin and end are checked as separate date-time pairs. Because of ||
                // short-circuiting, the end pair is not checked when the begin pair already
                // failed.
                if (!isValid || !_extraWorkDAL.IsRequestTimeValid(tempPerno, endDate, endtime))
                {
                    var webVacationOfWorkResult = new ResultOfMethod
                    {
                        Status = "-1",
                        Description = "شما مجاز به درخواست مجوز اضافه کار در این بازه زمانی نمی باشید"
                    };
                    return webVacationOfWorkResult;
                }

                // This overload returns a string, either a message or a number, which drives the
                // Status below.
                string result = _extraWorkDAL.Insert(tempPerno, beginDate, beginTime, endDate,
                    endtime, description, year, perNos, perNames, withWebkartDomain);
                int output;
                // TryParse leaves output at 0 for non-numeric text. So "15" counts as success, "0"
                // or a negative number as failure, and any text other than the fixed success
                // message as failure.
                int.TryParse(result, out output);
                if (result == "درخواست مورد نظر با موفقیت ثبت شد" || output > 0)
                {
                    // Success here is Status "0", and the DAL's text is passed through as
                    // Description in both branches.
                    return new ResultOfMethod() { Status = "0", Description = result };
                }
                else
                {
                    return new ResultOfMethod() { Status = "-1", Description = result };
                }
            }
            catch (Exception e)
            {
                return new ResultOfMethod { Status = "-1", Description = e.Message };
            }
        }

        /// <summary>
        /// load extraWork from the specified date for the specified perno
        /// </summary>
        /// <param name="beginDate">start date to load extraWork</param>
        /// <param name="endDate">end date to load extraWork</param>
        /// <param name="perno">person to load extraWork</param>
        /// <returns></returns>
        public static DataSet GetExtraWork(string beginDate, string endDate, string perno)
        {
            try
            {
                // Static, so it calls ExtraWorkDAL.Get directly. Any exception, including one from
                // CreateValidPerson, yields null, and callers must handle a null DataSet.
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
                return ExtraWorkDAL.Get(beginDate, endDate, perno);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// update an extraWork for the specified person 
        /// </summary>
        /// <param name="webExtraWork">input parameters to update extraWork </param>
        /// <returns></returns>
        public ResultOfMethod UpdateExtraWork(WebExtraWork webExtraWork)
        {
            try
            {
                // The processed perno is written back into the passed object, so the caller's
                // instance is changed.
                webExtraWork.perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(webExtraWork.perno, false);
                if (webExtraWork.beginDate.Length != 10 || webExtraWork.endDate.Length != 10)
                {
                    ResultOfMethod wrongDate = new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.wrongDate };
                    return wrongDate;
                }
                // A pageNo that is null, empty or "0" is refused before settings are read or the
                // DAL is called.
                if (string.IsNullOrEmpty(webExtraWork.pageNo) || webExtraWork.pageNo == "0")
                {
                    return new ResultOfMethod { Status = "-1", Description = "PageNo can not be null or 0" };
                }
                WebSetting webSetting = WebSetting.ReadWebKartSetting();
                // Same range check as InsertExtraWork; unlike the insert, no IsRequestTimeValid
                // check follows before the update.
                if (!_brirariaUtility.checkInvalidRange(webSetting, webExtraWork.perno, webExtraWork.beginDate, webExtraWork.endDate, BrirariaUtilityDAL.requestTypeEnum.ExtraWork))
                {
                    ResultOfMethod webVacationOfWorkResult = new ResultOfMethod
                    {
                        Status = "-1",
                        Description = "برای بازه انتخابی نمی توانید درخواست خود را ثبت کنید"
                    };
                    return webVacationOfWorkResult;
                }
                string result = _extraWorkDAL.Update(webExtraWork);
                // Success needs exact equality with the fixed success text, which gives Status
                // "0"; anything else gives "-1". The DAL text is the Description either way.
                return new ResultOfMethod { Status = result.Equals("درخواست مورد نظر با موفقیت ثبت شد") ? "0" : "-1", Description = result };

            }
            catch (Exception e)
            {
                return new ResultOfMethod { Status = "-1", Description = e.Message };
            }
        }

        /// <summary>
        /// get extraWorks for the specified admin
        /// </summary>
        /// <param name="adminPerno">admin personel number</param>
        /// <param name="beginDate">start date</param>
        /// <param name="endDate">end date</param>
        /// <param name="searchKind">''1'' is new request, for example : status = 0 ,''2'' is unseen request</param>
        /// <returns>data table for load to gridview</returns>
        public DataTable ExtraWorkListForAdmin(string adminPerno, string beginDate, string endDate,
         string searchKind, bool editedByMe, bool onlyCanApprove, string section)
        {
            try
            {
                adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
                ExtraWorkDAL extraWorrkDAL = new ExtraWorkDAL();
                DataTable readr = null;
                // An empty or null searchKind defaults to "2". SearchKindModeRequest has no case
                // for "2", so the filter becomes an empty string.
                if (string.IsNullOrEmpty(searchKind))
                {
                    searchKind = "2";
                }
                string error;
                // A failed date check returns null, and the error text is not passed on.
                if (_brirariaUtility.CheckDate(beginDate, endDate, out error))
                {
                    // Section "-1" is replaced by an empty string before it reaches the DAL.
                    if (section == "-1")
                    {
                        section = "";
                    }

                    var tempKind = SearchKindModeRequest(searchKind);
                    // With onlyCanApprove, kind "1" keeps its filter and kind "6" gets kind 1's
                    // filter; every other kind becomes "status = -1". For example, kind "3" turns
                    // into "status = -1".
                    if (onlyCanApprove)
                    {
                        if (searchKind != "1")
                            tempKind = "status = -1";
                        if (searchKind == "6")
                        {
                            tempKind = SearchKindModeRequest("1");
                        }
                    }
                    // Pernos and dates pass through ConevertFarsiNumberToLatin, and section and
                    // the two flags pass unchanged.
                    readr = extraWorrkDAL.ExtraWorkListForAdmin(BrirariaUtility.ConevertFarsiNumberToLatin(adminPerno),
                        BrirariaUtility.ConevertFarsiNumberToLatin(beginDate), BrirariaUtility.ConevertFarsiNumberToLatin(endDate), tempKind, section, editedByMe, onlyCanApprove);
                }
                else
                {
                    return null;
                }
                return readr;
            }
            catch (Exception)
            {

                // Any exception yields null, the same as a failed date check, so callers cannot
                // tell the two apart.
                return null;
            }
        }
        /// <summary>
        /// Maps a code to a status filter. "1" matches 0, 4 and values above 5 except 10 and 11, so
        /// status 7 matches and 10 does not. "3" matches 1, "4" matches 2, "5" matches 10, "6"
        /// matches every row and "7" matches 11. Any other code, "2" included, gives an empty
        /// string.
        /// </summary>
        private string SearchKindModeRequest(string searchKind)
        {
            string searchKindMode = string.Empty;
            switch (searchKind)
            {
                case "1": // for TastiAdmin
                    searchKindMode =
                        " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";
                    break;
                case "3": //for Taed
                    searchKindMode = " status = 1 ";
                    break;
                case "4": // for Tasdigh
                    searchKindMode = " status = 2 ";
                    break;
                case "5": // for Reject
                    searchKindMode = " status = 10 ";
                    break;
                case "6": // for Return
                    searchKindMode = " 1 = 1 ";
                    break;
                case "7":
                    searchKindMode = " status = 11 ";
                    break;
            }
            return searchKindMode;
        }
        /// <summary>
        /// approve extraWork for admin 
        /// </summary>
        /// <param name="pageNo">pageNo of person extraWork</param>
        /// <param name="perno">perno of person extraWork</param>
        /// <param name="adminPerno">perno of admin</param>
        /// <param name="year">chart year number</param>
        /// <param name="reasonOfAdmin">description of reject reason</param>
        /// <param name="status">status of request</param>
        /// <returns></returns>
        public ResultOfMethod ApproveExtrawork(string pageNo, string perno, string adminPerno, string year,
          string reasonOfAdmin, string status, bool IsSpecificEw)
        {
            try
            {
                ExtraWorkDAL extraWorkMethod = new ExtraWorkDAL();
                adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
                // Both pernos pass through CreateValidPerson before the DAL call.
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);

                var result = extraWorkMethod.ApproveExtraRequest(pageNo, perno, status,
                    adminPerno, reasonOfAdmin, year, IsSpecificEw);

                // The DAL's bool selects Status "1" with the approveRequest text, or "-1" with the
                // error resource.
                return new ResultOfMethod { Status = result ? "1" : "-1", Description = result ? Properties.BrirariaResourceManager.approveRequest : Properties.BrirariaResourceManager.error };

            }
            catch (Exception e)
            {

                // The full exception text, which includes the stack trace, is appended to the
                // error resource as Description.
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error + e.ToString() };
            }
        }
        /// <summary>
        /// reject extraWork for admin 
        /// </summary>
        /// <param name="pageNo">pageNo of person extraWork</param>
        /// <param name="adminPerno">perno of admin</param>
        /// <param name="year">chart year number</param>
        /// <param name="reasonOfAdmin">description of reject reason</param>
        /// <param name="status">status of request</param>
        /// <returns></returns>
        public ResultOfMethod RejectExtrawork(string pageNo, string adminPerno, string year,
             string reasonOfAdmin, string status)
        {
            try
            {

                ExtraWorkDAL extraWorkMethod = new ExtraWorkDAL();
                // Only adminPerno is processed. The DAL receives status second, after pageNo,
                // which differs from this method's parameter order.
                adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
                var result = extraWorkMethod.RejectExtrawork(pageNo,
                    status, adminPerno, reasonOfAdmin, year);
                // Success gives Status "1" with the rejectRequest text; failure gives "-1" with
                // the error resource.
                return new ResultOfMethod { Status = result ? "1" : "-1", Description = result ? Properties.BrirariaResourceManager.rejectRequest : Properties.BrirariaResourceManager.error };

            }
            catch (Exception e)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error + e.ToString() };
            }
        }

        public DataTable GetExtraWorkListForPerson(string perno, string beginDate, string endDate, string searchKind,
            string sortType, string sortExpression, int pageNumber, int pageSize)
        {
            // No onlyCanApprove override or exception handling here. The searchKind filter,
            // sorting and paging values go to the DAL as they are.
            ExtraWorkDAL extraWorkMethod = new ExtraWorkDAL();
            perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
            var searchKindMode = SearchKindModeRequest(searchKind);
            return extraWorkMethod.GetExtraWorkListForPerson(perno, beginDate, endDate, searchKindMode, sortType, sortExpression, pageNumber, pageSize);
        }

        public ResultOfMethod ReturnExtrawork(string pageNo, string adminPerno, string year, string reasonOfAdmin, string status, bool IsSpecificEw)
        {
            try
            {
                ExtraWorkDAL extraWorkMethod = new ExtraWorkDAL();
                // As in RejectExtrawork, status is passed second, and IsSpecificEw is added last.
                adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);

                var result = extraWorkMethod.ReturnExtrawork(pageNo,
                    status, adminPerno, reasonOfAdmin, year, IsSpecificEw);
                // Success gives Status "1" with the returnRequest text.
                return new ResultOfMethod { Status = result ? "1" : "-1", Description = result ? Properties.BrirariaResourceManager.returnRequest : Properties.BrirariaResourceManager.error };

            }
            catch (Exception e)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error + e.ToString() };
            }
        }

        public ResultOfMethod DeleteExtrawork(string pageNo, string year, bool IsSpecificEw)
        {
            try
            {
                ExtraWorkDAL extraWorkMethod = new ExtraWorkDAL();
                // No perno is processed; pageNo, year and IsSpecificEw go straight to the DAL.
                var result = extraWorkMethod.DeleteExtrawork(pageNo, year, IsSpecificEw);
                // The success Description reuses the rejectRequest resource text.
                return new ResultOfMethod { Status = result ? "1" : "-1", Description = result ? Properties.BrirariaResourceManager.rejectRequest : Properties.BrirariaResourceManager.error };

            }
            catch (Exception e)
            {
                return new ResultOfMethod { Status = "-1", Description = Properties.BrirariaResourceManager.error + e.ToString() };
            }
        }

        public ResultOfMethod GetApproveDegree(string perno, string section, string status,
            string adminPerno, bool isSpecificEw)
        {
            var extraWorkDal = new ExtraWorkDAL();
            try
            {
                adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
                perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
                // Both pernos are processed first, and the DAL's string becomes the Description.
                var result = extraWorkDal.GetApproveDegree(perno, section, status, adminPerno, isSpecificEw);

                // Status "0" signals success; on exception, Status "-1" carries the full exception
                // text.
                return new ResultOfMethod { Status = "0", Description = result };
            }
            catch (Exception ex)
            {
                return new ResultOfMethod { Status = "-1", Description = ex.ToString() };
            }
        }

        public int GetSpecificExtraWorkForSection(string year, string section, int period)
        {
            var extraWorkDal = new ExtraWorkDAL();
            // Straight pass-through with no processing or exception handling.
            return extraWorkDal.GetSpecificExtraWorkForSection(year, section, period);
        }

        public DataTable GetPersonByExtraWorkBySection(string perno, string section, int period)
        {
            // Only perno is processed; section and period pass unchanged.
            perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
            var extraWorkDal = new ExtraWorkDAL();
            return extraWorkDal.GetPersonByExtraWorkBySection(perno, section, period);
        }

        public string InsertOrUpdateSpecialEW(WebSpecialEW webSpecialEW)
        {
            // Perno and ApprovedBy on the passed object are replaced by their processed values
            // before the copy below.
            webSpecialEW.Perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(webSpecialEW.Perno, false);
            webSpecialEW.ApprovedBy = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(webSpecialEW.ApprovedBy, false);
            var extraWork = new ExtraWorkDAL();
            // Only Perno, Amount, ApprovedBy, Pageno and Period go into the entity; Section, Year,
            // AdminSection and the period bounds travel as separate DAL arguments.
            var especificExtraWork = new EspecificExtraWork()
            {
                Perno = webSpecialEW.Perno,
                Amount = webSpecialEW.Amount,
                ApprovedBy = webSpecialEW.ApprovedBy,
                Pageno = webSpecialEW.Pageno,
                Period = webSpecialEW.Period,
            };

            // The DAL's string is returned unchanged, with no Status wrapping or exception
            // handling.
            var result = extraWork.InsertOrUpdateSpecialEW(especificExtraWork,
                 webSpecialEW.Section, webSpecialEW.Year, webSpecialEW.AdminSection, webSpecialEW.BeginPeriod, webSpecialEW.EndPeriod);
            return result;
        }

        public int GetCountOfEWReqs(string adminPerno)
        {
            // Returns the DAL's count for the processed adminPerno.
            adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
            var extraWork = new ExtraWorkDAL();
            var result = extraWork.GetCountOfEWReqs(adminPerno);
            return result;
        }

        public int GetCountOfSpecialEWReqs(string adminPerno)
        {
            // Same as GetCountOfEWReqs but for the special request count.
            adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
            var extraWork = new ExtraWorkDAL();
            var result = extraWork.GetCountOfSpecialEWReqs(adminPerno);
            return result;
        }

        public DataSet GetExtraWorkDetail(string pageNo, string year, string dbKind, string perno, bool isGetForEdit)
        {
            // Only perno is processed; pageNo, year, dbKind and the edit flag pass through.
            perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
            var extraWork = new ExtraWorkDAL();
            var result = extraWork.GetExtraWorkDetail(pageNo, year, dbKind, perno, isGetForEdit);
            return result;
        }

        public DataTable GetPersonSpecificEw(string perno, string searchKind, string sortType, string sortExpression, int pageNumber, int pageSize, string periodItem)
        {
            perno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(perno, false);
            var searchKindMode = SearchKindModeRequest(searchKind);
            // A null periodItem becomes an empty string before the DAL call.
            if (periodItem == null)
            {
                periodItem = string.Empty;
            }
            var result = new ExtraWorkDAL().GetPersonSpecificEw(perno, searchKindMode, sortType, sortExpression, pageNumber, pageSize, periodItem);
            return result;
        }

        public DataSet GetSpecificEwDetailForPerson(string pageNo, string year, string dbkind)
        {
            // All three values go to the DAL without processing.
            var result = new ExtraWorkDAL().GetSpecificEwDetailForPerson(pageNo, year, dbkind);
            return result;
        }

        public DataTable GetSpecificEWListForAdmins(string beginDate, string endDate, string searchKind, string section,
            string adminPerno, bool editedByMe, bool onlyCanApprove, string sortType, string sortExpression, int pageNumber, int pageSize)
        {
            adminPerno = WinKartWebService.Infrastructure.Common.Utility.CreateValidPerson(adminPerno, false);
            var searchKindMode = SearchKindModeRequest(searchKind);
            // Same onlyCanApprove override as ExtraWorkListForAdmin, but without the section "-1"
            // mapping, the searchKind default or a date check.
            if (onlyCanApprove)
            {
                if (searchKind != "1")
                    searchKindMode = "status = -1";
                if (searchKind == "6")
                {
                    searchKindMode = SearchKindModeRequest("1");
                }
            }
            var result = new ExtraWorkDAL().GetSpecificEWListForAdmins(beginDate, endDate, searchKindMode, section, adminPerno,
                editedByMe, onlyCanApprove, sortType, sortExpression, pageNumber, pageSize);
            return result;
        }
    }
}
