/*
 * Keeps the inputs for a per-person report and can load that person's Morkhasi amounts and work
 * rows for one month or one period. ExecuteMethod only copies its arguments into static fields and
 * runs no query. SetParams, an instance method, picks the month tables or the period tables by
 * range type. It fills the five DataTable fields through the static provider with queries prefixed
 * by _fullDbNameYear, then sets IsEmpty from whether a work row exists. The static fields must be
 * assigned before SetParams runs, because it reads the provider and prefix from them.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System.Data;

    /// <summary>
    /// Class GenatareReportFixZone32.
    /// </summary>
    internal class GenatareReportFixZone32
    {
        /// <summary>
        /// Static, so one ExecuteMethod call sets these for every instance and the next call
        /// replaces them.
        /// </summary>
        private static RepGenPersistanceProvider _iRepGenPersistanceProvider;
        private static DataTable _mainTable;
        private static string _fullDbNameYear;
        private static string _fullDbName;
        private static string _calItemDbegindate;
        private static string _calItemDBeginTime;
        private static string _currentDate;
        /// <summary>
        /// Month or period number from the last SetParams call; for rt_Interval it is stored but no
        /// query uses it.
        /// </summary>
        private int FMonthOrPeriod;
        private TRangeType FRangeType;
        /// <summary>
        /// True unless the last SetParams call found at least one work row for the person.
        /// </summary>
        private bool IsEmpty;

        /// <summary>
        /// MorkhasiCode, Amount and Days for exactly the selected month or period.
        /// </summary>
        private DataTable QMor;
        /// <summary>
        /// MorkhasiLeft and PYMorLeftUsed from the work row of the month or period before the
        /// selected one.
        /// </summary>
        private DataTable QPrevMP;
        /// <summary>
        /// Every MorLMah or MorLPrd row of the person, with no month or period filter.
        /// </summary>
        private DataTable QPrevYear;
        /// <summary>
        /// Amount and Days summed per MorkhasiCode over all months or periods up to and including
        /// the selected one.
        /// </summary>
        private DataTable QTotalMor;
        /// <summary>
        /// Work row of the person for the selected month or period; its row count decides IsEmpty.
        /// </summary>
        private DataTable QWork;

        /// <summary>
        /// Executes the method.
        /// </summary>
        /// <param name="iRepGenPersistanceProvider">The i rep gen persistance provider.</param>
        /// <param name="dataSet">The data set.</param>
        /// <param name="fullDbNameYear">The full database name year.</param>
        /// <param name="fullDbName">Full name of the database.</param>
        /// <param name="calItemDbegindate">The cal item dbegindate.</param>
        /// <param name="calItemDBeginTime">The cal item database begin time.</param>
        /// <param name="currentDate">The current date.</param>
        public static void ExecuteMethod(RepGenPersistanceProvider iRepGenPersistanceProvider, DataSet dataSet,
            string fullDbNameYear, string fullDbName,
            string calItemDbegindate, string calItemDBeginTime, string currentDate)
        {
            // Only stores the arguments; neither the table nor the database is touched here.
            _iRepGenPersistanceProvider = iRepGenPersistanceProvider;
            _mainTable = dataSet.Tables[0];
            _fullDbNameYear = fullDbNameYear;
            _fullDbName = fullDbName;
            _calItemDbegindate = calItemDbegindate;
            _calItemDBeginTime = calItemDBeginTime;
            _currentDate = currentDate;
        }

        /// <summary>
        /// Sets the parameters.
        /// </summary>
        /// <param name="ARangeType">Type of the a range.</param>
        /// <param name="AMonthOrPeriod">The a month or period.</param>
        /// <param name="Perno">The perno.</param>
        private void SetParams(TRangeType ARangeType, int AMonthOrPeriod, string Perno)
        {
            // Reset first, so an early return below leaves the object marked empty.
            IsEmpty = true;
            FRangeType = ARangeType;
            FMonthOrPeriod = AMonthOrPeriod;

            // Both branches run the same five queries against parallel tables: MahMorDt, MorLMah
            // and MahWork for months, and PrdMorDt, MorLPrd and PrdWork for periods.
            if (FRangeType == TRangeType.rt_Month)
            {
                string sqlStr;
                // Perno is concatenated without quotes, so the SQL compares it as a number and it
                // must be numeric text for the statement to parse.
                sqlStr = " Select MorkhasiCode, Amount, Days from " + _fullDbNameYear + "[MahMorDt] where (MMonth =" +
                         AMonthOrPeriod + ") and (Perno = " + Perno + ")";
                QMor = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr, string.Empty);

                string sqlStr2;
                sqlStr2 = " Select * from " + _fullDbNameYear + "[MorLMah] where (Perno = " + Perno + ")";
                QPrevYear = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr2, string.Empty);

                string sqlStr3;
                // Uses the preceding month; for AMonthOrPeriod 1 this asks for month 0.
                sqlStr3 = " Select MorkhasiLeft,PYMorLeftUsed from " + _fullDbNameYear + "[MahWork] where (Perno = " + Perno +
                          ") " +
                          " and (MMonth = " + (AMonthOrPeriod - 1) + ")";
                QPrevMP = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr3, string.Empty);

                string sqlStr4;
                // Group By collapses the rows to one per MorkhasiCode. For example, amounts 2 and
                // 3 for one code in months 1 and 2 give 5 when AMonthOrPeriod is 2.
                sqlStr4 = " Select MorkhasiCode, Sum(Amount) Amount, Sum(Days) Days from " + _fullDbNameYear +
                          "[MahMorDt] where (MMonth <=" +
                          AMonthOrPeriod + ") and (Perno = " + Perno + ") Group By MorkhasiCode ";
                QTotalMor = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr4, string.Empty);

                string sqlStr5;
                sqlStr5 = " Select * from " + _fullDbNameYear + "[MahWork] where (MMonth =" + AMonthOrPeriod + ") " +
                          "And (PerNo = " + Perno +
                          ") ";
                QWork = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr5, string.Empty);
            }
            else if (FRangeType == TRangeType.rt_Period)
            {
                string sqlStr;
                sqlStr = "Select MorkhasiCode, Amount, Days from " + _fullDbNameYear + "[PrdMorDt] where (Period =" +
                         AMonthOrPeriod + ") and (Perno = " + Perno + ")";
                QMor = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr, string.Empty);

                string sqlStr2;
                sqlStr2 = " Select * from " + _fullDbNameYear + "[MorLPrd] where (Perno = " + Perno + ")";
                QPrevYear = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr2, string.Empty);

                string sqlStr3;
                sqlStr3 = " Select MorkhasiLeft,PYMorLeftUsed from " + _fullDbNameYear + "[PrdWork] where (Perno = " + Perno +
                          ") and (Period =" +
                          (AMonthOrPeriod - 1) + ")";
                QPrevMP = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr3, string.Empty);

                string sqlStr4;
                sqlStr4 = " Select MorkhasiCode, Sum(Amount) Amount, Sum(Days) Days from " + _fullDbNameYear +
                          "[PrdMorDt] where (Period <=" +
                          AMonthOrPeriod + ") and (Perno = " + Perno + ") Group By MorkhasiCode";
                QTotalMor = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr4, string.Empty);

                string sqlStr5;
                sqlStr5 = " Select * from " + _fullDbNameYear + "[PrdWork] where (Period =" + AMonthOrPeriod + ") " +
                          "And (PerNo = " + Perno + " )";
                QWork = _iRepGenPersistanceProvider.ExecuteQuery(sqlStr5, string.Empty);
            }

            // For rt_Interval neither branch runs, so the DataTable fields keep whatever values an
            // earlier call left in them.
            if (QWork.Rows.Count <= 0) return;
            IsEmpty = false;
        }



        /// <summary>
        /// Range kinds passed to SetParams; only rt_Month and rt_Period select tables there.
        /// </summary>
        public enum TRangeType
        {
            /// <summary>
            /// The rt_ month
            /// </summary>
            rt_Month,

            /// <summary>
            /// The rt_ period
            /// </summary>
            rt_Period,

            /// <summary>
            /// The rt_ interval
            /// </summary>
            rt_Interval
        }
    }
}
