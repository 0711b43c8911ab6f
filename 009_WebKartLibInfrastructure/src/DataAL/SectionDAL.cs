/*
 * Gives the web layer instance methods over the static Sections domain calls for section lists,
 * section admins and per-person permission checks. Most methods return the Sections result
 * directly and let its exceptions propagate. The add, delete and update methods turn any exception
 * into false, and the admin-list and degree lookups turn one into null, so those callers get a
 * status value instead of an exception.
 */
using System;
using System.Data;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.BusinessLL;
using WinKartWebService.Infrastructure.Common;

namespace WebKartLib.Infrastructure.DataAL
{
    public class SectionDAL
    {
        public DataSet AllSection()
        {
            return Sections.AllSection();
        }

        public DataSet AdminDedicatedSection(string perno, int accessType)
        {
            return Sections.AdminDedicatedSection(perno, accessType);
        }

        public bool CanAccessThisPersonInThisPermission(string perno, string adminPerno, string accessType)
        {
            return Sections.CanAccessThisPersonInThisPermission(perno, adminPerno, accessType);
        }

        public DataSet GetSectionsForManager(string perno)
        {
            return Sections.GetSectionsForManager(perno);
        }

        public DataSet DedicatedSectionForPersentPessonel(string perno)
        {
            return Sections.DedicatedSectionForPersentPessonel(perno);
        }

        /// <summary>
        /// True once Sections.AddSectionAdmin returns without throwing; any exception gives false
        /// and its reason is lost.
        /// </summary>
        internal bool AddSectionAdmin(string sectionCode, string perno)
        {
            try
            {
                Sections.AddSectionAdmin(sectionCode, perno);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal bool IsDublicatedAdmin(string perno, string sectionCode)
        {
            return Sections.IsDublicatedAdmin(perno, sectionCode);
        }

        /// <summary>
        /// True only when Sections.DeleteSection completes; any exception gives false.
        /// </summary>
        internal bool DeleteSection(string sectionCode)
        {
            try
            {
                Sections.DeleteSection(sectionCode);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal bool IsExistInAdminList(string perno, string sectionCode)
        {
            return Sections.IsExistInAdminList(perno, sectionCode);
        }

        /// <summary>
        /// Same pattern: success is true and any exception false, with no way to tell failures
        /// apart.
        /// </summary>
        internal bool UpdateSectionAdmin(string id, string perno, string sectionCode)
        {
            try
            {
                Sections.UpdateSectionAdmin(id, perno, sectionCode);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Null on any exception, distinct from an empty DataSet on success.
        /// </summary>
        internal DataSet GetAdmins()
        {
            try
            {
                int totalCount;
                // The fixed arguments, including 1 and 1000, go straight to GetAdminsWithPaging,
                // and the totalCount it reports is discarded.
                return Sections.GetAdminsWithPaging("", "adminsectioncode", "", 1, 1000, out totalCount);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Null on any exception from Sections.AdminSectionDegree.
        /// </summary>
        internal DataSet GetAdminSectionDegree(string perno, string sectionCode, string pageKind)
        {
            try
            {
                return Sections.AdminSectionDegree(perno, sectionCode, pageKind);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal bool CanAccessPersonProfile(string perno, string section)
        {
            return Sections.CanAccessPersonProfile(perno, section);
        }

        internal bool CanChangePersonPermission(string perno, string section)
        {
            return Sections.CanChangePersonPermission(perno, section);
        }

        internal bool CanResetPersonPassword(string perno, string section)
        {
            return Sections.CanResetPersonPassword(perno, section);
        }

        internal bool IsOutOfGroup(string perno)
        {
            return Sections.IsOutOfGroup(perno);
        }

        internal DataSet GetAdminSectionCode(string perno)
        {
            return Sections.AdminSectionCode(perno);
        }

        public string findSectionName(string sectionCode)
        {
            return Sections.FindSectionName(sectionCode);
        }
    }
}
