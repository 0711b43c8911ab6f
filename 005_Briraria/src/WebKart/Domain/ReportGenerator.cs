/*
 * Builds SQL text against the report table RepGen_Report and its section, admin and personnel
 * access tables, and passes it to BrirariaDbConnection's static helpers. Reads return DataSets;
 * writes return true, or false when the helper throws. String values go in as quoted literals
 * after EscapeSql doubles their apostrophes, while integer ids and types are concatenated
 * directly. Section codes are trimmed in C# and compared against LTRIM(RTRIM(...)) of the stored
 * column, so padding on either side still matches. The class keeps no state between calls, and
 * Dispose does nothing.
 */
using System.Text;
using System.Data.SqlClient;
using System;

namespace Briraria.WebKart.Domain
{
    public class ReportGenerator:IDisposable
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool UpdateReport(int id, int type)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("update RepGen_Report set Type = " + type.ToString() + " , AssignDateTime = @sinceDateTime Where Id = " + id.ToString());
            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@sinceDateTime", System.Data.SqlDbType.DateTime);
            // This is local time; LoadSectionReports compares it with LastModifyDate, so a report
            // is listed for sections only when this stamp is not earlier than that date.
            sqlParameter[0].Value = DateTime.Now;

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), sqlParameter);
            
                return true;
            }
            catch (Exception ex) {
                return false;
            }

                    }

        /// <summary>
        /// Returns every row and column of RepGen_Report with no filter.
        /// </summary>
        public static System.Data.DataSet LoadAllReports()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select * from RepGen_Report");

            return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
        }

        /// <summary>
        /// Same query as LoadAllReports, limited to rows with Type = 2.
        /// </summary>
        public static System.Data.DataSet LoadAllAdminReports()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select * from RepGen_Report where Type = 2");

            return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
        }

        /// <summary>
        /// Same query as LoadAllReports, limited to rows with Type = 1.
        /// </summary>
        public static System.Data.DataSet LoadAllPersonsReports()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select * from RepGen_Report where Type = 1");

            return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
        }


        /// <summary>
        /// Lists every report with hasAccess set to 1 when the section has an access row for it;
        /// COALESCE turns the subquery's null (no row) into 0.
        /// </summary>
        public System.Data.DataSet LoadSectionReportsList(string sectionCode)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT     ID, ReportName, COALESCE\n");
            sb.Append("                          ((SELECT     1 AS access\n");
            sb.Append("                              FROM          RepGenSectionAccess AS a\n");
            // sectionCode must be non-null, since Trim runs before EscapeSql sees it.
            sb.Append("                              WHERE      (LTRIM(RTRIM(SectionCode)) = '" + EscapeSql(sectionCode.Trim()) + "') AND (reportId = r.ID)), 0) AS hasAccess\n");
sb.Append("FROM         RepGen_Report AS r");
            return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
        }


        /// <summary>
        /// Returns the reports linked to the section through RepGenSectionAccess, limited to Type 1
        /// reports whose AssignDateTime is not earlier than LastModifyDate.
        /// </summary>
        public System.Data.DataSet LoadSectionReports(string sectionCode)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT     r.ID, r.ReportName\n");
            sb.Append("FROM         RepGenSectionAccess AS s INNER JOIN\n");
            sb.Append("                      RepGen_Report AS r ON r.ID = s.reportId\n");
            // Rows stored with section code '0' match every section, so passing "12" returns
            // reports assigned to '0' and to ' 12 '.
            sb.Append("WHERE     (r.Type = 1) AND (r.AssignDateTime >= r.LastModifyDate) AND (LTRIM(RTRIM(s.SectionCode)) IN ('0', '" + EscapeSql(sectionCode.Trim()) + "'))");

            return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
        }


        /// <summary>
        /// Returns Type as the scalar helper's string, or "-1" when the query throws.
        /// </summary>
        public string GetReportType(int reportId)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select  Type from RepGen_Report Where Id = " + reportId.ToString());

            try
            {
                return BrirariaDbConnection.BrirariaExecuteScalar(sb.ToString());
            }
            catch (Exception ex) {
                return "-1";
            }


        }

        /// <summary>
        /// Deletes every admin access row for this perno; unlike section codes, perno is not
        /// trimmed.
        /// </summary>
        public bool RemoveAdminPermission( string perno)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete from RepGenAdminAccess where  perno  = '"+EscapeSql(perno)+"'");

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sb.ToString());

                return true;
            }
            catch (Exception ex) {
                return false;
            }

        }

        /// <summary>
        /// Clears RepGenPersonelAccess, not RepGenSectionAccess, matching on the trimmed section
        /// code.
        /// </summary>
        public bool RemovePersonPermission(string sectionCode)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete from RepGenPersonelAccess where  LTRIM(RTRIM(SectionCode))  = '"+EscapeSql(sectionCode.Trim())+"'");

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sb.ToString());

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Deletes every report assignment for one section, leaving other sections and '0' rows in
        /// place.
        /// </summary>
        public bool ResetSection(string sectionCode)
        {
           
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery("DELETE FROM RepGenSectionAccess WHERE (LTRIM(RTRIM(SectionCode)) = '"+EscapeSql(sectionCode.Trim())+"')");

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Empties RepGenSectionAccess for all sections, '0' rows included.
        /// </summary>
        public bool RemoveAllSectionPermissions()
        {

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery("DELETE FROM RepGenSectionAccess");

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts without first checking for an existing pair, so repeated calls add repeated
        /// rows, unlike AssignReportToSection.
        /// </summary>
        public bool AssignReprtToAdmin(string adminPerno,int reportId)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into RepGenAdminAccess (perno,reportId) values ('"+EscapeSql(adminPerno)+"',"+reportId.ToString()+")");

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sb.ToString());

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns id and reportId of the admin rows whose perno matches exactly.
        /// </summary>
        public System.Data.DataSet LoadAdminPermission(string adminPerno)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select id,reportId from  RepGenAdminAccess  where perno = '"+EscapeSql(adminPerno)+"'");

            return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
        }

        /// <summary>
        /// Runs as one batch: it inserts only when no row has the same trimmed code and report id,
        /// so repeat calls return true without adding a row.
        /// </summary>
        public bool AssignReportToSection(string sectionCode, int reportId)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("If Not Exists(SELECT     SectionCode, reportId\n");
            sb.Append("                FROM         RepGenSectionAccess\n");
            sb.Append("                WHERE     (LTRIM(RTRIM(SectionCode)) = '"+EscapeSql(sectionCode.Trim())+"') AND (reportId = "+reportId.ToString()+"))\n");
sb.Append("INSERT INTO RepGenSectionAccess\n");
sb.Append("                      (SectionCode, reportId)\n");
sb.Append("VALUES     ('"+EscapeSql(sectionCode.Trim())+"', "+reportId.ToString()+")");

            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(sb.ToString());

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads RepGenPersonelAccess, the table that RemovePersonPermission clears, matching on
        /// the trimmed code.
        /// </summary>
        public System.Data.DataSet LoadPersonPermission(string sectionCode)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select id,reportId from  RepGenPersonelAccess  where LTRIM(RTRIM(sectionCode)) = '" + EscapeSql(sectionCode.Trim()) + "'");

            return BrirariaDbConnection.BrirariaExecuteReader(sb.ToString());
        }


        /// <summary>
        /// Holds nothing to release; implementing IDisposable only lets callers wrap the instance
        /// in a using block.
        /// </summary>
        public void Dispose()
        {
           
        }
    }
}
