/*
 * Reads and writes the PrjRule table of a year database, whose name CreatedWinkartDbYearName
 * builds from the year and which each query puts before the table with "..". The lookups match a
 * trimmed person or card number against a rule whose BEGINDATE to ENDDATE range holds the given
 * date, and GetByWorkGroup also joins the work group row by its code. Delete removes a person's
 * rules, and Insert copies each of that person's RRule rows under a given card number.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace WinKartWebService.Infrastructure.DAL
{
    /// <summary>
    /// قوانین کارت و گروه کاری پرسنل در سال (جدول PrjRule)
    /// </summary>
    public class PrjRule
    {
        /// <summary>
        /// Returns every rule row of the year, with no filter by person, card or date.
        /// </summary>
        public static DataSet GetPrjRule(string year)
        {
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            return BrirariaDbConnection.BrirariaExecuteReader("SELECT KARTNO, PERNO, BEGINDATE, ENDDATE, WORKGROUP FROM " + yearName + "..PrjRule");
        }

        /// <summary>
        /// قانون پرسنل (isPerno) یا کارت در تاریخ MM/dd
        /// </summary>
        public static DataSet Get(bool isPerno, string value, string date, string year)
        {
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM " + yearName + "..PrjRule ");
            // The PERNO or KARTNO column is picked by isPerno and written into the text, while the
            // value and date go as parameters, the value trimmed as the column is.
            sb.Append("WHERE Ltrim(Rtrim(" + (isPerno ? "PERNO" : "KARTNO") + ")) = @value AND BEGINDATE <= @date AND ENDDATE >= @date");
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(sb.ToString(), new[]
                {
                    new SqlParameter("@value", value.Trim()),
                    new SqlParameter("@date", date)
                });
        }

        /// <summary>
        /// قانون پرسنل در تاریخ MM/dd همراه با گروه کاری آن (MAH_ABS_OK, CalCode, M_PARAMn, ...)
        /// </summary>
        public static DataSet GetByWorkGroup(bool isPerno, string value, string date, string year)
        {
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder sb = new StringBuilder();
            // WorkGrp has no year prefix, so it is read from the connection's own database and not
            // from the year database.
            sb.Append("SELECT * FROM " + yearName + "..PrjRule AS P INNER JOIN WorkGrp AS W ON W.Code = P.WORKGROUP ");
            sb.Append("WHERE Ltrim(Rtrim(P." + (isPerno ? "PERNO" : "KARTNO") + ")) = @value AND P.BEGINDATE <= @date AND P.ENDDATE >= @date");
            return BrirariaDbConnection.BrirariaExecuteReaderWithParams(sb.ToString(), new[]
                {
                    new SqlParameter("@value", value.Trim()),
                    new SqlParameter("@date", date)
                });
        }

        public static bool Delete(string personId, string year)
        {
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs("DELETE FROM " + yearName + "..PrjRule WHERE PERNO = @perno",
                new[] { new SqlParameter("@perno", personId) });
            // Returns true whatever the delete affected, also when the person had no rows.
            return true;
        }

        /// <summary>
        /// ساخت قانونهای PrjRule پرسنل از قانونهای کاری (RRule) او با شماره کارت داده شده
        /// </summary>
        public static bool Insert(string personId, string kartNo, string year)
        {
            string yearName = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO " + yearName + "..PrjRule (PERNO, KARTNO, BEGINDATE, ENDDATE, WORKGROUP) ");
            // Each RRule row of the person becomes a PrjRule row with the same dates and work
            // group but the card number kartNo, and no row is added when the person has none.
            sb.Append("SELECT PERNO, @kartNo, BEGINDATE, ENDDATE, WORKGROUP FROM " + yearName + "..RRule WHERE PERNO = @perno");
            return BrirariaDbConnection.BrirariaExecuteNonQueryWithParametrs(sb.ToString(), new[]
                {
                    new SqlParameter("@kartNo", kartNo),
                    new SqlParameter("@perno", personId)
                });
        }
    }
}
