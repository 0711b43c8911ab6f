/*
 * Builds and runs read-only SQL that totals one employee's per-day figures over an inclusive date
 * range, plus two lookups of a type's Name by integer code. Each method assembles its statement in
 * a StringBuilder, passes it to BrirariaDbConnection.BrirariaExecuteReader and returns the
 * DataSet. An exception from the query comes back as a null result. Day-level tables
 * (DayWork/Daywork, DayMorDt, TimeTab) are read from the database named for the year argument,
 * while MorType and MamType always come from the fixed database held in DbName. String arguments
 * go through EscapeSql before being placed between quotes; the code lookups write their integer
 * directly into the text.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace WinKartWebService.Infrastructure.DAL
{
    /// <summary>
    /// Holds no per-instance state: every member is static, so callers use it without constructing
    /// it.
    /// </summary>
    public class CollectedOperationDetails
    {
        /// <summary>
        /// Resolved once, when the class is first used, from the connection settings. MorType and
        /// MamType are always read through this database name, whatever year a method receives. If
        /// this initializer throws, the runtime raises a TypeInitializationException, and every
        /// later use of the class fails the same way before any method's try block is reached.
        /// </summary>
        private static readonly String DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;
        /// <summary>
        /// Returns the Name column of MorType rows whose Code equals code. The int is written into
        /// the SQL as digits, so no quoting is involved. An unknown code gives a table with no
        /// rows, while an exception from the reader gives null, so callers see two different kinds
        /// of "nothing".
        /// </summary>
        public static DataSet GetMortype(int code)
        {
            var sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT Name ");
            sqlCommand.Append("FROM " + DbName + "..MorType ");
            sqlCommand.Append("WHERE Code = " + code.ToString());
            try
            {
                // The reader's DataSet is passed on as is; its single column is Name.
                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                // The bare catch turns any exception the reader raises into null, so the caller
                // cannot tell what went wrong.
                return null;
            }
        }
        /// <summary>
        /// Same lookup against MamType: Name for the given Code, an empty table when nothing
        /// matches, null when the reader throws.
        /// </summary>
        public static DataSet GetMamtype(int code)
        {
            var sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT Name ");
            sqlCommand.Append("FROM " + DbName + "..MamType ");
            sqlCommand.Append("WHERE Code = " + code.ToString());
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Totals Mission from the year's DayWork for one employee between fromDate and toDate,
        /// counting only rows whose DailyMamuriat is 0. SumDayMam is the counterpart for
        /// DailyMamuriat above 0, so the two never count the same row. With a single PerNo and
        /// Group By, the result has one row or none: when no day qualifies the table is empty
        /// rather than holding 0. The year database name is resolved before the try, so an
        /// exception there reaches the caller instead of becoming null.
        /// </summary>
        public static DataSet SumMam(string perno, string fromDate, string toDate, string year)
        {
            var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT PerNo, Sum(Mission) As SumMam ");
            sqlCommand.Append("FROM " + reportDbNamew + "..DayWork ");
            // Dates are compared as quoted literals with >= and <=, so both ends of the range are
            // included. Mission <> 0 keeps negative values in the sum and drops zero rows. Zero
            // rows would not change a total, but it means a range holding only zero days returns
            // no row at all.
            sqlCommand.Append("WHERE (PerNo = '" + EscapeSql(perno) + "') And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') And (Mission <> 0) And (DailyMamuriat = 0) Group By PerNo");
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Mission total for days whose DailyMamuriat is above 0. It has the same inclusive range,
        /// single-row-or-empty result and year lookup outside the try as SumMam.
        /// </summary>
        public static DataSet SumDayMam(string perno, string fromDate, string toDate, string year)
        {
            var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
            var sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT PerNo, Sum(Mission) As SumDayMam ");
            sqlCommand.Append("FROM " + reportDbNamew + "..DayWork ");
            sqlCommand.Append("WHERE (PerNo = '" + EscapeSql(perno) + "') And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') And (Mission <> 0) And (DailyMamuriat > 0) Group By PerNo");
            try
            {
                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sums Amount from the year's DayMorDt for one employee, joined to MorType on MorkhasiCode
        /// = Code, for rows with IsDaily 0, IsWaged 1 and IsOrdinary 0. Here resolving the year
        /// database is inside the try as well, so any exception yields null. No matching row yields
        /// an empty table, not a zero.
        /// </summary>
        public static DataSet SumMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Amount) As SumMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..DayMorDt ");
                // DayMorDt is qualified with the year's database but MorType with DbName, so this
                // join spans two databases.
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                // The flag tests decide which bucket the total belongs to. The sibling methods use
                // the other combinations: IsDaily <> 0 with IsOrdinary 0 (SumDayMor), IsDaily 0
                // with IsOrdinary 1 (SumOrdMor) and IsDaily <> 0 with IsOrdinary 1 (SumOrdDayMor),
                // all with IsWaged = 1. The two IsWaged = 0 methods do not test IsOrdinary.
                sqlCommand.Append("And (IsDaily = 0) And (IsWaged = 1) And (IsOrdinary = 0) Group By PerNo ");
              
                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Like SumMor but for rows whose IsDaily is not 0, still with IsWaged 1 and IsOrdinary 0.
        /// It returns one row or none, and null on any exception.
        /// </summary>
        public static DataSet SumDayMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Amount) As SumDayMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..DayMorDt ");
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (IsDaily <> 0) And (IsWaged = 1) And (IsOrdinary = 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Amount total for rows with IsDaily 0, IsWaged 1 and IsOrdinary 1, with the same result
        /// shape and failure behaviour as SumMor.
        /// </summary>
        public static DataSet SumOrdMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Amount) As SumOrdMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..DayMorDt ");
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (IsDaily = 0) And (IsWaged = 1) And (IsOrdinary = 1) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Amount total for rows with IsDaily not 0, IsWaged 1 and IsOrdinary 1.
        /// </summary>
        public static DataSet SumOrdDayMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Amount) As SumOrdDayMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..DayMorDt ");
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (IsDaily <> 0) And (IsWaged = 1) And (IsOrdinary = 1) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Unlike the DayMorDt totals, this reads the year's TimeTab, sums Duration and filters on
        /// CalcDate instead of DDate. It adds Status = 18 to the IsDaily-not-0, waged, ordinary
        /// condition and names the result column SumPresInOrdDMor.
        /// </summary>
        public static DataSet SumPresInOrdDMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Duration) As SumPresInOrdDMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..TimeTab ");
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (CalcDate >= '" + EscapeSql(fromDate) + "') And (CalcDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (IsDaily <> 0) And (IsWaged = 1) And (IsOrdinary = 1) And (Status = 18) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Amount total for rows with IsDaily 0 and IsWaged 0. IsOrdinary is not tested, so rows
        /// with either IsOrdinary value are counted.
        /// </summary>
        public static DataSet SumNoPayMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Amount) As SumNoPayMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..DayMorDt ");
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (IsDaily = 0) And (IsWaged = 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Amount total for rows with IsDaily not 0 and IsWaged 0, again counting both IsOrdinary
        /// values.
        /// </summary>
        public static DataSet SumNoPayDayMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Amount) As SumNoPayDayMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..DayMorDt ");
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (IsDaily <> 0) And (IsWaged = 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Reads TimeTab by CalcDate like SumPresInOrdDMor, with IsDaily not 0, IsWaged 0 and
        /// Status = 18, and totals the Amount column into SumPresInNoPayDMor.
        /// </summary>
        public static DataSet SumPresInNoPayDMor(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(Amount) As SumPresInNoPayDMor ");
                sqlCommand.Append("FROM " + reportDbNamew + "..TimeTab ");
                sqlCommand.Append("Left Outer Join " + DbName + "..MorType On (MorkhasiCode = Code) ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (CalcDate >= '" + EscapeSql(fromDate) + "') And (CalcDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (IsDaily <> 0) And (IsWaged = 0) And (Status = 18) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sums EW_NormPerm from the year's Daywork over the inclusive range, counting only days
        /// where it is above 0. Because negative values are filtered out, the total can differ from
        /// a plain column sum: days of 30, -10 and 45 give 75, not 65. The EW_ methods that follow
        /// share this shape and differ in the summed column.
        /// </summary>
        public static DataSet SumEwNormPerm(string perno, string fromDate, string toDate,string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(EW_NormPerm) As SumEWNormPerm ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (EW_NormPerm > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Totals EW_HoliPerm over the range, counting only days where it is above 0.
        /// </summary>
        public static DataSet SumEwHoliPerm(string perno, string fromDate, string toDate,string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(EW_HoliPerm) As SumEWNormPerm ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (EW_HoliPerm > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Totals EW_InMission over the range, counting only days where it is above 0.
        /// </summary>
        public static DataSet SumEwInMission(string perno, string fromDate, string toDate,string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(EW_InMission) As SumEWInMission ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (EW_InMission > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Totals EW_Special over the range, counting only days where it is above 0.
        /// </summary>
        public static DataSet SumEwSpecial(string perno, string fromDate, string toDate,string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(EW_Special) As SumEWSpecial ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (EW_Special > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Totals EW_NormNotPerm over the range, counting only days where it is above 0.
        /// </summary>
        public static DataSet SumEwNormNotPerm(string perno, string fromDate, string toDate,string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(EW_NormNotPerm) As SumEWNormNotPerm ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (EW_NormNotPerm > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Totals EW_HoliNotPerm over the range, counting only days where it is above 0.
        /// </summary>
        public static DataSet SumEwHoliNotPerm(string perno, string fromDate, string toDate,string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(EW_HoliNotPerm) As SumEWHoliNotPerm ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (EW_HoliNotPerm > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Adds NW_Early_First, NW_Early_Last, NW_Late_First, NW_Late_Last and NW_LeaveNotPerm for
        /// each day, then totals the days whose combined value is above 0. For example, a day with
        /// 5, 0, 10, 0, 0 contributes 15, while a day whose five values add to 0 is skipped.
        /// </summary>
        public static DataSet SumNwNotPerm(string perno, string fromDate, string toDate,string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(NW_Early_First + NW_Early_Last + NW_Late_First + NW_Late_Last + NW_LeaveNotPerm) As SumNWNotPerm ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                // The filter repeats the five-column sum from the SELECT. If any of the five is
                // NULL on a day, SQL makes the whole addition NULL, the > 0 test is not true, and
                // that day is left out entirely.
                sqlCommand.Append("And (NW_Early_First + NW_Early_Last + NW_Late_First + NW_Late_Last + NW_LeaveNotPerm > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Totals NW_Absent over the range, counting only days where it is above 0.
        /// </summary>
        public static DataSet SumNwAbsent(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(NW_Absent) As SumNWAbsent ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (NW_Absent > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Adds EarlyPermFirst, EarlyPermLast, LatePermFirst and LatePermLast for each day and
        /// totals the days where that sum is positive. As in SumNwNotPerm, a NULL in any of the
        /// four drops the day.
        /// </summary>
        public static DataSet SumEarlyLatePerm(string perno, string fromDate, string toDate, string year)
        {
            try
            {
                var reportDbNamew = BrirariaDbConnection.CreatedWinkartDbYearName(year);
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("Select PerNo, Sum(EarlyPermFirst + EarlyPermLast + LatePermFirst + LatePermLast) As SumEarlyLatePerm ");
                sqlCommand.Append("FROM " + reportDbNamew + "..Daywork ");
                sqlCommand.Append("Where (PerNo = '" + EscapeSql(perno) + "') ");
                sqlCommand.Append("And (DDate >= '" + EscapeSql(fromDate) + "') And (DDate <= '" + EscapeSql(toDate) + "') ");
                sqlCommand.Append("And (EarlyPermFirst + EarlyPermLast + LatePermFirst + LatePermLast > 0) Group By PerNo ");

                return BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal: a'b becomes
        /// a''b. Null passes through as null, and concatenating null into the query text adds
        /// nothing, so a null perno ends up compared with ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
    }
}
