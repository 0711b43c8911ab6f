/*
 * Static data-access helpers that read and write permission patterns in the Pattern and
 * PatternDetail tables and copy them onto sections in webSection and webSectionDetail. Each method
 * builds a T-SQL string with StringBuilder or concatenation, escapes caller text through
 * SqlLiteral or SqlQuoted, and hands it to BrirariaDbConnection to run. A pattern's
 * PatternPermission string is mirrored into webSection.adminPermission by UpdatePermission and
 * DedicatePattern, and GetPatternCode only matches sections where the two still agree. The
 * AddPatternDetail methods upsert one PatternDetail row for a fixed pageKind and then push it to
 * the webSectionDetail rows of sections using that pattern. DedicatePattern rebuilds a section's
 * details wholesale from the pattern.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using Briraria.LockAdaptor;

#endregion

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// Instances only carry a name and a permission string for AddPatern; every other member is
    /// static and works on ids passed in as strings.
    /// </summary>
    public class Pattern
    {

        #region Properties

        /// <summary>
        /// Written into the PatternName column by AddPatern; it is escaped before use, so
        /// apostrophes in names are kept.
        /// </summary>
        public string patternName { get; set; }
        /// <summary>
        /// Not read by AddPatern, which always inserts its own fixed initial permission string
        /// instead of this value.
        /// </summary>
        public string patternPermission { get; set; }
        #endregion

        public Pattern()
        {
            List<PatternDetail> patternDetail = new List<PatternDetail>();
           

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal, e.g.
        /// O'Neil becomes O''Neil; a null input is passed through as null.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the escaped value in single quotes, e.g. O'Neil becomes 'O''Neil'. A null input
        /// yields '' because concatenating null in C# adds nothing.
        /// </summary>
        private static string SqlQuoted(string value)
        {
            return "'" + SqlLiteral(value) + "'";
        }

        #region AddPattern
        /// <summary>
        /// Inserts a new Pattern row; the PatternId is not set here, so it has to come from the
        /// database, and the new id is not returned to the caller.
        /// </summary>
        public static void AddPatern(Pattern newPattern)
        {
         StringBuilder strQryBuilder = new StringBuilder();
         // The closing quote and comma are appended here, and the second Append finishes the
         // VALUES list with the permission literal and the closing parenthesis.
         strQryBuilder.Append("Insert into Pattern (patternName, PatternPermission) values ('" + SqlLiteral(newPattern.patternName) + "',");
         // Every new pattern starts with this same fixed PatternPermission value; UpdatePermission
         // is the method that later changes it.
         strQryBuilder.Append(" '0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000')");
         BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
        }

        #endregion

        #region GetPatternCode
        /// <summary>
        /// Resolved once, when the type is first used, and shared by GetPatternCode and both delete
        /// methods; the other methods ask BrirariaDbConnection for the name on every call.
        /// </summary>
        static readonly string Dbname = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        /// <summary>
        /// Returns the PatternId of the pattern assigned to the section identified by perno and
        /// sectionCode, as a string, or "-1" when nothing matches.
        /// </summary>
        public static string GetPatternCode(string perno, string sectionCode)
        {
            string result = "-1";
            StringBuilder strQryBuilder = new StringBuilder();
            strQryBuilder.Append("SELECT p.PatternId ");
            strQryBuilder.Append("FROM " + Dbname + "..webSection ws ");
            // The join also requires PatternPermission to equal the section's adminPermission, so
            // a section whose permissions no longer equal its pattern's gives "-1" even though it
            // has a PatternId.
            strQryBuilder.Append("INNER JOIN " + Dbname + "..Pattern p ON p.PatternId = ws.PatternId AND p.PatternPermission = ws.adminPermission ");
            strQryBuilder.Append("where perno = '" + SqlLiteral(perno) + "' AND ");
            // Both sides are trimmed, so a stored code of " A1 " matches a requested "A1" and vice
            // versa.
            strQryBuilder.Append("LTRIM(RTRIM(sectionCode)) = LTRIM(RTRIM('" + SqlLiteral(sectionCode) + "')) ");

            DataSet senc = BrirariaDbConnection.BrirariaExecuteReader(strQryBuilder.ToString());
            // Any null result, empty table list or zero rows leaves the default "-1"; with several
            // matching rows only the first row's PatternId is used.
            if (senc != null && senc.Tables.Count > 0 && senc.Tables[0].Rows.Count > 0)
                result = senc.Tables[0].Rows[0]["PatternId"].ToString();
            return result;
        }
        #endregion

        #region PatternList
        /// <summary>
        /// Returns PatternId and PatternName for all patterns. The table name is unqualified, so it
        /// resolves in the connection's current database rather than through WinKartDBname.
        /// </summary>
        public static DataSet PatternList()
        {
            StringBuilder strQryBuilder = new StringBuilder();
            strQryBuilder.Append("Select PatternId,PatternName from Pattern");
            return BrirariaDbConnection.BrirariaExecuteReader(strQryBuilder.ToString());
        }
        #endregion

        #region PatternPermission
        /// <summary>
        /// Reads the PatternPermission string of one pattern, with the id sent as a quoted string
        /// literal.
        /// </summary>
        public static string PatternPermission(string id)
        {
            id = SqlQuoted(id);


            string strQryBuilder = "select PatternPermission from " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Pattern where PatternId=" + id;
            string strResult = BrirariaDbConnection.BrirariaExecuteScalar(strQryBuilder.ToString());
            return strResult;
        }
        #endregion

        #region UpdatePermission
        /// <summary>
        /// Sets the pattern's PatternPermission and then copies the same value into adminPermission
        /// of each webSection row that references the pattern, keeping the two equal as
        /// GetPatternCode's join expects.
        /// </summary>
        public static void UpdatePermission(string adminPermission, string id)
        {
            id = SqlQuoted(id);

            StringBuilder strQryBuilder = new StringBuilder();

            strQryBuilder.Append("Update " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..Pattern set ");
            strQryBuilder.Append(" PatternPermission='" + SqlLiteral(adminPermission) + "' where PatternId=" + id);
            BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
            // The builder is reused for the second statement, so it must be cleared first; without
            // this the webSection update would be appended after the Pattern update and both would
            // run again as one batch.
            strQryBuilder.Clear();
            // Runs as a separate call after the Pattern update, with no shared transaction in this
            // code, so a failure here leaves the pattern changed while its sections keep the old
            // value.
            strQryBuilder.Append("Update " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "..webSection set ");
            strQryBuilder.Append(" adminPermission='" + SqlLiteral(adminPermission) + "' where PatternId=" + id);
            BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());

        }
        #endregion 
        #region getPatternName
        /// <summary>
        /// Returns the PatternName for one PatternId via a scalar query against the unqualified
        /// Pattern table.
        /// </summary>
        public static string PatternName(string patternId)
        {
            StringBuilder strQryBuilder = new StringBuilder();
            strQryBuilder.Append("Select PatternName  from Pattern where PatternId='" + SqlLiteral(patternId) + "'");
            return BrirariaDbConnection.BrirariaExecuteScalar(strQryBuilder.ToString());
        }
        #endregion

        #region AddPatternDetailvacationPermission
        /// <summary>
        /// Upserts the PatternDetail row for pageKind 1 and the given code, then propagates its
        /// statusCode to webSectionDetail for sections that use this pattern; returns false if the
        /// batch throws, true otherwise.
        /// </summary>
        public static bool AddPatternDetailvacationPermission(string patternId, string code, string statusCode)
        {
            patternId = SqlQuoted(patternId); code = SqlQuoted(code); statusCode = SqlQuoted(statusCode);
            StringBuilder strQryBuilder = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            // The upsert is done in one batch: insert when no (PatternID, pageKind 1, Code) row
            // exists, otherwise update only its statusCode.
            strQryBuilder.Append(" if not exists (select 1 from " + dbName + "..PatternDetail where PatternID= " + patternId + " and pageKind=1 and Code=" + code + ")");
            strQryBuilder.Append(" begin  INSERT INTO " + dbName + "..PatternDetail  (PatternID, pageKind, Code, statusCode) ");
            strQryBuilder.Append(" VALUES     (" + patternId + ",1," + code + "," + statusCode + ") ");
            strQryBuilder.Append(" end  else	 begin	 UPDATE    " + dbName + "..PatternDetail	 SET     statusCode = " + statusCode + " ");
            strQryBuilder.Append(" WHERE     (PatternID = " + patternId + ") AND (pageKind = 1) AND (Code = " + code + ") end ");
            // Chooses between update and insert by checking whether any section using this pattern
            // already has a pageKind 1 detail with this code.
            strQryBuilder.Append(" if exists (select top 1 1 from webSection " );
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id ");
            strQryBuilder.Append("		                      where PatternId = " + patternId + " and code = " + code + " and webSectionDetail.pagekind = 1)");
            strQryBuilder.Append("                              begin");
            strQryBuilder.Append("                              update webSectionDetail set statusCode = PatternDetail.statusCode  , code = PatternDetail.Code");
            strQryBuilder.Append("                              from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id and webSectionDetail.pageKind = PatternDetail.pageKind and webSectionDetail.code = PatternDetail.code");
            strQryBuilder.Append("                              where webSection.PatternID = " + patternId + " and webSectionDetail.pageKind = 1  and webSectionDetail.code = " + code);
            strQryBuilder.Append("                              end");
            // When at least one such detail exists, only the update branch above runs; when none
            // exist, a detail row is inserted for each webSection that has this PatternId, with
            // values copied from PatternDetail.
            strQryBuilder.Append("                              else");
						strQryBuilder.Append("							  begin");
						strQryBuilder.Append("							  insert into webSectionDetail");
						strQryBuilder.Append("							  select  webSection.id , PatternDetail.pageKind , PatternDetail.Code , PatternDetail.statusCode");
						strQryBuilder.Append("							  from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
						strQryBuilder.Append("							  where webSection.PatternID = " + patternId + " and PatternDetail.pageKind = 1  and PatternDetail.code = " + code);
						strQryBuilder.Append("							  end");

            // Any exception from the batch is caught and reported only as false, so callers see no
            // error details.
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                return true;
            }
            catch
            {
                return false;
            }


        }
        /// <summary>
        /// Deletes WebSectionDetail rows whose webSectionID equals the first argument for the given
        /// pageKind and Code; pageKind is an int and goes into the SQL unquoted.
        /// </summary>
        public static bool DeleteDetailPermission(string patternId, string code, int pageKind)
        {
            patternId = SqlQuoted(patternId); code = SqlQuoted(code);
            StringBuilder strQryBuilder = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            strQryBuilder.Append("DELETE FROM " + Dbname + "..WebSectionDetail ");
            strQryBuilder.Append("WHERE webSectionID = " + patternId + " AND pageKind = " + pageKind + " AND Code = " + code);
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes one PatternDetail row and then, in the same batch, the matching webSectionDetail
        /// rows of every section that uses the pattern; returns false if the batch throws.
        /// </summary>
        public static bool DeletePatternDetailPermission(string patternId, string code, int pageKind)
        {
            patternId = SqlQuoted(patternId); code = SqlQuoted(code);
            StringBuilder strQryBuilder = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            strQryBuilder.Append("DELETE FROM " + Dbname +  "..PatternDetail ");
            strQryBuilder.Append("WHERE PatternID = " + patternId + " AND pageKind = " + pageKind + " AND Code = " + code);
            // The second statement is appended straight after the first in the same batch, so both
            // deletes are sent in one call; the {0} and {1} values are already quoted by
            // SqlQuoted.
            strQryBuilder.Append(string.Format(@"delete webSectionDetail
                               from webSectionDetail inner join webSection on webSectionDetail.webSectionID = webSection.id
                               where webSection.PatternId = {0} and code = {1} and pageKind = {2}",patternId,code,pageKind));
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
        #region AddPatternDetailMissionPermission
        /// <summary>
        /// Same upsert-and-propagate flow as AddPatternDetailvacationPermission, but for pageKind
        /// 2.
        /// </summary>
        public static bool AddPatternDetailMissionPermission(string patternId, string code, string statusCode)
        {
            patternId = SqlQuoted(patternId); code = SqlQuoted(code); statusCode = SqlQuoted(statusCode);
            StringBuilder strQryBuilder = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            strQryBuilder.Append(" if not exists (select 1 from " + dbName + "..PatternDetail where PatternID= " + patternId + " and pageKind=2 and Code=" + code + ")");
            strQryBuilder.Append(" begin  INSERT INTO " + dbName + "..PatternDetail  (PatternID, pageKind, Code, statusCode) ");
            strQryBuilder.Append(" VALUES     (" + patternId + ",2," + code + "," + statusCode + ") ");
            strQryBuilder.Append(" end  else	 begin	 UPDATE    " + dbName + "..PatternDetail	 SET              statusCode = " + statusCode + " ");
            strQryBuilder.Append(" WHERE     (PatternID = " + patternId + ") AND (pageKind = 2) AND (Code = " + code + ") end ");
            strQryBuilder.Append(" if exists (select top 1 1 from webSection ");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id ");
            strQryBuilder.Append("		                      where PatternId = " + patternId + " and code = " + code + " and webSectionDetail.pagekind = 2)");
            strQryBuilder.Append("                              begin");
            strQryBuilder.Append("                              update webSectionDetail set statusCode = PatternDetail.statusCode  , code = PatternDetail.Code");
            strQryBuilder.Append("                              from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id and webSectionDetail.pageKind = PatternDetail.pageKind and webSectionDetail.code = PatternDetail.code");
            strQryBuilder.Append("                              where webSection.PatternID = " + patternId + " and webSectionDetail.pageKind = 2  and webSectionDetail.code = " + code);
            strQryBuilder.Append("                              end");
						strQryBuilder.Append("							  else");
						strQryBuilder.Append("							  begin");
						strQryBuilder.Append("							  insert into webSectionDetail");
						strQryBuilder.Append("							  select  webSection.id , PatternDetail.pageKind , PatternDetail.Code , PatternDetail.statusCode");
						strQryBuilder.Append("							  from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
						strQryBuilder.Append("							  where webSection.PatternID = " + patternId + " and PatternDetail.pageKind = 2  and PatternDetail.code = " + code);
						strQryBuilder.Append("							  end");
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                return true;
            }
            catch
            {
                return false;
            }


        }
        #endregion
        #region AddPatternDetailIoPermission
        /// <summary>
        /// Same upsert-and-propagate flow as AddPatternDetailvacationPermission, but for pageKind
        /// 3.
        /// </summary>
        public static bool AddPatternDetailIoPermission(string patternId, string code, string statusCode)
        {
            patternId = SqlQuoted(patternId); code = SqlQuoted(code); statusCode = SqlQuoted(statusCode);
            StringBuilder strQryBuilder = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            strQryBuilder.Append(" if not exists (select 1 from " + dbName + "..PatternDetail where PatternID= " + patternId + " and pageKind=3 and Code=" + code + ")");
            strQryBuilder.Append(" begin  INSERT INTO " + dbName + "..PatternDetail  (PatternID, pageKind, Code, statusCode) ");
            strQryBuilder.Append(" VALUES     (" + patternId + ",3," + code + "," + statusCode + ") ");
            strQryBuilder.Append(" end  else	 begin	 UPDATE    " + dbName + "..PatternDetail	 SET              statusCode = " + statusCode + " ");
            strQryBuilder.Append(" WHERE     (PatternID = " + patternId + ") AND (pageKind = 3) AND (Code = " + code + ") end ");
            strQryBuilder.Append(" if exists (select top 1 1 from webSection ");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id ");
            strQryBuilder.Append("		                      where PatternId = " + patternId + " and code = " + code + " and webSectionDetail.pagekind = 3)");
            strQryBuilder.Append("                              begin");
            strQryBuilder.Append("                              update webSectionDetail set statusCode = PatternDetail.statusCode  , code = PatternDetail.Code");
            strQryBuilder.Append("                              from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id and webSectionDetail.pageKind = PatternDetail.pageKind and webSectionDetail.code = PatternDetail.code");
            strQryBuilder.Append("                              where webSection.PatternID = " + patternId + " and webSectionDetail.pageKind = 3  and webSectionDetail.code = " + code);
            strQryBuilder.Append("                              end");
						strQryBuilder.Append("							  else");
						strQryBuilder.Append("							  begin");
						strQryBuilder.Append("							  insert into webSectionDetail");
						strQryBuilder.Append("							  select  webSection.id , PatternDetail.pageKind , PatternDetail.Code , PatternDetail.statusCode");
						strQryBuilder.Append("							  from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
						strQryBuilder.Append("							  where webSection.PatternID = " + patternId + " and PatternDetail.pageKind = 3  and PatternDetail.code = " + code);
						strQryBuilder.Append("							  end");  
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                return true;
            }
            catch
            {
                return false;
            }


        }
        #endregion
        #region AddPatternDetailExtraWorkPermission
        /// <summary>
        /// Same upsert-and-propagate flow as AddPatternDetailvacationPermission, but for pageKind
        /// 4.
        /// </summary>
        public static bool AddPatternDetailExtraWorkPermission(string patternId, string code, string statusCode)
        {
            patternId = SqlQuoted(patternId); code = SqlQuoted(code); statusCode = SqlQuoted(statusCode);
            StringBuilder strQryBuilder = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            strQryBuilder.Append(" if not exists (select 1 from " + dbName + "..PatternDetail where PatternID= " + patternId + " and pageKind=4 and Code=" + code + ")");
            strQryBuilder.Append(" begin  INSERT INTO " + dbName + "..PatternDetail  (PatternID, pageKind, Code, statusCode) ");
            strQryBuilder.Append(" VALUES     (" + patternId + ",4," + code + "," + statusCode + ") ");
            strQryBuilder.Append(" end  else	 begin	 UPDATE    " + dbName + "..PatternDetail	 SET    statusCode = " + statusCode + " ");
            strQryBuilder.Append(" WHERE     (PatternID = " + patternId + ") AND (pageKind = 4) AND (Code = " + code + ") end ");
            strQryBuilder.Append(" if exists (select top 1 1 from webSection ");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id ");
            strQryBuilder.Append("		                      where PatternId = " + patternId + " and code = " + code + " and webSectionDetail.pagekind = 4)");
            strQryBuilder.Append("                              begin");
            strQryBuilder.Append("                              update webSectionDetail set statusCode = PatternDetail.statusCode  , code = PatternDetail.Code");
            strQryBuilder.Append("                              from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id and webSectionDetail.pageKind = PatternDetail.pageKind and webSectionDetail.code = PatternDetail.code");
            strQryBuilder.Append("                              where webSection.PatternID = " + patternId + " and webSectionDetail.pageKind = 4  and webSectionDetail.code = " + code);
            strQryBuilder.Append("                              end");
						strQryBuilder.Append("							  else");
						strQryBuilder.Append("							  begin");
						strQryBuilder.Append("							  insert into webSectionDetail");
						strQryBuilder.Append("							  select  webSection.id , PatternDetail.pageKind , PatternDetail.Code , PatternDetail.statusCode");
						strQryBuilder.Append("							  from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
						strQryBuilder.Append("							  where webSection.PatternID = " + patternId + " and PatternDetail.pageKind = 4  and PatternDetail.code = " + code);
						strQryBuilder.Append("							  end");
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                return true;
            }
            catch
            {
                return false;
            }


        }
        #endregion
        #region AddWebSectionDetailSpecificExtraWorkPermission
        /// <summary>
        /// Same upsert-and-propagate flow as AddPatternDetailvacationPermission, but for pageKind
        /// 5; despite the name it also writes to PatternDetail first.
        /// </summary>
        public static bool AddWebSectionDetailSpecificExtraWorkPermission(string patternId, string code, string statusCode)
        {
            patternId = SqlQuoted(patternId); code = SqlQuoted(code); statusCode = SqlQuoted(statusCode);
            StringBuilder strQryBuilder = new StringBuilder();
            string dbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
            strQryBuilder.Append(" if not exists (select 1 from " + dbName + "..PatternDetail where PatternID= " + patternId + " and pageKind=5 and Code=" + code + ")");
            strQryBuilder.Append(" begin  INSERT INTO " + dbName + "..PatternDetail  (PatternID, pageKind, Code, statusCode) ");
            strQryBuilder.Append(" VALUES     (" + patternId + ",5," + code + "," + statusCode + ") ");
            strQryBuilder.Append(" end  else	 begin	 UPDATE    " + dbName + "..PatternDetail	 SET    statusCode = " + statusCode + " ");
            strQryBuilder.Append(" WHERE     (PatternID = " + patternId + ") AND (pageKind = 5) AND (Code = " + code + ") end ");
            strQryBuilder.Append(" if exists (select top 1 1 from webSection ");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id ");
            strQryBuilder.Append("		                      where PatternId = " + patternId + " and code = " + code + " and webSectionDetail.pagekind = 5)");
            strQryBuilder.Append("                              begin");
            strQryBuilder.Append("                              update webSectionDetail set statusCode = PatternDetail.statusCode  , code = PatternDetail.Code");
            strQryBuilder.Append("                              from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
            strQryBuilder.Append("                              inner join webSectionDetail on webSectionDetail.webSectionID = webSection.id and webSectionDetail.pageKind = PatternDetail.pageKind and webSectionDetail.code = PatternDetail.code");
            strQryBuilder.Append("                              where webSection.PatternID = " + patternId + " and webSectionDetail.pageKind = 5  and webSectionDetail.code = " + code);
            strQryBuilder.Append("                              end");
						strQryBuilder.Append("							  else");
						strQryBuilder.Append("							  begin");
						strQryBuilder.Append("							  insert into webSectionDetail");
						strQryBuilder.Append("							  select  webSection.id , PatternDetail.pageKind , PatternDetail.Code , PatternDetail.statusCode");
						strQryBuilder.Append("							  from PatternDetail ");
            strQryBuilder.Append("                              inner join webSection on webSection.PatternId = PatternDetail.PatternID");
						strQryBuilder.Append("							  where webSection.PatternID = " + patternId + " and PatternDetail.pageKind = 5  and PatternDetail.code = " + code);
						strQryBuilder.Append("							  end");
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                return true;
            }
            catch
            {
                return false;
            }


        }
        #endregion

        #region DedicatePattern
        /// <summary>
        /// Assigns a pattern to a section: copies the permission string, sets the PatternId,
        /// deletes the section's details and re-creates them from the pattern's PatternDetail rows.
        /// Each step is a separate call and there is no catch, so an exception propagates to the
        /// caller.
        /// </summary>
        public static bool DedicatePattern(string patternId, string sectionId)
        {
            patternId = SqlQuoted(patternId); sectionId = SqlQuoted(sectionId);
            StringBuilder strQryBuilder = new StringBuilder();

            // The subquery copies the pattern's PatternPermission into adminPermission; if no
            // pattern has this id the subquery yields NULL and that is what gets stored.
            strQryBuilder.Append("Update webSection set adminPermission = (select PatternPermission from Pattern where PatternId = " + patternId+ ") where id = " + sectionId);
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                // update pattern id 
                strQryBuilder.Clear();
                // Done after the permission copy; once both are set, GetPatternCode can find this
                // section's pattern.
                strQryBuilder.Append(" UPDATE webSection SET PAtternId = " + patternId);
                strQryBuilder.Append(" where id = " + sectionId);
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
                // delete web sectionDetails 
                StringBuilder strQryBuilderDeleteDetail = new StringBuilder();
                // Existing details are cleared first so the inserts below do not add rows next to
                // those left over from a previous pattern.
                strQryBuilderDeleteDetail.Append(" delete from webSectionDetail where webSectionID=" + sectionId);
                BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilderDeleteDetail.ToString());

                StringBuilder strQryBuilder1 = new StringBuilder();
                strQryBuilder1.Append(" select PageKind,Code,StatusCode from PatternDetail where PatternID=" + patternId);


                DataSet dtPatternDetail = BrirariaDbConnection.BrirariaExecuteReader(strQryBuilder1.ToString());
                StringBuilder wholeQuery = new StringBuilder();
                // Builds one insert per PatternDetail row into a single batch; PageKind, Code and
                // StatusCode are placed in the SQL as their raw text with no quotes added.
                foreach (DataRow CurrentDataRow in dtPatternDetail.Tables[0].Rows)
                {
                    wholeQuery.Append("insert into webSectionDetail (webSectionID,pageKind,Code,statusCode) values (" + sectionId + "," + CurrentDataRow["PageKind"] + "," + CurrentDataRow["Code"] + "," + CurrentDataRow["StatusCode"] + ")");

                }

           

            

          // With a pattern that has no details the batch stays empty and is not executed, leaving
          // the section with no webSectionDetail rows.
          if(wholeQuery.Length>0)
          {
              BrirariaDbConnection.BrirariaExecuteNonQuery(wholeQuery.ToString());
            
          }
            // Reached only when no call above threw, so the method never returns false.
            return true;
        }
        #endregion
  
        #region UpdatePatternName
        /// <summary>
        /// Renames a pattern; always returns true, and an exception from the database call
        /// propagates rather than becoming false.
        /// </summary>
        public static bool UpdatePatternName(string patternId, string patternName)
        {
            patternId = SqlQuoted(patternId);
            StringBuilder strQryBuilderInsert = new StringBuilder();
            strQryBuilderInsert.Append("update Pattern set PatternName='" + SqlLiteral(patternName) + "' where PatternId = " + patternId);
            BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilderInsert.ToString());
            return true;

        }
        #endregion
        #region DeletePattern
        /// <summary>
        /// Deletes the Pattern row and its PatternDetail rows in one batch; webSection and
        /// webSectionDetail rows that reference the pattern are not touched here.
        /// </summary>
        public static bool DeletePattern(string patternId)
        {
            patternId = SqlQuoted(patternId);
            StringBuilder strQryBuilder = new StringBuilder();
            strQryBuilder.Append(" delete from Pattern where PatternId=" + patternId);
            // Appended directly after the first delete so both statements go to the database in a
            // single call.
            strQryBuilder.Append(" delete from PatternDetail where PatternID=" + patternId);
            BrirariaDbConnection.BrirariaExecuteNonQuery(strQryBuilder.ToString());
            return true;

        }
        #endregion

    }
}
