/*
 * Removes report rows whose calendar-item interval is largely covered by the row's IoInfo
 * interval. ExecuteMethod hands every table of the DataSet to SetAll. SetAll reads both intervals
 * from each row as month/day and hour:minute strings, turns them with ConvertToInterval into
 * minute counts from the zero TCalcDateTime, measures their overlap with OverlapsInterval and
 * deletes the row when the test fails. Subtract does the minute arithmetic on its own month-day
 * model, with DaysInMonth giving 31 days for months 1 to 6 and 30 otherwise, so no System.DateTime
 * or year is involved.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.Data;

    /// <summary>
    /// Class GenatareReportFixZone4.
    /// </summary>
    internal class GenatareReportFixZone4
    {
        /// <summary>
        /// Scratch values rewritten for each row; being static, they are shared by all calls.
        /// </summary>
        private static TTorvomexInterval CalInterval;
        private static TTorvomexInterval IOInterval;

        /// <summary>
        /// Sets all.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        private static void SetAll(DataTable dataTable)
        {
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Each table must carry these eight columns; a missing name throws
                // ArgumentException.
                IOInterval = ConvertToInterval(dataRow["IoInfobeginDate"].ToString(), dataRow["IoInfobegintime"].ToString(),
                    dataRow["IoInfoEndDate"].ToString(), dataRow["IoInfoEndtime"].ToString());
                CalInterval = ConvertToInterval(dataRow["calitemdbegindate"].ToString(), dataRow["calitemdbegintime"].ToString(),
                    dataRow["calitemdenddate"].ToString(), dataRow["calitemdendtime"].ToString());

                // Shared minutes of the two intervals; 0 when they do not meet.
                var overlapTime = OverlapsInterval(IOInterval, CalInterval);
                // Length of each interval minus the shared part. Example: IoInfo 08:00-12:00 and a
                // calendar item 10:00-16:00 on one day overlap by 120, giving 120 here and 240
                // below.
                int absStart2End = IOInterval.End.SdtRelativeTime - IOInterval.Begin.SdtRelativeTime - overlapTime;
                int calStart2End = CalInterval.End.SdtRelativeTime - CalInterval.Begin.SdtRelativeTime - overlapTime;

                // With those numbers 120 >= 120, so the row is deleted; with the item at
                // 11:00-16:00 the overlap is 60, 60 < 180, and the row stays. A calendar interval
                // no longer than the overlap is also deleted.
                if (calStart2End <= 0 || overlapTime >= absStart2End)
                {
                    dataRow.Delete();
                }
            }
            // Removes the rows marked above and commits the table.
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// Converts to interval.
        /// </summary>
        /// <param name="bd">The bd.</param>
        /// <param name="bt">The bt.</param>
        /// <param name="ed">The ed.</param>
        /// <param name="et">The et.</param>
        /// <returns>TTorvomexInterval.</returns>
        private static TTorvomexInterval ConvertToInterval(string bd, string bt, string ed, string et)
        {
            TTorvomexInterval tmpRec = new TTorvomexInterval();

            // Every value must be exactly five characters, such as MM/DD or HH:MM. Otherwise the
            // all-zero interval is returned; if that is the calendar interval, calStart2End is 0
            // and the row is deleted.
            if (bd.Length != 5 || bt.Length != 5 || ed.Length != 5 || et.Length != 5) return tmpRec;

            // Characters 0-1 and 3-4 are read and index 2 is skipped as a separator; non-digit
            // text makes Convert.ToByte throw FormatException.
            tmpRec.Begin.SdtDateTime.DtDate.Month = Convert.ToByte(bd.Substring(0, 2));
            tmpRec.Begin.SdtDateTime.DtDate.Day = Convert.ToByte(bd.Substring(3, 2));
            tmpRec.Begin.SdtDateTime.DtTime.Hour = Convert.ToByte(bt.Substring(0, 2));
            tmpRec.Begin.SdtDateTime.DtTime.Minute = Convert.ToByte(bt.Substring(3, 2));

            // Default value is month 0, day 0, 00:00. It is the common origin for both ends, so
            // only differences between relative times carry meaning.
            TCalcDateTime tmpDate = new TCalcDateTime();
            // Example: 01/01 08:00 gives 45120 and 01/01 09:30 gives 45210, which are 90 minutes
            // apart.
            tmpRec.Begin.SdtRelativeTime = Subtract(tmpDate, tmpRec.Begin.SdtDateTime);

            tmpRec.End.SdtDateTime.DtDate.Month = Convert.ToByte(ed.Substring(0, 2));
            tmpRec.End.SdtDateTime.DtDate.Day = Convert.ToByte(ed.Substring(3, 2));
            tmpRec.End.SdtDateTime.DtTime.Hour = Convert.ToByte(et.Substring(0, 2));
            tmpRec.End.SdtDateTime.DtTime.Minute = Convert.ToByte(et.Substring(3, 2));

            tmpRec.End.SdtRelativeTime = Subtract(tmpDate, tmpRec.End.SdtDateTime);
            return tmpRec;
        }

        /// <summary>
        /// Overlapses the interval.
        /// </summary>
        /// <param name="interval1">The interval1.</param>
        /// <param name="interval2">The interval2.</param>
        /// <returns>System.Int32.</returns>
        private static int OverlapsInterval(TTorvomexInterval interval1, TTorvomexInterval interval2)
        {
            int result = 0;
            int interval1Start = interval1.Begin.SdtRelativeTime;
            int interval1End = interval1.End.SdtRelativeTime;

            var interval2Start = interval2.Begin.SdtRelativeTime;
            int interval2End = interval2.End.SdtRelativeTime;

            // Orders the pair so interval1 starts first; the struct parameters are copies, so the
            // caller's values are unchanged.
            if (interval2Start < interval1Start)
            {
                interval1Start = interval2.Begin.SdtRelativeTime;
                interval1End = interval2.End.SdtRelativeTime;
                interval2Start = interval1.Begin.SdtRelativeTime;
                interval2End = interval1.End.SdtRelativeTime;
            }

            // Intervals that only touch give 0. Example: 100-200 and 150-300 give 200 - 150 = 50,
            // and 100-400 containing 150-200 gives 200 - 150 = 50.
            if (interval2Start <= interval1End)
            {
                result = Math.Min(interval1End, interval2End) - Math.Max(interval1Start, interval2Start);
            }
            return result;
        }

        /// <summary>
        /// Days the in month.
        /// </summary>
        /// <param name="aMonth">The a month.</param>
        /// <returns>System.Byte.</returns>
        private static byte DaysInMonth(int aMonth)
        {
            // Months 1 to 6 have 31 days; any other value, including 0 and 12, gives 30.
            byte result = 30;
            if (aMonth >= 1 && aMonth <= 6)
                result = 31;
            return result;
        }

        /// <summary>
        /// Dates the time string.
        /// </summary>
        /// <param name="month">The month.</param>
        /// <param name="day">The day.</param>
        /// <param name="hour">The hour.</param>
        /// <param name="minute">The minute.</param>
        /// <returns>System.String.</returns>
        private static string DateTimeStr(byte month, byte day, byte hour, byte minute)
        {
            // Fixed-width "MM/DDHH:MM" text with no separator between day and hour; zero padding
            // makes string order follow time order.
            return month.ToString().Trim().PadLeft(2, '0') + "/" + day.ToString().Trim().PadLeft(2, '0') +
                   hour.ToString().Trim().PadLeft(2, '0') + ":" + minute.ToString().Trim().PadLeft(2, '0');
        }

        /// <summary>
        /// Subtracts the specified dt1.
        /// </summary>
        /// <param name="dt1">The dt1.</param>
        /// <param name="dt2">The dt2.</param>
        /// <returns>System.Int32.</returns>
        private static int Subtract(TCalcDateTime dt1, TCalcDateTime dt2)
        {
            bool isNeg = false;

            // If dt1 is later, the two are swapped and the result is negated, so the counting
            // below always runs forward.
            if (string.Compare(DateTimeStr(dt1.DtDate.Month, dt1.DtDate.Day, dt1.DtTime.Hour, dt1.DtTime.Minute),
                DateTimeStr(dt2.DtDate.Month, dt2.DtDate.Day, dt2.DtTime.Hour, dt2.DtTime.Minute)) > 0)
            {
                {
                    isNeg = true;
                    TCalcDateTime tmpDt = dt1;
                    dt1 = dt2;
                    dt2 = tmpDt;
                }
            }

            int result = 0;

            // Adds whole months strictly between the two months.
            for (int i = dt1.DtDate.Month + 1; i <= dt2.DtDate.Month - 1; i++)
            {
                result = result + DaysInMonth(i) * 24 * 60;
            }

            if (dt1.DtDate.Month != dt2.DtDate.Month)
            {
                // Rest of dt1's month after its day plus dt2's days before its day; hours for the
                // two boundary days are added below.
                result = result + (DaysInMonth(dt1.DtDate.Month) - dt1.DtDate.Day) * 24 * 60 + (dt2.DtDate.Day - 1) * 24 * 60;
            }
            else
            {
                // Same month: adds whole days strictly between the two days.
                for (int i = dt1.DtDate.Day + 1; i <= dt2.DtDate.Day - 1; i++)
                {
                    result = result + 1440;
                }
            }

            if ((dt1.DtDate.Month != dt2.DtDate.Month) || (dt1.DtDate.Day != dt2.DtDate.Day))
            {
                // Hours after dt1's hour up to midnight plus dt2's hours since midnight; dt1's own
                // hour is covered by the minute step below.
                result = result + (24 - dt1.DtTime.Hour - 1) * 60 + dt2.DtTime.Hour * 60;
            }
            else
            {
                // Same day: adds whole hours strictly between.
                for (int i = dt1.DtTime.Hour + 1; i <= dt2.DtTime.Hour - 1; i++)
                {
                    result = result + 60;
                }
            }

            if ((dt1.DtDate.Month != dt2.DtDate.Month) || (dt1.DtDate.Day != dt2.DtDate.Day) ||
                (dt1.DtTime.Hour != dt2.DtTime.Hour))
            {
                // Minutes left in dt1's hour plus dt2's minutes. Example: 06/31 23:00 to 07/01
                // 01:00 totals 120.
                result = result + (60 - dt1.DtTime.Minute) + dt2.DtTime.Minute;
            }
            else
            {
                // Same hour: adds dt2.Minute - dt1.Minute, or 0 when they are equal.
                for (int i = dt1.DtTime.Minute; i <= dt2.DtTime.Minute - 1; i++)
                {
                    result += 1;
                }
            }

            if (isNeg) result = -result;

            return result;
        }

        /// <summary>
        /// Executes the method.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        public static void ExecuteMethod(DataSet dataSet)
        {
            // Each table is filtered on its own, and every table of the set must have the interval
            // columns.
            foreach (DataTable dataTable in dataSet.Tables)
            {
                SetAll(dataTable);
            }
        }

        /// <summary>
        /// Structure TTorvomexDateTime
        /// </summary>
        public struct TTorvomexDateTime
        {
            /// <summary>
            /// The s DT date time
            /// </summary>
            public TCalcDateTime SdtDateTime;

            /// <summary>
            /// The s DT relative time
            /// </summary>
            public int SdtRelativeTime;
        }

        /// <summary>
        /// Structure TTorvomexInterval
        /// </summary>
        public struct TTorvomexInterval
        {
            /// <summary>
            /// The begin
            /// </summary>
            public TTorvomexDateTime Begin;

            /// <summary>
            /// The end
            /// </summary>
            public TTorvomexDateTime End;
        }

        /// <summary>
        /// Structure TDate
        /// </summary>
        public struct TDate
        {
            /// <summary>
            /// The month
            /// </summary>
            public byte Month;
            /// <summary>
            /// The day
            /// </summary>
            public byte Day;
        }

        /// <summary>
        /// Structure TTime
        /// </summary>
        public struct TTime
        {
            /// <summary>
            /// The hour
            /// </summary>
            public byte Hour;
            /// <summary>
            /// The minute
            /// </summary>
            public byte Minute;
        }

        /// <summary>
        /// Structure TCalcDateTime
        /// </summary>
        public struct TCalcDateTime
        {
            /// <summary>
            /// The dt date
            /// </summary>
            public TDate DtDate;
            /// <summary>
            /// The dt time
            /// </summary>
            public TTime DtTime;
        }
    }
}
