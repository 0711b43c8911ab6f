/*
 * Stores web push subscriptions and finds the next approver for a person's latest request, by
 * building T-SQL text and running it through BrirariaDbConnection. AddSubscribtion first makes
 * sure the Subscribtions table exists in the WinKart database, creating it on first use, then
 * inserts a row unless an identical one is present. FindManager relies on FindLatestPageNo to pick
 * the request. It then looks up the person's section and searches the sections above it for a
 * manager whose status code exceeds the request's status. Values placed inside quoted literals go
 * through EscapeSql.
 */
using System;
using System.Linq;
using System.Data;

namespace Briraria.WebKart.Domain
{
    public class Notification
    {
        /// <summary>
        /// Doubles each single quote so a value stays inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null stays null.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Looks the table up in INFORMATION_SCHEMA of the WinKart database and creates it when the
        /// lookup returns nothing. Any exception in either step yields false; true means the table
        /// existed or was created.
        /// </summary>
        bool checkSubscriptionTable()
        {
            try
            {
                var strSQL = "SELECT TABLE_NAME FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + ".INFORMATION_SCHEMA.tables where TABLE_NAME = 'Subscribtions'";
                var tmp = BrirariaDbConnection.BrirariaExecuteScalar(strSQL);
                if (string.IsNullOrEmpty(tmp))
                {

                    strSQL = "use [" + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "] " +
                            @"CREATE TABLE [dbo].[Subscribtions](
	[Id] [int] IDENTITY(1,1) NOT NULL,
	[Name] [varchar](250) NULL,
	[Endpoint] [varchar](7000) NULL,
	[P256dh] [varchar](7000) NULL,
	[Auth] [varchar](7000) NULL,
	[EmployeeId] [varchar](100) NULL)";
                    BrirariaDbConnection.BrirariaExecuteNonQuery(strSQL);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string AddSubscribtion(string name, string Endpoint, string P256dh, string Auth, string EmployeeId)
        {
            // The table check runs before every insert, so a fresh database gets the table with
            // its first subscription.
            if (!checkSubscriptionTable())
                return "Error in accessing or creating Subscribtion table";
            // The batch switches to the WinKart database with USE and then inserts under IF NOT
            // EXISTS. The match is on endpoint, P256dh, Auth and EmployeeId together; Name is not
            // part of it, so a repeat that differs only in name is skipped.
            var strSQL = "USE  [" + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "]                      " +
                        "\r\n If not exists(select employeeid from Subscribtions where endpoint = '" + EscapeSql(Endpoint) + "' and P256dh = '" + EscapeSql(P256dh) + "' and Auth = '" + EscapeSql(Auth) + "' and   EmployeeId = '" + EscapeSql(EmployeeId) + "')" +
                        "\r\n begin" +
                        "\r\n INSERT INTO [dbo].[Subscribtions]\r\n           ([Name]\r\n           ,[Endpoint]\r\n           ,[P256dh]\r\n           ,[Auth]\r\n           ,[EmployeeId])\r\n     VALUES ('" + EscapeSql(name) + "','" + EscapeSql(Endpoint) + "','" + EscapeSql(P256dh) + "','" + EscapeSql(Auth) + "','" + EscapeSql(EmployeeId) + "')" +
                        "\r\n end";
            try
            {
                BrirariaDbConnection.BrirariaExecuteNonQuery(strSQL);
                return "Success";
            }
            catch (Exception ex)
            {
                // Failures come back as the exception message instead of being thrown, so callers
                // must compare the result with "Success".
                return ex.Message;
            }
        }
        public DataSet GetSubscribtopns(string EmployeeId = "")
        {
            var strSQL = "USE  [" + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + "] select * from Subscribtions ";
            // Only the empty-string default returns every subscription; any other value adds a
            // filter on EmployeeId.
            if (EmployeeId != "")
                strSQL += " where EmployeeId = '" + EscapeSql(EmployeeId) + "'";
            return BrirariaDbConnection.BrirariaExecuteReader(strSQL);
        }

        public string FindManager(string perno, BrirariaUtility.requestTypeEnum requestType, int code)
        {
            int lastRequest = 0;
            try
            {
                // The latest request number arrives as text. An empty or non-numeric result makes
                // int.Parse throw, which is caught, and the method returns null.
                lastRequest = int.Parse(FindLatestPageNo(perno, requestType));
            }
            catch (Exception)
            {
                return null;
            }

            // The batch starts in the current year's database, chosen by CreatedWinkartDbYearName
            // from TodayDate()[4]. It stores the person's section from the PrjRule row whose
            // BEGINDATE–ENDDATE range holds TodayDate()[6].
            var strSql = string.Format(
                    @"USE  [{0}] 
DECLARE @personSection VARCHAR(30), @approvedBy VARCHAR(10), @pageStatus INT; 
SELECT @personSection = SECTION
FROM PrjRule
WHERE perno = '{1}'
      AND '{2}' BETWEEN BEGINDATE AND ENDDATE;", BrirariaDbConnection.CreatedWinkartDbYearName(BrirariaUtility.TodayDate()[4].ToString()), EscapeSql(perno), BrirariaUtility.TodayDate()[6]);
            // Each branch reads the approver and status of the request found above from that
            // request type's table. It then defines the mangers CTE over websection and
            // webSectionDetail in the WinKart database. A section qualifies when its code is a
            // proper prefix of the person's section: for section 0102, code 01 matches because
            // PATINDEX('01%','0102') is 1, while 0102 itself is excluded. pagekind selects the
            // request type, and Mission and Vacation also filter on code.
            switch (requestType)
            {
                case BrirariaUtility.requestTypeEnum.ExtraWork:
                    strSql += string.Format(
                                @"SELECT @approvedBy = approvedBy, 
       @pageStatus = STATUS
FROM webExtraWorkRequest
WHERE PAGENO = {0};
WITH mangers
     AS (SELECT sectionCode, 
                perno, 
                statusCode
         FROM {1}..websection w
              INNER JOIN {2}..webSectionDetail wd ON w.id = wd.webSectionID
         WHERE PATINDEX(TRIM(SectionCode) + '%', LTRIM(RTRIM(@personSection))) > 0
               AND TRIM(SectionCode) <> LTRIM(RTRIM(@personSection))
               AND pagekind = 4)", lastRequest, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
                    break;

                // IO requests are found by id in webClockDmp of the WinKart database, rather than
                // by PAGENO in the year database.
                case BrirariaUtility.requestTypeEnum.IO:
                    strSql += string.Format(
                               @"SELECT @approvedBy = approvedBy, 
       @pageStatus = STATUS
FROM {0}..webClockDmp
WHERE id = {1};
WITH mangers
     AS (SELECT sectionCode, 
                perno, 
                statusCode
         FROM {2}..websection w
              INNER JOIN {3}..webSectionDetail wd ON w.id = wd.webSectionID
         WHERE PATINDEX(TRIM(SectionCode) + '%', LTRIM(RTRIM(@personSection))) > 0
               AND TRIM(SectionCode) <> LTRIM(RTRIM(@personSection))
               AND pagekind = 3)", BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, lastRequest, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname);
                    break;
                case BrirariaUtility.requestTypeEnum.Mission:
                    strSql += string.Format(
                                @"SELECT @approvedBy = approvedBy, 
       @pageStatus = STATUS
FROM AskMission
WHERE PAGENO = {0};
WITH mangers
     AS (SELECT sectionCode, 
                perno, 
                statusCode
         FROM {1}..websection w
              INNER JOIN {2}..webSectionDetail wd ON w.id = wd.webSectionID
         WHERE PATINDEX(TRIM(SectionCode) + '%', LTRIM(RTRIM(@personSection))) > 0
               AND TRIM(SectionCode) <> LTRIM(RTRIM(@personSection))
               AND pagekind = 2
               AND code = {3})", lastRequest, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, code);
                    break;
                case BrirariaUtility.requestTypeEnum.Vacation:
                    strSql += string.Format(
                                @"SELECT @approvedBy = approvedBy, 
       @pageStatus = STATUS
FROM AskAbsence
WHERE PAGENO = {0};
WITH mangers
     AS (SELECT sectionCode, 
                perno, 
                statusCode
         FROM {1}..websection w
              INNER JOIN {2}..webSectionDetail wd ON w.id = wd.webSectionID
         WHERE PATINDEX(TRIM(SectionCode) + '%', LTRIM(RTRIM(@personSection))) > 0
               AND TRIM(SectionCode) <> LTRIM(RTRIM(@personSection))
               AND pagekind = 1
               AND code = {3})", lastRequest, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, BrirariaDbConnection.CreatedConnectionSting().WinKartDBname, code);
                    break;
            }

            // Picks the lowest statusCode above the request's current status, skipping whoever
            // already approved it. With status 1 and managers at 2 and 3, the one at 2 is
            // returned.
            strSql += @" SELECT TOP 1 perno
     FROM mangers
     WHERE (@approvedBy IS NULL OR perno <> @approvedBy)
           AND statusCode > @pageStatus
     ORDER BY statusCode ASC;";
            return BrirariaDbConnection.BrirariaExecuteScalar(strSql);
        }


        /// <summary>
        /// Returns, as the scalar's text, the highest page number among the person's requests of
        /// the given type, or the highest id for IO. The USE switches to the current year's
        /// database, while IO reads webClockDmp from the WinKart database by qualified name.
        /// </summary>
        string FindLatestPageNo(string perno, BrirariaUtility.requestTypeEnum requestType)
        {
            var strSql = "USE  [" + BrirariaDbConnection.CreatedWinkartDbYearName(BrirariaUtility.TodayDate()[4].ToString()) + "] ";
            switch (requestType)
            {
                case BrirariaUtility.requestTypeEnum.ExtraWork:
                    strSql += @"SELECT top 1 pageno
FROM webExtraWorkRequest
WHERE perno = '" + EscapeSql(perno) + "' \r\norder by pageno desc";
                    break;
                case BrirariaUtility.requestTypeEnum.IO:
                    strSql += @"SELECT top 1 id
FROM " + BrirariaDbConnection.CreatedConnectionSting().WinKartDBname + @"..webClockDmp
WHERE  perno = '" + EscapeSql(perno) + "' \r\norder by id desc";
                    break;
                case BrirariaUtility.requestTypeEnum.Mission:
                    strSql += @"SELECT top 1 pageno
FROM AskMission
WHERE perno = '" + EscapeSql(perno) + "' \r\norder by pageno desc";
                    break;
                case BrirariaUtility.requestTypeEnum.Vacation:
                    strSql += @"SELECT top 1 pageno
FROM AskAbsence
WHERE perno = '" + EscapeSql(perno) + "' \r\norder by pageno desc";
                    break;
            }

            return BrirariaDbConnection.BrirariaExecuteScalar(strSql);
        }
    }
}
