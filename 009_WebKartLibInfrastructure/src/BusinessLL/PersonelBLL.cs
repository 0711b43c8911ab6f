using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WebKartLib.Properties;
using WinKartWebService.Infrastructure.Common;

namespace WebKartLib.Infrastructure.BusinessLL
{
    /// <summary>
    /// Personel bll layer
    /// </summary>
    public class PersonelBLL
    {
        /// <summary>
        /// Business layer over PersonelDAL. The properties below are plain data holders, and no
        /// method in this class reads or sets them.
        /// </summary>
        private  BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
        private  PersonelDAL _personels = new PersonelDAL();
        #region Properties
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Perno { get; set; }
        public string Sex { get; set; }
        public string CardNo { get; set; }
        public string PersonName { get; set; }
        public string Password { get; set; }
        public byte[] PersonImage { get; set; }
        public bool IsManager { get; set; }
        public string Permission { get; set; }
        public DataSet AdminPermission { get; set; }
        public string BirthDate { get; set; }
        public string BirthCity { get; set; }
        public string ShenasNo { get; set; }
        public string MeliCodeNo { get; set; }
        public string FatherName { get; set; }
        public string Religion { get; set; }
        public int IsMarried { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string WorkStartDate { get; set; }
        public string EmployeKind { get; set; }
        public string WorkBookNo { get; set; }
        public string BimeCode { get; set; }
        public string WorkKind { get; set; }
        public string WorkHistoryYear { get; set; }
        public string ServisCode { get; set; }
        public string BaseSalary { get; set; }
        public string AllSalary { get; set; }
        public string InterdictBeginDate { get; set; }
        public string InterdictEndDate { get; set; }
        public string InterdictCode { get; set; }
        public string InterdictRegDate { get; set; }
        public string SectionName { get; set; }
        public string WorkGroup { get; set; }
        public string SectionAdmin { get; set; }
        public string HokmbeginDate { get; set; }
        public string HokmendDate { get; set; }
        public string HokmNo { get; set; }
        public string HokmRgisterDate { get; set; }
        public string KartNo { get; set; }
        public string Them { get; set; }
        public string Section { get; set; }
        public string WorkBeginDate { get; set; }
        public string DomainName { get; set; }

        #endregion

        /// <summary>
        /// لیست کارکنانی که در تاریخ و زمان خواسته شده در محل کار حضور دارند
        /// </summary>
        /// <param name="sectionCode">کد واحد سازمانی مورد بررسی</param>
        /// <param name="adminPerno">شماره پرسنلی مدیر</param>
        /// <returns></returns>
        public List<WebPersonels> GetPresentPersonel(string sectionCode, string adminPerno)
        {
            try
            {
                adminPerno = Utility.CreateValidPerson(adminPerno);
                // "-1" from the caller means no section chosen and is sent to the DAL as an empty
                // string.
                sectionCode = sectionCode == "-1" ? string.Empty : sectionCode;
                DataSet scr = _personels.GetPresentPersonel(sectionCode, adminPerno);
                // The Status and Description columns are added to the table before mapping so that
                // WebPersonels rows built from data match the shape of the error entry built in
                // the catch.
                _brirariaUtility.AddColumnToDataTable(scr.Tables[0], "Status", typeof(int));
                return WinKartWebService.Infrastructure.DAL.Repository.ToList<WebPersonels>(_brirariaUtility.AddColumnToDataTable(scr.Tables[0], "Description", typeof(string)));

            }
            catch (Exception)
            {

                return new List<WebPersonels>()
                                      {
                                          new WebPersonels()
                                              {
                                                  // On failure the caller gets a one-item list with
                                                  // Status -1 instead of an exception, so callers have
                                                  // to check the first item.
                                                  Status = -1,
                                                  Description = BrirariaResourceManager.error
                                              }
                                      };

            }


        }

        /// <summary>
        /// جست و جوی پرسنلی بر اساس نام خانوادگی
        /// </summary>
        /// <param name="personName">کلمه مورد جستجو</param>
        /// <returns>در صورت یافت شدن شماره پرسنلی در غیر این صورت منفی یک (-1)</returns>
        public List<VacationMissioTypeApprovesOrOther> GetPersonByNameORperno(string personName)
        {
            try
            {
                var perno = _personels.GetPersonByNameORperno(personName);
                return new List<VacationMissioTypeApprovesOrOther>() 
                {
                    new VacationMissioTypeApprovesOrOther()
                    {
                        // An empty or null result from the DAL means no match; it is reported as
                        // Code -1 with a not-found message. A non-numeric result makes
                        // Convert.ToDecimal throw, and the catch reports that as Code -1 as well.
                        Name = string.IsNullOrEmpty(perno) ? BrirariaResourceManager.SelectedPersonNotFound : personName,
                        Code = string.IsNullOrEmpty(perno) ?decimal.MinusOne  : Convert.ToDecimal(perno) 
                    }
                };
            }
            catch (Exception)
            {
                return new List<VacationMissioTypeApprovesOrOther> 
                { new VacationMissioTypeApprovesOrOther()
                    {
                        Name = BrirariaResourceManager.error,
                        Code = decimal.MinusOne
                    }
                };
            }
        }

        /// <summary>
        /// بروز رسانی سطح دسترسی پرسنل
        /// </summary>
        /// <param name="perno">پرسنل مورد نظر که سطح دسترسی او تغییر می کند</param>
        /// <param name="permission">سطح دسترسی جدید</param>
        /// <returns></returns>
        public bool UpdatePermission(string perno, string permission)
        {
            // Only perno is normalised; permission is passed to the DAL as it stands.
            perno = Utility.CreateValidPerson(perno);
            return _personels.UpdatePermission(perno, permission);
        }


        /// <summary>
        /// لیست پرسنل تحت کنترل مدیر
        /// </summary>
        /// <param name="perno">شماره پرسنلی مدیر</param>
        /// <param name="permissionNumber">دسترسی پردازش</param>
        /// <returns></returns>
        public List<WebAccessPersonList> GetAccessPersonList(string perno, int permissionNumber)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                return
                    WinKartWebService.Infrastructure.DAL.Repository.ToList<WebAccessPersonList>(
                        _personels.GetAccessPersonList(perno, permissionNumber).Tables[0]);
            }
            catch (Exception)
            {

                // This method returns null on failure, unlike the other list methods here, which
                // return a marker entry; callers must check for null.
                return null;
            }

        }


