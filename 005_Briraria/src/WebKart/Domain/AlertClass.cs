/*
 * Builds alert texts for the web front end: birthday greetings for current staff and the calendar
 * memo for today, each only when its flag in webkartSetting is "1". Both send string-built SQL
 * through BrirariaDbConnection using the database names held in the static fields. An empty string
 * means the flag is off or nothing matched.
 */
using System;
using System.Data;
using System.Text;

namespace Briraria.WebKart.Domain
{
    public class AlertClass
    {


        /// <summary>
        /// Static readonly, so the database names are read once per process, at type
        /// initialisation, and reused by every query.
        /// </summary>
        private static readonly string DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        private static readonly string DbYearName = BrirariaDbConnection.CreatedConnectionSting().WinKartYearDbName;

        public static string AlertBirthDay()
        {
            string cssClass = string.Empty;

            string strQuery = "select showBirthDate from " + DbName + "..webkartSetting";
            string showBirthDate = BrirariaDbConnection.BrirariaExecuteScalar(strQuery);

            if (!string.IsNullOrEmpty(showBirthDate) && showBirthDate == "1")
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" select perinfo.sex, LTRIM(RTRIM(Person.FIRSTNAME)) + ' ' + LTRIM(RTRIM(Person.LASTNAME)) as personName from " + DbName + "..perinfo");
                sql.Append(" inner join person on perinfo.perno=person.perno ");
                sql.Append(" inner join jobinfo ji on person.perno = ji.perno ");
                sql.Append(" inner join " + DbYearName + "..prjRule pr on person.perno = pr.perno  ");
                // SUBSTRING is 1-based in SQL, so this compares the five characters from position
                // 6 of BIRTHDATE with element 6 of TodayDate; only people with no job end date and
                // a prjRule period covering that same value are included.
                sql.Append(" where SUBSTRING(perinfo.BIRTHDATE,6,5) = '" + BrirariaUtility.TodayDate()[6] + "' and (ji.ENDDATE is null or ltrim(rtrim(ji.ENDDATE)) = '') ");
                sql.Append(" and pr.BeginDate <= '" + BrirariaUtility.TodayDate()[6] + "' and pr.EndDate >= '" + BrirariaUtility.TodayDate()[6] + "' ");
                DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(sql.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // One line per matching person, ending with <br />; the honorific depends on
                    // sex code "1" or "2", and any other code gets none.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        cssClass += " سالروز تولد";
                        if (ds.Tables[0].Rows[i]["sex"].ToString() == "1")
                            cssClass += " جناب آقای ";
                        else if (ds.Tables[0].Rows[i]["sex"].ToString() == "2")
                            cssClass += " سرکار خانم ";
                        cssClass += ds.Tables[0].Rows[i]["personName"];
                        cssClass += "  مبارک باد ";
                        cssClass += "<br />";
                    }
                }
            }
            return cssClass;
        }

        public static string AlertEventDay()
        {
            // today is element 0 of the Shamsi conversion, passed through Farsi digits, stripped
            // of "/" and turned back into Latin digits.
            string today = BrirariaUtility.ConevertFarsiNumberToLatin(BrirariaUtility.ConevertLatinNumberToFarsi(BrirariaUtility.ConvertMiladiToShamsi(DateTime.Now.Date)[0].ToString()).Replace("/", ""));
            string calLog = string.Empty;

            string strQuery = "select shoEvents from " + DbName + "..webkartSetting";
            string showEvent = BrirariaDbConnection.BrirariaExecuteScalar(strQuery);

            if (!string.IsNullOrEmpty(showEvent) && showEvent == "1")
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" select Memo from " + DbName + "..CalLog where DDate = '" + today + "'");
                DataSet ds = BrirariaDbConnection.BrirariaExecuteReader(sql.ToString());
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Each row overwrites calLog, so only the last memo for the day is
                        // returned.
                        calLog = ds.Tables[0].Rows[i]["Memo"].ToString();
                    }
                }
            }

            return calLog;
        }
    }
}
