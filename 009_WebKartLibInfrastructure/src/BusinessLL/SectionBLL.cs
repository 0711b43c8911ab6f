using System;
using System.Collections.Generic;
using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.DataAL;
using WebKartLib.Infrastructure.Model;
using static WebKartLib.Infrastructure.WebEntities.WebEntities;
using WebKartLib.Properties;
using WinKartWebService.Infrastructure.Common;


namespace WebKartLib.Infrastructure.BusinessLL
{
    /// <summary>
    /// Business layer over SectionDAL for organisational units and manager access. The accessType
    /// codes are listed on GetSectionsList.
    /// </summary>
    public class SectionBLL
    {
        private BrirariaUtilityDAL _brirariaUtility = new BrirariaUtilityDAL();
        private SectionDAL _section = new SectionDAL();

        /// <summary>فهرست واحد های سازمانی</summary>
        /// <returns></returns>
        public List<SectionType> GetAllSections()
        {
            return WinKartWebService.Infrastructure.DAL.Repository.ToList<SectionType>(_section.AllSection().Tables[0]);
        }

        /// <summary>
        /// لیست واحد های تخصیص یافته به مدیر
        /// </summary>
        /// <param name="adminPerno">شماره پرسنلی مدیر</param>
        /// <param name="accessType">
        /// 227  بررسی دسترسی به تنظیمات
        /// 1  واحد هایی که مدیر بر آن مسلط است
        /// 5 واحد هایی که او می تواند بر حسب دسترسی پرسنل در خواست را پردازش کند
        /// 4  گزارش هایی که مدیر بر آن مسلط است
        /// 6  واحد هایی که می تواند بدون در نظرگرفتن دسترسی به رکورد ها به آنان مسلط باشد
        /// 12 واحد هایی که خود بدان تعلق دارد
        /// 13 واحد هایی که مدیر برای دیدن اطلاعات آنان دسترسی غیر مستقیم دارد
        /// 113 واحد هایی که قسمت بانک اطلاعاتی مای گردشکار به مدیر داده است
        /// </param>
        /// <returns></returns>
        public List<SectionType> GetSectionsList(string adminPerno, int accessType)
        {
            try
            {
                adminPerno = Utility.CreateValidPerson(adminPerno);
                PersonelBLL personel = new PersonelBLL();

                // The fixed web admin account skips the per-manager filter and sees every section.
                if (personel.IsWebKartAdmin(adminPerno))
                {
                    
                    return GetAllSections();
                }
                DataSet orgSets = _section.AdminDedicatedSection(adminPerno, accessType);


                // An empty result is reported as a single entry with Code "0". Errors use Code
                // "-1", so callers can tell "no sections" from "failed".
                if (orgSets.Tables[0].Rows.Count == 0)
                    return new List<SectionType>()
                               {
                                   new SectionType()
                                       {
                                           Name = BrirariaResourceManager.noData,
                                           Code = "0"
                                       }
                               };

                return WinKartWebService.Infrastructure.DAL.Repository.ToList<SectionType>(orgSets.Tables[0]);
            }
            catch (Exception)
            {

                return new List<SectionType>()
                               {
                                   new SectionType()
                                       {
                                           Name = BrirariaResourceManager.error,
                                           Code = "-1"
                                       }
                               };

            }


        }

        /// <summary>
        /// بررسی اینکه مدیر تسط بر واحد و پرسنل مورد نظرش دارد یا خیر
        /// </summary>
        /// <param name="perno">شماره پرسنلی پرسنلی که قصد دستکاری آن را داریم</param>
        /// <param name="adminPerno">شماره مدیری که عملیاتی را انجام می دهد</param>
        /// <param name="accessType">
        /// قسمت دسترسی
        /// مواردی مانند
        /// 1  واحد هایی که مدیر بر آن مسلط است
        /// 5 واحد هایی که او می تواند بر حسب دسترسی پرسنل در خواست را پردازش کند
        /// 4  گزارش هایی که مدیر بر آن مسلط است
        /// 6  واحد هایی که می تواند بدون در نظرگرفتن دسترسی به رکورد ها به آنان مسلط باشد
        /// 12 واحد هایی که خود بدان تعلق دارد
        /// 13 واحد هایی که مدیر برای دیدن اطلاعات آنان دسترسی غیر مستقیم دارد
        /// 113 واحد هایی که قسمت بانک اطلاعاتی مای گردشکار به مدیر داده است
        /// را شامل می شود
        /// </param>
        /// <returns></returns>
        public ResultOfMethod CheckAdminHasPermissionToSection(string perno, string adminPerno, int accessType)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                adminPerno = Utility.CreateValidPerson(adminPerno);