        /// <summary>
        /// تغییر پسوورد یک پرسنل
        /// </summary>
        /// <param name="perno">شماره پرسنلی پرسنل مورد نظر</param>
        /// <param name="password">پسوورد جدید</param>
        /// <param name="adminchanged">درصورتی که توسط مدیر سیستم باشد مقدار پس از این پارامتر صحیح است</param>
        /// <returns>در صورت موفقیت صحیح و در غیر اینصورت غلط برمیگرداند</returns>
        public bool ChangePassword(string perno, string password, bool adminchanged)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                return _personels.ChangePassword(perno, password, adminchanged);
            }
            catch (Exception)
            {

                // Any exception, including one from CreateValidPerson, is reported as false, the
                // same value as an ordinary failed change.
                return false;
            }

        }

        /// <summary>تغییر رمز ادمین</summary>
        /// <returns></returns>
        public bool ChangeAdminPassword(string password)
        {
            try
            {
               // The Base64 form of the ASCII bytes is the input only for the old-encoding branch.
               // The other branch hashes the raw password. Non-ASCII characters become '?' in the
               // Base64 step.
               var hashedPass = Convert.ToBase64String(Encoding.ASCII.GetBytes(password));
               // The stored form depends on the configured EncryptionType, so stored values only
               // match while that setting is unchanged.
               string adminHashedPassword = PasswordSetting.SystemEncryptionType() == Briraria.WebKart.Domain.Enum.EncryptionType.OldEncoding
                    ? PasswordSetting.PasswordEncrypt(hashedPass)
                    : PasswordSetting.GetHashedString(password);
              return _personels.ChangeAdminPassword(adminHashedPassword);
            }
            catch (Exception)
            {
                return false;
            }
            
        }

        /// <summary>برورز رسانی نام کاربری دامین</summary>
        /// <param name="perno">شماره پرسنلی یک پرسنل در صورتی که مدیر سیستم باشد می تواند این کار را کند</param>
        /// <param name="domainUserName">نام کاربری پرسنل در شبکه دامین</param>
        /// <returns></returns>
        public bool UpdateDomainUserName(string perno, string domainUserName)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                return _personels.UpdateDomainUserName(perno, domainUserName);
            }
            catch (Exception)
            {

                return false;
            }
            
        }

        /// <summary>
        /// بررسی مدیر سیستم است یا خیر
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public bool IsWebKartAdmin(string perno)
        {
            // The check is an exact, case-sensitive string comparison with a fixed account name,
            // and a null perno throws. The caller in SectionBLL passes perno through
            // CreateValidPerson first, so the normalised form must still equal this literal.
            return perno.Equals("brirariaWebKartAdmin");
        }


        /// <summary>
        /// بررسی دسترسی مدیر به واحد بررسی شده
        /// توجه: 4/16/1390 برای بررسی دسترسی ها استفاده می شود
        /// </summary>
        /// <param name="perno">شماره پرسنلی مدیر</param>
        /// <param name="hierarchyCode">کد درخت فنی واحد سازمانی</param>
        /// <returns></returns>
        public bool HasHierarchy(string perno, int hierarchyCode, string section)
        {
            // Unlike most methods in this class, perno is passed through here without
            // normalisation.
            return _personels.HasHierarchy(perno, hierarchyCode, section);
        }

        /// <summary> صحت سنجی نام کاربری و کلمه عبور</summary>
        /// <param name="userName">شماره پرسنلی</param>
        /// <param name="passWord">کلمه عبور</param>
        /// <returns></returns>
        public bool Eoslogin(string userName, string passWord)
        {
            // userName is not normalised before the DAL check.
            return _personels.Eoslogin(userName, passWord);
        }


        /// <summary>
        /// جستجوی پرسنل بر اساس: نام خانوادگی یا شماره پرسنلی
        /// </summary>
        /// <param name="input">ورودی</param>
        /// <returns></returns>
        public string FindPersonByNameORperno(string input)
        {
            return _personels.GetPersonByNameORperno(input);
        }


        /// <summary>
        /// بررسی صحت نام کاربری و کلمه عبور یک پرسنل
        /// </summary>
        /// <param name="userCode">نام کاربری</param>
        /// <param name="userPass">کلمه عبور پرسنل</param>
        /// <returns></returns>
        /// <remarks> 12/5/90
        /// فرمت نام کاربری و کلمه عبور به گونه ای است که با فایل یکپارچه سازی ورود سامانه کارکنان مطابقت داده شده است
        /// \CodeEnc(^userCode^)
        /// \PassEnc(^userPass^)
        /// </remarks>
        public bool BrirariaUserlogin(string userCode, string userPass)
        {
            // Both arguments are passed to the DAL exactly as received.
            return _personels.BrirariaUserlogin(userCode, userPass);
        }

        /// <summary>
        /// بررسی اطلاعات پایه حکم برای پرسنلی که می خواهد وارد سامانه شود
        /// </summary>
        /// <param name="userName">شماره پرسنلی پرسنل</param>
        /// <returns></returns>
        /// <remarks>18 آذر 90</remarks>
        public bool CheckHokm(string userName)
        {
            return _personels.CheckHokm(Utility.CreateValidPerson(userName));
        }

        /// <summary>
        /// غیر فعال نمودن پرسنل
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public bool ActivePerson(string perno)
        {
            // The summary talks about deactivation, but the method is named ActivePerson; the
            // outcome depends on PersonelDAL.ActivePerson.
            return _personels.ActivePerson(perno);
        }

        /// <summary>
        /// جستجوی کامل مشخصات پرسنل و حکم
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public Personels BrirariaPersonelDetail(string perno, string year = null)
        {
            perno = Utility.CreateValidPerson(perno);
            return _personels.BrirariaPersonelDetail(perno, year);
        }

        public bool CheckHasAccessToReport(string perno)
        {
            perno = Utility.CreateValidPerson(perno);
            DataBaseBLL db = new DataBaseBLL();
            // Both conditions are required: the database must have a custom report and the person
            // must have report access. HasReportAccess is skipped when HasCustomReport is false.
            if (db.HasCustomReport() && ReportPermission.HasReportAccess(perno))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// دسترسی به لیست پرسنل یک واحد سازمانی
        /// </summary>
        /// <param name="sectionCode">کد واحد سازمانی</param>
        /// <param name="adminPerno">شماره پرسنلی مدیر</param>
        /// <param name="totalrow">تعداد کل پرسنلی که در مجموعه اطلاعاتی بازگرددانده می شوند</param>
        /// <returns>جدول داده شامل پرسنل واحد سازمانی</returns>
        public DataSet GetPersons(string sectionCode, string adminPerno, out int totalrow)
        {
            // totalrow is set by the DAL through the out parameter; sectionCode is not rewritten
            // the way GetPresentPersonel maps "-1".
            adminPerno = Utility.CreateValidPerson(adminPerno);
            return _personels.GetPersons(sectionCode, adminPerno, out totalrow);
        }

        /// <summary>بررسی تاریخ استخدامی پرسنل</summary>
        /// <param name="perno">شماره پرسنلی</param>
        /// <returns>در صورت وجود صحیح و در غیر این نادرست</returns>
        /// <remarks>1394/5/26</remarks>
        public bool CheckEmployementDate(string perno)
        {
            perno = Utility.CreateValidPerson(perno);
            return _personels.CheckEmployementDate(perno);
        }

        /// <summary>
        ///  بازگردان نام و خانوادگی پرسنل
        /// </summary>
        /// <param name="perno">شماره پرسنلی پرسنل مورد نظر</param>
        /// <returns>[0] نام پرسنل-[1] نام خانوادگی پرسنل</returns>
        public string[] PesonnelNameFamily(string perno)
        { return Personels.PesonnelNameFamily(perno); }

        /// <summary>
        /// لیست پرسنل غایب در تاریخ خواسته شده بر اساس یک ساعت مبنا
        /// </summary>
        /// <param name="sectionCode">کد واحد سازمانی</param>
        /// <param name="adminPerno">شماره پرسنلی مدیر</param>
        /// <param name="date">تاریخ بررسی</param>
        /// <param name="time">ساعت مبنا</param>
        /// <returns>جدول داده شامل پرسنل غایب</returns>
        public DataSet GetAbsentPersons(string sectionCode, string adminPerno, string date, string time)
        {
            adminPerno = Utility.CreateValidPerson(adminPerno);
            return _personels.GetAbsentPersons(sectionCode, adminPerno, date, time);
        }

        /// <summary>
        /// لیست پرسنل تحت امر یک مدیر
        /// </summary>
        /// <param name="adminPerno">شماره پرسنلی ادمین</param>
        /// <returns>فهرست پرسنل تحت امر یک مدیر</returns>
        public DataSet GetAccessPersonList(string adminPerno)
        {
            adminPerno = Utility.CreateValidPerson(adminPerno);
            return _personels.GetAccessPersonList(adminPerno);
        }

        /// <summary>لیست پرسنل واحد به همراه وضعیت حضوری آنها</summary>
        /// <param name="sectionCode">کد واحد سازمانی مورد بررسی</param>
        /// <param name="adminPerno">شماره پرسنلی مدیر فعلی</param>
        /// <returns>جدول داده شامل پرسنل  واحد سازمانی به همراه وضعیت حضوری</returns>
        public DataSet GetPersonsAttendanceStatus(string sectionCode, string adminPerno)
        {
            adminPerno = Utility.CreateValidPerson(adminPerno);
            return _personels.GetPersonsAttendanceStatus(sectionCode, adminPerno);
        }


        /// <summary>
        /// وضعیت گردشکار یک صفحه
        /// </summary>
        /// <param name="pageNo">شماره تقاضا</param>
        /// <param name="pageType">نوع تقاضا</param>
        /// <param name="year">سال تقاضا </param>
        /// <returns></returns>
        public DataSet GetPageWorkflow(string pageNo, string pageType, string year)
        {
            return _personels.GetPageWorkflow(pageNo, pageType, year);
        }

        /// <summary>
        /// مشخصات حکم پرسنل مورد نظر
        /// </summary>
        /// <param name="perno">شماره پرسنلی پرسنل مورد نظر</param>
        /// <returns>مجموعه اطلاعاتی یک حکم </returns>
        public List<DataRow> GetPersonCalendar(string perno)
        {
            perno = Utility.CreateValidPerson(perno);
            return _personels.GetPersonCalendar(perno);
        }

        /// <summary>
        /// لیست پرسنل غایب در تاریخ خواسته شده و در زمان های خواسته شده
        /// </summary>
        /// <param name="adminPerno">شماره پرسنلی مدیر</param>
        /// <param name="motanavebDay">ساعت تناوبی</param>
        /// <param name="motavaliDay">ساعت متوالی</param>
        /// <returns>لیست پرسنل غایب</returns>
        /// <remarks>1/16/1392</remarks>
        public DataSet GetAbsentPersonelInCondition(string adminPerno, string motanavebDay, string motavaliDay)
        {
            adminPerno = Utility.CreateValidPerson(adminPerno);
            return _personels.GetAbsentPersonelInCondition(adminPerno, motanavebDay, motavaliDay);
        }

        /// <summary>
        /// نام و نام خانوادگی پرسنل
        /// </summary>
        /// <param name="perno">شماره پرسنلی</param>
        /// <returns></returns>
        /// <remarks>1/3/1393</remarks>
        public string GetPersonFullName(string perno)
        {
            perno = Utility.CreateValidPerson(perno);
            return _personels.GetPersonFullName(perno);
        }

    }
}
