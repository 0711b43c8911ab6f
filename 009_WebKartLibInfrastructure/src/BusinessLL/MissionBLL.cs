using System;
using System.Collections.Generic;
using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using WinKartWebService.Infrastructure.Common;
using WebKartLib.Properties;
using WebKartLib.Infrastructure.Model;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using PersonelBLL = WebKartLib.Infrastructure.BusinessLL.PersonelBLL;
using WinKartWebService.Infrastructure.DAL;

namespace WebKartLib.Infrastructure.BusinessLL
{
    #region MissionBLL

    public class MissionBLL
    {
        #region Field

        private readonly BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
        private readonly MissionDAL _mission = new MissionDAL();
        private readonly PersonelDAL _personel = new PersonelDAL();
        private PersonelBLL _personelBLL = new PersonelBLL();

        #endregion

        /// <summary>
        /// App.BRIRARIAWebKart.WebServices
        /// <para>اضافه کردن ماموریت کاربر</para> 
        /// </summary>
        /// <param name="perno">شماره پرسنلی فرد</param>
        /// <param name="beginDate">تاریخ شروع ماموریت</param>
        /// <param name="endDate">تاریخ پایان ماموریت</param>
        /// <param name="beginTime">ساعت شروع در ماموریت ساعتی </param>
        /// <param name="endTime">ساعت پایان در ماموریت ساعتی</param> 
        /// <param name="place">آدرس مقصد</param> 
        /// <param name="cityCode">کد شهر</param>
        /// <param name="description">توضیحات ماموریت</param> 
        /// <param name="missionType">نوع ماموریت</param> 
        /// <param name="pageNo">شماره برگه-در ویرایش ماموریت خود شما باید این فیلد را وارد کنید</param> 
        /// <returns>
        /// خروجی تابع به شکل زیر است
        /// <para>Status : 1 Successful</para>
        /// <para>Status : -1 Error</para>
        /// </returns>
        public ResultOfMethod AddMission(string perno, string beginDate, string endDate, string beginTime, string endTime, string place, string cityCode, string description, int missionType, string pageNo = null)
        {
            var result = new ResultOfMethod { Status = "0", Description = "" };
            perno = Utility.CreateValidPerson(perno);
            if (WebSetting.ReadWebKartSetting().IsCommentRequired.Equals("1") && string.IsNullOrEmpty(description.Trim()))
            {
                result.Status = "-1";
                result.Description = "ثبت علت ماموریت، اجباری است";
                return result;
            }

            if (!_mission.IsRequestTimeValid(perno, beginDate, beginTime) || !_mission.IsRequestTimeValid(perno, endDate, endTime))
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = "شما مجاز به درخواست مجوز ماموریت در این بازه زمانی نمی باشید"
                };
            }
            if (BrirariaUtility.CheckInputDate(beginDate) && BrirariaUtility.CheckInputDate(endDate))
            {
                var mission = new Mission();
                if (string.Equals(beginDate.Substring(0, 4), endDate.Substring(0, 4)))
                {
                    var resultCompare = BrirariaUtility.CompareDates(beginDate, endDate);
                    var isDailyMission = _mission.IsDailyMission(missionType);

                    var retVal = IsValidMissionInfo(perno, beginDate, endDate, beginTime, endTime, place, resultCompare, isDailyMission);
                    if (retVal.Status != "0")
                    {
                        return retVal;
                    }

                    #region Set Hourly and Daily Mission Data

                    if (!isDailyMission)
                    {
                        mission.IsDaily = 0;
                        mission.EndTime = endTime;
                        mission.BeginTime = beginTime;
                        mission.RealBegiDate = beginDate;
                        mission.RealEndDate = endDate;
                    }
                    else
                    {
                        mission.IsDaily = 1;
                        mission.EndTime = string.Empty;
                        mission.BeginTime = string.Empty;
                        mission.RealBegiDate = beginDate;
                        mission.RealEndDate = endDate;
                    }
                    #endregion

                    mission.Pageno = pageNo;
                    mission.BeginDate = beginDate.Substring(5, 5);
                    mission.Description = description;
                    mission.EndDate = endDate.Substring(5, 5);
                    mission.MissionType = missionType.ToString();
                    mission.Perno = perno;
                    mission.RequestDate = BrirariaUtility.TodayDate()[6].ToString();
                    mission.Status = (short)Status.InProgress;
                    mission.IsTransfer = (short)Istransfer.NoInProgress;
                    mission.LastChangeDate = BrirariaUtility.TodayDate()[3].ToString();
                    mission.Location = place;
                    mission.City = cityCode;

                    pageNo = string.IsNullOrEmpty(pageNo) ? _mission.RegisterMission(mission, beginDate.Substring(0, 4)) : _mission.UpdateMission(mission, beginDate.Substring(0, 4));
                    return GetStringResultOfAddMission(pageNo, isDailyMission);
                }
                result.Status = "-1";
                result.Description = new BrirariaResourceManagerBLL().GetProperty("dateMustbeinSameYear");
                return result;
            }
            result.Status = "-1";
            result.Description = new BrirariaResourceManagerBLL().GetProperty("wrongDate");
            return result;
        }

        /// <summary>
        /// App.BRIRARIAWebKart.WebServices
        /// <para>خروجی مربوط به ثبت ماموریت</para>
        /// </summary>
        /// <param name="pageNo">شماره برگه</param>
        /// <param name="isDaily">آیا تمام وقت باشه</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>Status : 1 ثبت موفق</para>
        /// <para>Status : -1 پیغام خطای مربوط به کد برگشتی</para>
        /// </returns>
        public ResultOfMethod GetStringResultOfAddMission(string pageNo, bool isDaily)
        {
            var webSetting = WebSetting.ReadWebKartSetting();
            string resultMessage = "";
            string successStatus = "-1";
            switch (pageNo)
            {
                case "-1":
                    resultMessage = new BrirariaResourceManagerBLL().GetProperty("dublicateWithAskAbsence");
                    break;
                case "-2":
                    resultMessage = new BrirariaResourceManagerBLL().GetProperty("dublicateWithAskMission");
                    break;
                case "-3":
                    resultMessage = new BrirariaResourceManagerBLL().GetProperty("dublicateWithDayMam");
                    break;
                case "-4":
                    resultMessage = new BrirariaResourceManagerBLL().GetProperty("dublicateWithDayMor");
                    break;
                case "-5":
                    resultMessage = new BrirariaResourceManagerBLL().GetProperty("dublicateWithMission");
                    break;
                case "-6":
                    resultMessage = new BrirariaResourceManagerBLL().GetProperty("dublicateWithMorakhasi");
                    break;
                case "-7":
                    if (webSetting.MissionCount != "0")
                        resultMessage = string.Format("{0}{1}باشد", new BrirariaResourceManagerBLL().GetProperty("MaxmimumLimitationOfMissionCountOnPeriod"), webSetting.MissionCount);
                    if (webSetting.InBeginTimeMission == "1" && webSetting.MissionCount == "0" && !string.IsNullOrEmpty(webSetting.TeloranceForBeginTimeMission))
                        resultMessage = "امکان ثبت ماموریت ساعتی اول وقت وجود ندارد";
                    break;
                case "-8":
                    resultMessage = string.Format(" {0} {1} دقیقه باشد", new BrirariaResourceManagerBLL().GetProperty("LimitOnTimmingMissionTimeLength"), webSetting.LimitOnTimmingMissionLength);
                    break;
                case "-9":
                    resultMessage = string.Format(" {0} {1} دقیقه باشد", new BrirariaResourceManagerBLL().GetProperty("LimitOnMaxSumTimmingMissionTimeLength"), webSetting.MaxMisInDay);
                    break;
                case "-10":
                    if (webSetting.BeginTimeMissionCount != "0")
                        resultMessage = @"امکان ثبت ماموریت ساعتی اول وقت بیشتر از " + webSetting.BeginTimeMissionCount + @" عدد وجود ندارد";
                    break;
                
                case "1":
                    {
                        successStatus = "1";
                        if (isDaily)
                        {
                            try
                            {
                                resultMessage = WebSetting.ReadWebKartSetting().SaveMissionTime == "1"
                                                   ? @"Successfully Completed. Now Go To AddMissionHour Page Because SaveMissionTime In WebKartSetting Is 1 "
                                                   : @"Successfully Completed. Now Go to MissionList Page";

                            }
                            catch
                            {
                                resultMessage = WebSetting.ReadWebKartSetting().SaveMissionTime == "1"
                                                   ? @"Successfully Completed. Now Go To EditMissionHour Page Because SaveMissionTime In WebKartSetting Is 1"
                                                   : @"Successfully Completed. Now Go to MissionList Page";

                            }
                        }
                        else
                        {
                            resultMessage = new BrirariaResourceManagerBLL().GetProperty("functionDone");
                        }
                        break;
                    }
            }
            return string.IsNullOrEmpty(resultMessage) ? new ResultOfMethod() : new ResultOfMethod { Status = successStatus, Description = resultMessage };
        }

        /// <summary>
        /// App.BRIRARIAWebKart.WebServices
        /// <para>فهرست ماموریت مدیران را دریافت می گنیم</para>
        /// </summary>
        /// <param name="adminPerno">پرسنلی ادمین مورد نظر</param> 
        /// <param name="beginDate">تاریخ شروع ماموریت</param>
        /// <param name="endDate">تاریخ پایان ماموریت</param>
        /// <param name="searchKind">نوع جستجو</param>
        /// <param name="section">بخش شخص مورد نظر</param>
        /// <param name="editedByMe">تغییر داده شده توسط من؟ 1=بله 0=خیر</param>
        /// <param name="onlyCanApprove">فقط تاییدیه های قابل دسترس؟ 1=بله 0=خیر</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>لیست ماموریت پرسنل زیرمجموعه مدیر</para> 
        /// </returns>
        public List<WebVacationMissionListForAdmin> GetMissionListForAdmins(string adminPerno, string beginDate, string endDate, string searchKind, string section, bool editedByMe, bool onlyCanApprove)
        {
            try
            {
                adminPerno = Utility.CreateValidPerson(adminPerno);
                if (string.IsNullOrEmpty(searchKind))
                {
                    searchKind = "2"; // Approve Page = 10
                }
                DataTable missionListForAdmins = null;
                var errMsg = "";
                if (_brirariaUtility.CheckDate(beginDate, endDate, out errMsg))
                {
                    if (section == "-1")
                    {
                        section = "";
                    }
                    var kind = SearchKindModeForMissionRequest(searchKind);

                    if (onlyCanApprove)
                    {
                        if (searchKind != "1")
                        {
                            kind = "status = -1";
                        }
                        if (searchKind == "6")
                        {
                            kind = SearchKindModeForMissionRequest("1");
                        }
                    }
                    missionListForAdmins = _mission.GetMissionListForAdmins(BrirariaUtility.ConevertFarsiNumberToLatin(adminPerno), BrirariaUtility.ConevertFarsiNumberToLatin(beginDate), BrirariaUtility.ConevertFarsiNumberToLatin(endDate), kind, section, editedByMe, onlyCanApprove, false);
                    missionListForAdmins = _brirariaUtility.ChangeColumnDataType(missionListForAdmins, "isDaily", typeof(int));

                }
                else
                {
                    return new List<WebVacationMissionListForAdmin>
                    {
                        new WebVacationMissionListForAdmin
                        {
                            Status = -1,
                            StatusType = errMsg
                        }
                    };
                }
                return missionListForAdmins == null ? null : missionListForAdmins.ToList<WebVacationMissionListForAdmin>();
            }
            catch (Exception)
            {
                return new List<WebVacationMissionListForAdmin>
                {
                    new WebVacationMissionListForAdmin
                    {
                        Status = -1,
                        StatusType = BrirariaResourceManager.error
                    }
                };
            }

        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop
        /// <para>فراخوانی جزئیات مجوز ماموریت کارمندان</para>
        /// </summary>
        /// <param name="pageNo">شماره برگه</param>
        /// <param name="year">سال درخواست ماموریت</param> 
        /// <param name="dbkind"> شماره ردیف مجوز ماموریت در بانک اطلاعاتی</param>
        /// <param name="perno">شماره پرسنلی </param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>جزئیات مجوز ماموریت پرسنل زیرمجموعه مدیر</para> 
        /// </returns>
        public List<WebMission> GetMissionDetailForPerson(string pageNo, string year, string dbkind, string perno)
        {
            try
            {
                perno = string.IsNullOrEmpty(perno) ? null : Utility.CreateValidPerson(perno);
                var missionDetailForPerson = _mission.GetMissionDetailForPerson(BrirariaUtility.ConevertFarsiNumberToLatin(pageNo),
                                                                                BrirariaUtility.ConevertFarsiNumberToLatin(year),
                                                                                BrirariaUtility.ConevertFarsiNumberToLatin(dbkind),
                                                                                perno);
                foreach (var dataRow in missionDetailForPerson.Tables[0].Select("RejectCommand is null"))
                {
                    dataRow["RejectCommand"] = "--";
                }
                foreach (var dataRow in missionDetailForPerson.Tables[0].Select("userDescription is null"))
                {
                    dataRow["userDescription"] = "--";
                }
                foreach (var dataRow in missionDetailForPerson.Tables[0].Select("LOCATION is null"))
                {
                    dataRow["LOCATION"] = "--";
                }
                foreach (var dataRow in missionDetailForPerson.Tables[0].Select("City is null"))
                {
                    dataRow["City"] = 0;
                }
                foreach (var dataRow in missionDetailForPerson.Tables[0].Select("CityName is null"))
                {
                    dataRow["CityName"] = "--";
                }
                missionDetailForPerson.Tables[0].AcceptChanges();
                missionDetailForPerson.Tables[0].Columns["RejectCommand"].DefaultValue = " ";
                var missionDetailForPersons = missionDetailForPerson.Tables[0].ToList<WebMission>();
                if (missionDetailForPersons[0].Status == 1)//rejected
                {
                    missionDetailForPersons[0].AbleToDeleteThisPage = _personel.AbleToDeleteRejectedPage(perno);
                }
                return missionDetailForPersons;
            }
            catch (Exception)
            {
                return new List<WebMission>
                {
                    new WebMission 
                    {
                         Status = -1,
                         UserDescription = BrirariaResourceManager.error
                    }
                };
            }
        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop
        /// <para>یافتن پیغام های نمایش داده شده برای ماموریت پرسنل</para>
        /// </summary>
        /// <param name="adminPerno">پرسنلی مدیر</param> 
        /// <returns>
        /// تعدادی عدد صحیح تعداد عملکردهای ماموریت مدیر
        /// <para>DesktopShowAprrovesMission فعال است برای Webkart تب های ماموریت در</para>
        /// </returns>
        public int CountMissionListForAdmins(string adminPerno)
        {
            adminPerno = Utility.CreateValidPerson(adminPerno);
            return _mission.CountMissionListForAdmins(adminPerno);
        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop
        /// <para>تعیین دسترسی های مدیر روی مجوز ماموریت کارمندان زیر نظر مدیر</para>
        /// </summary>
        /// <param name="pagePerno">شماره پرسنلی فردی که مجوز ماموریت مربوط به او است</param> 
        /// <param name="section">بخش فردی که مجوز ماموریت مربوط به او است</param>
        /// <param name="missionType">نوع مجوز ماموریت فرد مورد نظر</param>
        /// <param name="status">وضعیت مجوز ماموریت فرد مورد نظر</param>
        /// <param name="adminPerno">شماره پرسنلی مدیر</param> 
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>دسترسی های تایید، رد، مرجوع و حذف برای مدیر</para> 
        /// </returns>
        public WebMissionPageStateForAdmin GetMissionDetailForAdmin(string pagePerno, string section, string missionType, string status, string adminPerno)
        {
            try
            {
                var webMissionPageStateForAdmins = new WebMissionPageStateForAdmin();
                adminPerno = Utility.CreateValidPerson(adminPerno);
                pagePerno = Utility.CreateValidPerson(pagePerno);
                webMissionPageStateForAdmins.Approve = false;
                webMissionPageStateForAdmins.Reject = false;
                webMissionPageStateForAdmins.Return = false;
                webMissionPageStateForAdmins.Delete = false;

                var approveDegree = _mission.GetApproveDegree(pagePerno, section, missionType, status, adminPerno);

                #region Check KindOfAdmin

                if (Convert.ToInt32(status) == (int)Status.InProgress || Convert.ToInt32(status) == (int)Status.Edited)
                {
                    webMissionPageStateForAdmins.Approve = true;
                    webMissionPageStateForAdmins.Reject = true;
                    webMissionPageStateForAdmins.Return = true;
                    if (_personelBLL.IsWebKartAdmin(adminPerno))
                        webMissionPageStateForAdmins.Delete = true;
                }

                if (Convert.ToInt32(status) >= (int)Status.Return && Convert.ToInt32(status) <= (int)Status.Registered)
                {
                    if (!_personelBLL.IsWebKartAdmin(adminPerno) && !_personel.IsFreeOFGroupManager(adminPerno))
                    {
                        #region Check if ExecutiveManager

                        if (_personelBLL.HasHierarchy(adminPerno, (int)Pages.Mission, section))
                        {
                            if (Convert.ToInt32(status) + 1 == Convert.ToInt32(approveDegree))
                            {
                                webMissionPageStateForAdmins.Approve = true;
                                webMissionPageStateForAdmins.Reject = true;
                                webMissionPageStateForAdmins.Return = true;
                                webMissionPageStateForAdmins.Delete = false;
                            }
                        }
                        #endregion
                        else if (!string.IsNullOrEmpty(approveDegree) && Convert.ToInt32(status) < Convert.ToInt32(approveDegree))
                        {
                            webMissionPageStateForAdmins.Approve = true;
                            webMissionPageStateForAdmins.Reject = true;
                            webMissionPageStateForAdmins.Return = true;
                            webMissionPageStateForAdmins.Delete = false;
                        }
                    }
                    else
                    {
                        webMissionPageStateForAdmins.Approve = true;
                        webMissionPageStateForAdmins.Reject = true;
                        webMissionPageStateForAdmins.Return = true;
                        webMissionPageStateForAdmins.Delete = true;
                        if (_personel.IsFreeOFGroupManager(adminPerno))
                        {
                            webMissionPageStateForAdmins.Delete = false;
                        }
                    }

                }

                if (Convert.ToInt32(status) == (int)Status.Approved && _personelBLL.IsWebKartAdmin(adminPerno))
                    webMissionPageStateForAdmins.Delete = true;

                if (Convert.ToInt32(status) == (int)Status.Declined || Convert.ToInt32(status) == (int)Status.Rejected)
                {
                    if (_personelBLL.IsWebKartAdmin(adminPerno))
                        webMissionPageStateForAdmins.Delete = true;
                }
                if (Convert.ToInt32(status) == (int)Status.Returned && _personelBLL.IsWebKartAdmin(adminPerno))
                {
                    webMissionPageStateForAdmins.Approve = true;
                    webMissionPageStateForAdmins.Reject = true;
                    webMissionPageStateForAdmins.Return = true;
                    webMissionPageStateForAdmins.Delete = true;
                }
                #endregion
                return webMissionPageStateForAdmins;
            }
            catch (Exception)
            {
                return new WebMissionPageStateForAdmin 
                { 
                    Status = -1 ,
                    UserDescription = BrirariaResourceManager.error
                };
            }
        }

        /// <summary>
        /// App.BRIRARIAWebKart.WebServices
        /// <para>ساعات ماموریت یک برگه ماموریت را دریافت می کنیم</para> 
        /// </summary>
        /// <param name="pageNo">شماره برگه</param>
        /// <param name="year">سال ماموریت</param>
        /// <param name="dbkind"> کلید بانک اطلاعاتی</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>جدول حاوی ماموریت به صورت ساعتی از تاریخ شروع تا تاریخ پایان</para>
        /// </returns>
        public DataTable GetMissionHourForMission(string pageNo, string year, int dbkind)
        {
            try
            {
                return _mission.GetMissionHourForMission(pageNo, year, dbkind).Tables[0];
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop And WebServices
        /// <para>فهرست ماموریت پرسنل را دریافت می گنیم</para> 
        /// </summary>
        /// <param name="perno">شماره پرسنلی</param>
        /// <param name="beginDate">تاریخ شروع ماموریت</param>
        /// <param name="endDate">تاریخ پایان ماموریت</param>
        /// <param name="searchKind"> نوع جستجو</param>
        /// <param name="sortType">نوع مرتب سازی</param>
        /// <param name="sortExpression">عبارت مرتب سازی</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>لیست ماموریت پرسنل</para>
        /// </returns>
        public List<WebMissionList> PersonMissionList(string perno, string beginDate, string endDate, string searchKind, string sortType, string sortExpression)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                if (string.IsNullOrEmpty(searchKind))
                {
                    searchKind = "2";  // Approve Page =10
                }

                List<WebMissionList> missionList = null;
                string errMsg;
                if (_brirariaUtility.CheckDate(beginDate, endDate, out errMsg))
                {
                    string kind = SearchKindMode(searchKind);
                    var missionTable = _mission.PersonMissionList(BrirariaUtility.ConevertFarsiNumberToLatin(perno),
                                                                  BrirariaUtility.ConevertFarsiNumberToLatin(beginDate),
                                                                  BrirariaUtility.ConevertFarsiNumberToLatin(endDate),
                                                                  kind, sortType, sortExpression, false);
                    missionTable = _brirariaUtility.ChangeColumnDataType(missionTable, "isDaily", typeof(int));
                    var personelDal = _personel.AbleToDeleteRejectedPage(perno);
                    missionList = missionTable == null ? null : missionTable.ToList<WebMissionList>();
                    if (missionList.Count > 0)
                    {
                        foreach (var item in missionList)
                        {
                            if (item.Status == (int)Status.Rejected)
                            {
                                item.AbleToDeleteRejectedPage = personelDal;
                            }
                        }
                    }
                }
                else
                {
                    return new List<WebMissionList>
                    {
                        new WebMissionList
                        {
                            Status = -1,
                            StatusType = errMsg
                        }
                    };
                }
                return missionList;
            }
            catch (Exception)
            {
                return new List<WebMissionList>
                {
                    new WebMissionList
                    {
                        Status = -1,
                        StatusType = BrirariaResourceManager.error
                    }
                };
            }
            
        }

        /// <summary>
        /// App.BRIRARIAWebkart.Desktop
        /// <para>فهرست ماموریت پرسنل را دریافت می گنیم</para> 
        /// </summary>
        /// <param name="beginDate">تاریخ شروع ماموریت</param>
        /// <param name="endDate">تاریخ پایان ماموریت</param>
        /// <param name="endTime">زمان پایان ماموریت</param>
        /// <param name="status">وضعیت درخواست ماموریت</param>
        /// <param name="perno">شماره پرسنلی</param>
        /// <param name="maxLimit">حدود مجاز پرسنل</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>لیست ماموریت پرسنل</para>
        /// </returns>
        public List<WebMissionList> PersonMissionList(string perno, string beginDate, string endDate, string status, string endTime, bool maxLimit)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                DataTable missionList = null;
                string errMsg;
                if (_brirariaUtility.CheckDate(beginDate, endDate, out errMsg))
                {
                    missionList = _mission.PersonMissionList(BrirariaUtility.ConevertFarsiNumberToLatin(perno),
                                                                  BrirariaUtility.ConevertFarsiNumberToLatin(beginDate),
                                                                  BrirariaUtility.ConevertFarsiNumberToLatin(endDate),
                                                                 status, endTime, false).Tables[0];
                    missionList = _brirariaUtility.ChangeColumnDataType(missionList, "isDaily", typeof(int));

                }
                else
                {
                    return new List<WebMissionList>
                    {
                        new WebMissionList
                        {
                            Status = -1,
                            StatusType = errMsg
                        }
                    };
                }
                return missionList == null ? null : missionList.ToList<WebMissionList>();
            }
            catch (Exception)
            {
                return new List<WebMissionList>
                {
                    new WebMissionList
                    {
                        Status = -1,
                        StatusType = BrirariaResourceManager.error
                    }
                };
            }

        }

        /// <summary>
        /// App.BRIRARIAWebKart.WebServices
        /// <para>فهرست انواع مختلف ماموریت را دریافت می گنیم</para> 
        /// </summary>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>لیست انواع ماموریت </para>
        /// </returns>
        public List<MissionType> GetWebMissionTypeList()
        {
            return _mission.GetWebMissionTypeList().Tables[0].ToList<MissionType>();

        }

        /// <summary>
        /// App.BRIRARIAWebKart.WebServices
        /// <para>ثبت ماموریت ساعتی ..</para> 
        /// </summary>
        /// <param name="pageno">شماره برگه</param>
        /// <param name="perno">شماره پرسنلی</param>
        /// <param name="beginDate">تاریخ شروع ماموریت</param>
        /// <param name="beginTime">ساعت شروع ماموریت</param>
        /// <param name="endDate">تاریخ پایان ماموریت</param>
        /// <param name="endTime">ساعت پایان ماموریت</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>1 اجرای موفقیت آمیز</para>
        /// <para>-1 خطا</para>
        /// </returns>
        public List<ResultOfMethod> AddMissionHour(string pageno, string perno, string beginDate, string beginTime, string endDate, string endTime)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                string result = _mission.AddMissionHour(pageno, perno, BrirariaUtility.ConevertFarsiNumberToLatin(beginDate), BrirariaUtility.ConevertFarsiNumberToLatin(beginTime), BrirariaUtility.ConevertFarsiNumberToLatin(endDate), BrirariaUtility.ConevertFarsiNumberToLatin(endTime), BrirariaUtility.ConevertFarsiNumberToLatin(beginDate.Substring(0, 4)));
                return new List<ResultOfMethod>
                {
                    new ResultOfMethod
                    {
                        Status = result,
                        Description = result.Trim().Equals("1") ? "Successfully Completed. Now Go To MissionList Page" : BrirariaResourceManager.error
                    }
                };
            }
            catch
            {
                return new List<ResultOfMethod>
                {
                    new ResultOfMethod
                    {
                        Status = "-1",
                        Description = BrirariaResourceManager.error
                    }
                };
            }
        }

        /// <summary>
        /// App.BRIRARIAWebKart.WebServices
        /// <para>فهرست شهر ها را جهت ماموریت دریافت می گنیم</para>
        /// </summary>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>لیست شهر ها</para>
        /// </returns>
        public List<VacationMissioTypeApprovesOrOther> GetCityList()
        {
            return _mission.GetCityList().Tables[0].ToList<VacationMissioTypeApprovesOrOther>();
        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop
        /// <para>حذف کردن ماموریت</para>
        /// </summary>
        /// <param name="pageNo">شماره برگه ماموریت</param>
        /// <param name="year">سال ماموریت</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>Status : 1 Successful</para>
        /// <para>Status : -1 Error</para>
        /// </returns>
        public ResultOfMethod DeleteMission(string pageNo, string year)
        {
            try
            {
                bool result = _mission.DeleteMission(pageNo, year);
                return new ResultOfMethod
                {
                    Status = result ? "1" : "-1",
                    Description = result ? BrirariaResourceManager.deleteRequest : BrirariaResourceManager.error
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }
        }

        public DataSet GetPeriodMissionDetail(string perno, string period, string year, bool isPeriod)
        {
            perno = Utility.CreateValidPerson(perno);
            return _mission.GetPeriodMissionDetail(perno, period, year, isPeriod);
        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop
        /// <para>بدست اوردن شماره برگه ماموریت</para>
        /// </summary>
        /// <param name="perno">شماره پرسنلی </param>
        /// <param name="beginDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <param name="missionType">نوع ماموریت</param>
        /// <param name="year">سال مورد جستجو</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>Status : شماره برگه در صورت موفقیت</para>
        /// <para>Status : -1 Error</para>
        /// </returns>
        public ResultOfMethod FindMissionPageNo(string perno, string beginDate, string endDate, string missionType, string year)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                string pageNo = _mission.FindMissionPageNo
                (
                    perno,
                    beginDate.Substring(5, 5),
                    endDate.Substring(5, 5),
                    missionType,
                    beginDate.Substring(0, 4)
                );

                return new ResultOfMethod
                {
                    Status = pageNo,
                    Description = pageNo == "-1" ? BrirariaResourceManager.error : BrirariaResourceManager.functionDone
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }
        }

        /// <summary>
        /// App.BRIRARIAWebkart.Desktop
        /// <para>تعداد دفعاتی ک ماموریت ساعتی رو یه کاربر در یه تاریخ ای ثبت کرده را برمی گرداند</para>
        /// </summary>
        /// <param name="employeeId">شماره پرسنلی کاربر مورد نظر </param>
        /// <param name="date">تاریخ</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>عدد صحیح تعداد ماموریت</para>
        /// </returns>
        public int GetMissionCountForOneDay(string employeeId, string date)
        {
            employeeId = Utility.CreateValidPerson(employeeId);
            return IODAL.GetMissionCountForOneDay(employeeId, date);
        }

        /// <summary>
        /// App.BRIRARIAWebkart.Desktop
        /// <para>یافتن میزان تاییدیه های مرحله ای ماموریت</para>
        /// </summary>
        /// <param name="perno">شماره پرسنلی</param>
        /// <param name="section">بخش</param>
        /// <param name="pageType">نوع صفحه</param>
        /// <param name="status">ایا برمرحله قبلی تاییدیه داده شده</param>
        /// <param name="adminPerNo">پرسنلی ادمین</param>
        /// <returns>
        /// <para>Status=1 و میزان تاییدیه در Description</para>
        /// <para>Status=-1 اگر خطا داشتیم</para>
        /// </returns>
        public ResultOfMethod GetApproveDegree(string perno, string section, string pageType, string status, string adminPerNo = null)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                adminPerNo = Utility.CreateValidPerson(adminPerNo);
                string dr = _mission.GetApproveDegree(perno, section, pageType, status, adminPerNo);
                return new ResultOfMethod
                {
                    Status = "1",
                    Description = dr
                };
            }
            catch
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }
        }

        /// <summary>
        /// App.BRIRARIAWebkart.Desktop
        /// <para>دریافت شهر پیش فرض</para>
        /// </summary>
        /// <returns>
        /// <para>Status کد شهر پیش فرض</para>
        /// <para>Status=-1 اگر خطا داشتیم</para>
        /// </returns>
        public ResultOfMethod GetDefaultCity()
        {
            try
            {
                var cityCode = BrirariaUtility.GetDefaultCity();
                return new ResultOfMethod
                {
                    Status = cityCode.ToString(),
                    Description = !string.IsNullOrEmpty(cityCode) ? BrirariaResourceManager.functionDone : BrirariaResourceManager.error
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }
        }


        /// <summary>
        /// App.BRIRARIAWebKart.Desktop And WebServices
        /// <para>ردکردن مجوز ماموریت توسط ادمین</para>
        /// </summary>
        /// <param name="pageNo">شماره برگه مربوط به درخواست در جدول اصلی</param>
        /// <param name="rejectBy">شماره پرسنلی ردکننده</param>
        /// <param name="year">سال</param>
        /// <param name="reaonOfAdmin">مشروحه ادمین</param>
        /// <param name="adminStatus">وضعیت ادمین</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>Status : 1 Successful</para>
        /// <para>Status : -1 Error</para>
        /// </returns>
        public ResultOfMethod RejectMission(string pageNo, string rejectBy, string year, string reaonOfAdmin, string adminStatus)
        {
            try
            {
                rejectBy = Utility.CreateValidPerson(rejectBy);
                var retVal = IsValidReturnInfo(adminStatus);
                if (retVal.Status == "-1")
                {
                    return retVal;
                }
                bool result = _mission.RejectMission(pageNo, year, rejectBy, reaonOfAdmin);
                return new ResultOfMethod
                {
                    Status = result ? "1" : "-1",
                    Description = result ? BrirariaResourceManager.rejectRequest : BrirariaResourceManager.error
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }
        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop And WebServices
        /// <para>مرجوع کردن مجوز ماموریت توسط ادمین</para>
        /// </summary>
        /// <param name="pageNo">شماره برگه مربوط به درخواست در جدول اصلی</param>
        /// <param name="returnBy">شماره پرسنلی مرجوع کننده</param>
        /// <param name="year">سال</param>
        /// <param name="reaonOfAdmin">مشروحه ادمین</param>
        /// <param name="adminStatus">وضعیت ادمین</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>Status : 1 Successful</para>
        /// <para>Status : -1 Error</para>
        /// </returns>
        public ResultOfMethod ReturnMission(string pageNo, string returnBy, string year, string reaonOfAdmin, string adminStatus)
        {
            try
            {
                returnBy = Utility.CreateValidPerson(returnBy);
                var retVal = IsValidReturnInfo(adminStatus);
                if (retVal.Status == "-1")
                {
                    return retVal;
                }
                bool result = _mission.ReturnMission(pageNo, year, returnBy, reaonOfAdmin);
                return new ResultOfMethod
                {
                    Status = result ? "1" : "-1",
                    Description = result ? BrirariaResourceManager.returnRequest : BrirariaResourceManager.error
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }
        }

        /// <summary>
        /// App.BRIRARIAWebKart.Desktop And WebServices
        /// <para> تایید مجوز ماموریت توسط مسئول</para>
        /// </summary>
        /// <param name="pageNo">شماره برگه</param>
        /// <param name="approveBy">شماره پرسنلی تاییدکننده</param>
        /// <param name="year">سال</param>
        /// <param name="reaonOfAdmin">مشروحه ادمین</param> 
        /// <param name="status">وضعیت ادمین</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است:
        /// <para>Status : 1 Successful</para>
        /// <para>Status : -1 Error</para>
        /// </returns>
        public ResultOfMethod ApproveMission(string pageNo, string approveBy, string year, string reaonOfAdmin, string status)
        {
            try
            {
                approveBy = Utility.CreateValidPerson(approveBy);
                var result = _mission.ApproveMission(pageNo, approveBy, year, reaonOfAdmin, status, new BrirariaResourceManagerBLL());
                return new ResultOfMethod
                {
                    Status = result.Trim() == "1" ? "1" : "-1",
                    Description = result.Trim() == "1" ? BrirariaResourceManager.approveRequest : (result.Trim() == "0" ? BrirariaResourceManager.error : result)
                };
            }
            catch (Exception)
            {
                return new ResultOfMethod
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }
        }

        #region private methods

        /// <summary>
        /// member : PersonMissionList
        /// <para> فیلتر کردن جستجو بر اساس نوع جست و جو </para>
        /// </summary>
        /// <param name="searchKind">نوع جستجو در صفحه فهرست</param>
        /// <returns>
        /// <para> شرط جست و جو - to kind </para> 
        /// </returns>
        private string SearchKindMode(string searchKind)
        {
            string retMode = string.Empty;
            if (searchKind == "1") // Non registered Page
            {
                retMode = " status <> 1  AND status <> 10 AND status <> 11 ";
            }
            else if (searchKind == "2")  // Approve Page = 10
            {
                retMode = " status = 10 ";
            }
            else if (searchKind == "3")  // Rejected Page = 1
            {
                retMode = " status = 1 ";
            }
            else if (searchKind == "4")  // Return Page = 2
            {
                retMode = " status = 2 ";
            }
            else if (searchKind == "5")  // Full Approve Page
            {
                retMode = "";
            }
            else if (searchKind == "7") // Deleted Page = 11
            {
                retMode = " status = 11";
            }
            return retMode;
        }

        /// <summary>
        /// member : GetMissionListForAdmins...
        /// <para> فیلتر کردن جستجو بر اساس نوع جست و جو </para>
        /// </summary>
        /// <param name="searchKind">نوع جستجو در صفحه فهرست</param>
        /// <returns>
        /// خروجی تابع به شکل زیر است
        /// <para> شرط جست و جو - to kind </para> 
        /// </returns>
        private string SearchKindModeForMissionRequest(string searchKind)
        {
            string retMode = string.Empty;
            switch (searchKind)
            {
                case "1":
                    retMode = " status = 0 OR status = 4 OR (status > 5 AND status <> 10 AND status <> 11) ";
                    break;
                case "3":
                    retMode = " status = 1 ";
                    break;
                case "4":
                    retMode = " status = 2 ";
                    break;
                case "5":
                    retMode = " status = 10 ";
                    break;
                case "6":
                    retMode = " 1 = 1 ";
                    break;
                case "7":
                    retMode = " status = 11 ";
                    break;
            }
            return retMode;
        }
        /// <summary>
        /// method: مجوز های ماموریت معتبر است یا خیر IsValidMissionInfo
        /// در زمان خطایی که داشتیم این متد برمی گردونه ResultOfMethod در این وضعیت خروجی
        /// لازم به ذکر است که این منتد برای تمامی روش های ثبت ماموریت فراخوانی می گردد
        /// </summary>
        /// <para>Status : 0 اطلاعات معتبر است</para>
        /// <para>Status : -1 زمان، محل، بازه مجاز یا ترتیب تاریخ ها نامعتبر است</para>
        public ResultOfMethod IsValidMissionInfo(string perno, string beginDate, string endDate, string beginTime, string endTime, string place, int resultCompare, bool isDailyMission)
        {
            var result = new ResultOfMethod { Status = "0", Description = "" };
            if (resultCompare == 1)
            {
                #region Check Time Validation

                if (!isDailyMission)
                {
                    if (BrirariaUtility.CheckInputTime(beginTime) && BrirariaUtility.CheckInputTime(endTime))
                    {
                        DateTime beginTimeDate =
                            DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(beginDate.Trim()).ToShortDateString() +
                                           " " + beginTime.Trim());
                        DateTime endTimeDate =
                            DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(endDate.Trim()).ToShortDateString() + " " +
                                           endTime.Trim());
                        TimeSpan differentOfTime = endTimeDate.Subtract(beginTimeDate);

                        if (DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(beginDate.Trim()).ToShortDateString() +
                                           " " + beginTime.Trim()) >=
                            DateTime.Parse(BrirariaUtility.ConvertShamsiToMiladi(endDate.Trim()).ToShortDateString() + " " +
                                           endTime.Trim()))
                        {
                            result.Status = "-1";
                            result.Description = BrirariaResourceManager.CompareTimes;
                            return result;
                        }

                        if (endDate.Trim() == beginDate.Trim())
                        {
                            if (beginTimeDate >= endTimeDate)
                            {
                                result.Status = "-1";
                                result.Description = BrirariaResourceManager.CompareTimes;
                                return result;
                            }
                        }
                        else if (differentOfTime.TotalHours > 24)
                        {
                            result.Status = "-1";
                            result.Description = @"مدت زمان ماموریت ساعتی بیش از 24 ساعت است";
                            return result;
                        }
                    }
                    else
                    {
                        result.Status = "-1";
                        result.Description = BrirariaResourceManager.wrongTime;
                        return result;
                    }
                }

                #endregion

                if (place.Length > 30)
                {
                    result.Status = "-1";
                    result.Description = BrirariaResourceManager.locationLenght;
                    return result;
                }
                if (
                    !BrirariaUtility.checkInvalidRange(WebSetting.ReadWebKartSetting(), perno, beginDate, endDate,
                                                  BrirariaUtility.requestTypeEnum.Mission))
                {
                    result.Status = "-1";
                    result.Description = BrirariaResourceManager.vacationNotinRange;
                    return result;
                }

            }
            else if (resultCompare == 2)
            {
                result.Status = "-1";
                result.Description = BrirariaResourceManager.CompareDates;
                return result;
            }
            else if (resultCompare == 3)
            {
                result.Status = "-1";
                result.Description = BrirariaResourceManager.dateDifferenceMoreThanOneYear;
                return result;
            }
            return result;
        }

        /// <summary>
        /// method: مجوز های ماموریت معتبر است یا خیر IsValidReturnInfo
        /// در زمان خطایی که داشتیم این متد برمی گردونه ResultOfMethod در این وضعیت خروجی
        /// <para>Description : شرت های تایید صلاحیت ادمین</para>
        /// </summary>
        public ResultOfMethod IsValidReturnInfo(string adminStatus)
        {
            var resultOfMethod = new ResultOfMethod();
            string errMsg = "";
            if (string.IsNullOrEmpty(adminStatus))
            {
                errMsg = new BrirariaResourceManagerBLL().GetProperty("InsuficentPerivilageForApproveDenyReturnRequest");
            }
            return string.IsNullOrEmpty(errMsg) ? resultOfMethod : new ResultOfMethod { Status = "-1", Description = errMsg };
        }
        
        #endregion
    }

    #endregion
}
