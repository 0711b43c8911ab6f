/*
 * Answers vacation-approval questions by checking whether an employee's section code in the
 * webSection table of the configured WinKart database falls under a given section. Each check
 * builds a SELECT 1 query by string concatenation, passing employee numbers and section codes
 * through EscapeSql, and runs it through BrirariaExecuteScalar, treating a "1" result as a match.
 * Section codes are compared trimmed, with each hierarchy level two characters long.
 */
using System.Linq;

using System.Text;

using System;

using System.Web.Configuration;

namespace Briraria.WebKart.Domain
{
    public class ShareClass
    {
        //For screen module Vacation
        public static bool SubSectionAdminVacationApprove(string perno, string adminperno, string section)
        {

            // With no section given, the admin's own section code is looked up in a subquery; a
            // match is the same code or that code plus exactly two characters, since each
            // underscore in LIKE matches one character.
            if (section.Equals(""))
            {
                string winkart = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
                StringBuilder StrAdmin = new StringBuilder();
                StrAdmin.Append(" select 1 from " + winkart + "..webSection where perno = '" + EscapeSql(perno) + "' and ");
                StrAdmin.Append(" (( LTRIM(RTRIM(sectionCode)) like '' + " +
                            "(select LTRIM(RTRIM(sectionCode)) from " + winkart + "..webSection where perno = '" + EscapeSql(adminperno) + "')  + '__') " +
                            "or (LTRIM(RTRIM(sectionCode)) like '' + " +
                            "(select LTRIM(RTRIM(sectionCode)) from " + winkart + "..webSection where perno = '" + EscapeSql(adminperno) + "'))) ");
                return BrirariaDbConnection.BrirariaExecuteScalar(StrAdmin.ToString()) == "1";
            }
            else
            {
                string winkart = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
                StringBuilder StrAdmin = new StringBuilder();
                StrAdmin.Append(" select 1 from " + winkart + "..webSection where perno = '" + EscapeSql(perno) + "' and ");
                StrAdmin.Append(" (( LTRIM(RTRIM(sectionCode)) like '" + EscapeSql(section.Trim()) +
                            "' + '__') or (LTRIM(RTRIM(sectionCode)) like '" + EscapeSql(section.Trim()) + "')) ");
                return BrirariaDbConnection.BrirariaExecuteScalar(StrAdmin.ToString()) == "1";
            }
        }

        //To check if any Admins in SubSection
        public static bool SubSectionAdminVacationApproveForAdminsInSubSection(string perno, string adminperno, string selectedSection, string pernoSection)
        {
            string winkart = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            string hasNoRows = string.Empty;
            StringBuilder strStringBuilder = new StringBuilder();

            // Each pass widens the pattern by one two-character level and stops once a row is
            // found or the depth reaches pernoSection's length; e.g. selectedSection "01" with a
            // six-character pernoSection tries "01__" then "01____". If selectedSection is not
            // shorter, no query runs and the result is false.
            for (int i = selectedSection.Trim().Length; i < pernoSection.Trim().Length && string.IsNullOrEmpty(hasNoRows); i = i + 2)
            {
                strStringBuilder.Append("__");
                StringBuilder StrAdmin = new StringBuilder();
                StrAdmin.Append(" select 1 from " + winkart + "..webSection where perno = '" + EscapeSql(perno) + "' and ");
                StrAdmin.Append(" (( LTRIM(RTRIM(sectionCode)) like '" + EscapeSql(selectedSection.Trim()) + "' + '" + strStringBuilder + "') or (LTRIM(RTRIM(sectionCode)) like '" + EscapeSql(selectedSection.Trim()) + "')) ");
                hasNoRows = BrirariaDbConnection.BrirariaExecuteScalar(StrAdmin.ToString());
            }

            return hasNoRows == "1";
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps values inside SQL string literals; null passes through
            // as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