                // Row 0 column 0 equal to "-1" is taken to mean unrestricted access to all
                // sections. An empty table makes Rows[0] throw, and the catch returns Status "-1".
                DataTable orgSets = _section.AdminDedicatedSection(adminPerno, accessType).Tables[0];
                var personAccessed = _section.CanAccessThisPersonInThisPermission(perno, adminPerno, accessType.ToString());

                // Access is refused only when the manager is restricted and the person-level check
                // also fails.
                if (orgSets.Rows[0][0].ToString().Trim() != "-1" && !personAccessed)
                {
                    // Both the refusal and the grant return Status "1". Only Description tells
                    // them apart: the grant is the literal "true", the refusal is a resource
                    // message.
                    return new ResultOfMethod()
                    {
                        Status = "1",
                        Description = BrirariaResourceManager.canNotAccessThisPerson
                    };
                }
                return new ResultOfMethod()
                {
                    Status = "1",
                    Description = "true",
                };
            }
            catch (Exception)
            {

                return new ResultOfMethod()
                {
                    Status = "-1",
                    Description = BrirariaResourceManager.error
                };
            }


        }

        /// <summary>بازگرداندن واحد سازمانی مدیر</summary>
        /// <param name="perno">شماره پرسنلی مدیر</param>
        /// <returns>در صورت وجود صحیح در غیر این صورت نادرست</returns>
        public SectionType GetSectionsForManager(string perno)
        {

            try
            {
                perno = Utility.CreateValidPerson(perno);
                var orgSets = _section.GetSectionsForManager(perno);
                // Column 1 holds the code and column 0 the name. No rows leads to the catch, which
                // returns Code "-1".
                return
                     new SectionType()
                     {
                         Code = orgSets.Tables[0].Rows[0][1].ToString(),
                         Name = orgSets.Tables[0].Rows[0][0].ToString()
                     };
            }
            catch (Exception ex)
            {

                // The exception message is put into Name, so it can reach the user interface.
                return
                    new SectionType()
                    {
                        Code = "-1",
                        Name = ex.Message
                    };
            }

        }

        /// <summary>
        /// واحد های تحت امر یک مدیر به همراه مسیر کامل آنان
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public DataSet GetAllSectionsForManager(string perno)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                return _section.GetSectionsForManager(perno);
            }
            catch (Exception)
            {

                // Returns null on error; callers must check for null instead of looking for a
                // marker entry.
                return null;
            }

        }

        /// <summary>
        /// واحد های مورد مدیریت مدیر در تصویر وضعیت حضور
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public List<SectionType> DedicatedSectionForPersentPessonel(string perno)
        {
            try
            {
                perno = Utility.CreateValidPerson(perno);
                DataSet sectionCode = _section.DedicatedSectionForPersentPessonel(perno);

                // Tables.Count is checked so that a DataSet with no tables falls through to the
                // "no data" entry instead of throwing.
                if (sectionCode != null && sectionCode.Tables.Count > 0
                    && sectionCode.Tables[0].Rows.Count > 0)
                {
                    // The loop body runs at most once and returns the whole table, so it acts only
                    // as a "has a row" check.
                    foreach (DataRow rw in sectionCode.Tables[0].Rows)
                    {
                        return
                            WinKartWebService.Infrastructure.DAL.Repository.ToList<SectionType>(sectionCode.Tables[0]);
                    }

                }
                return new List<SectionType>()
                               {
                                   new SectionType()
                                       {
                                           Name = BrirariaResourceManager.noData,
                                           Code = "0"
                                       }
                               };
            }
            catch (Exception)
            {

                return new List<SectionType>()
                               {
                                   new SectionType()
                                       {
                                           Name = BrirariaResourceManager.error,
                                           Code = "-1"
                                       }
                               };
            }

        }

        /// <summary>
        /// افزودن مدیر برای واحد
        /// </summary>
        /// <param name="sectionCode">کد واحد سازمانی</param>
        /// <param name="perno">شماره پرسنلی مدیر مشخص</param>
        /// <returns>در صورت موفقیت بازگرداندن صحیح و در غیر این صورت نادرست</returns>
        public bool AddSectionAdmin(string sectionCode, string perno)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.AddSectionAdmin(sectionCode, perno);
        }

        /// <summary>
        /// بررسی این مسئله که seection برای مدیر دسترسی یکسان تعریف نشود
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="sectionCode"></param>
        /// <returns></returns>
        public bool IsDublicatedAdmin(string perno, string sectionCode)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.IsDublicatedAdmin(perno, sectionCode);
        }

        /// <summary>
        /// حذف واحد سازمانی از لیست واحد های دسترسی مدیر
        /// </summary>
        /// <param name="sectionCode"></param>
        /// <returns></returns>
        public bool DeleteSection(string sectionCode)
        {
            return _section.DeleteSection(sectionCode);
        }

        /// <summary>
        /// بررسی اینکه این واحد در لیست واحد های دسترسی مدیر موجود است یا خیر
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="sectionCode"></param>
        /// <returns></returns>
        public bool IsExistInAdminList(string perno, string sectionCode)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.IsExistInAdminList(perno, sectionCode);
        }

        /// <summary>
        /// به روز رسانی واحد سازمانی مدیر
        /// </summary>
        /// <param name="id"></param>
        /// <param name="perno"></param>
        /// <param name="sectionCode"></param>
        /// <returns></returns>
        public bool UpdateSectionAdmin(string id, string perno, string sectionCode)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.UpdateSectionAdmin(id, perno, sectionCode);
        }

        /// <summary>
        /// لیست بازگردان مدرا
        /// </summary>
        /// <returns></returns>
        public DataSet GetAdmins()
        {
            return _section.GetAdmins();
        }

        /// <summary>
        /// واحد های دسترسی مدیر
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="sectionCode"></param>
        /// <param name="pageKind"></param>
        /// <returns></returns>
        public DataSet GetAdminSectionDegree(string perno, string sectionCode, string pageKind)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.GetAdminSectionDegree(perno, sectionCode, pageKind);
        }

        /// <summary>
        /// بررسی دسترسی مدیر به واحد جاری
        /// اگر رکورد با واحد جاری وجود داشته باشد این رکورد بازگردانده می شود
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public bool CanAccessPersonProfile(string perno, string section)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.CanAccessPersonProfile(perno, section);
        }

        /// <summary>
        /// بررسی اینکه آیا مدیر می تواند پسورد را تغییر دهد
        /// </summary>
        /// <param name="perno"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public bool CanChangePersonPermission(string perno, string section)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.CanChangePersonPermission(perno, section);
        }

        /// <summary>بررسی دسترسی مدیر به واحد</summary>
        /// <param name="perno"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public bool CanResetPersonPassword(string perno, string section)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.CanResetPersonPassword(perno, section);
        }

        /// <summary>
        /// بازگردان واحد اصلی پرسنل
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public bool IsOutOfGroup(string perno)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.IsOutOfGroup(perno);
        }

        /// <summary>
        /// بازگردان لیست واحد های دسترسی مدیر
        /// </summary>
        /// <param name="perno"></param>
        /// <returns></returns>
        public DataSet GetAdminSectionCode(string perno)
        {
            perno = Utility.CreateValidPerson(perno);
            return _section.GetAdminSectionCode(perno);
        }

        /// <summary>
        /// بازگردان نام واحد انتخاب شده
        /// </summary>
        /// <param name="sectionCode"></param>
        /// <returns></returns>
        public string findSectionName(string sectionCode)
        {
            return _section.findSectionName(sectionCode);
        }
    }
}
