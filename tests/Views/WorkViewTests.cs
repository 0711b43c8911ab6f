/*
 * Seeds one employee's day, month and period work rows, leave adjustments and a calendar in the
 * current year's database. It then calls the DayWork, MonthWork and PeriodWork domain methods and
 * checks how they turn stored minutes into hour strings, Persian digits and leave balances. The
 * static constructor deletes earlier rows first, so each view finds exactly one row for this
 * person.
 */
using System.Data;
using System.Linq;
using Briraria.WebKart.Domain;
using Xunit;

namespace WinKart.Tests
{
    // The own-work views behind the licence (brirariaDayWork, brirariaMonthWork, brirariaPeriodWork and their
    // Detail pages) at the domain calls they make. Employee 9120 has day 10/05, month 10 and period 10 worked.
    public class WorkViewTests
    {
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        const string Perno = "      9120";

        static WorkViewTests()
        {
            Portal.Ready();
            // Yearly tables are addressed as database name plus ".." for the default schema.
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
            foreach (string table in new[] { "DayWork", "MahWork", "PrdWork", "MorLMah", "MorLPrd" })
                Db.Execute("DELETE FROM " + y + table + " WHERE PERNO = @p0", Perno);
            Db.Execute("DELETE FROM Calendar WHERE CODE = 912");
            Db.Execute("INSERT INTO Calendar (CODE, NAME) VALUES (912, 'day shift')");
            // Times are stored in minutes, so WORKTOTAL 480, LEAVEOFABSPAY 60, NONWORKTOTAL 15 and
            // EXTRAWORKTOTAL 90 are read back as 08:00, 01:00, 00:15 and 01:30.
            Db.Execute("INSERT INTO " + y + "DayWork (PERNO, DDATE, DAILYABSENCE, HOLIDAY, EXTRAWORKTOTAL, MISSION, LEAVEOFABSNOPAY, LEAVEOFABSPAY, WORKTOTAL, WWORK, NONWORKTOTAL, " +
                "NW_ABSENT, NW_EARLY_FIRST, NW_EARLY_LAST, NW_LATE_FIRST, NW_LATE_LAST, NW_LEAVENOTPERM, CalCode) VALUES (@p0, '10/05', 0, 0, 90, 0, 0, 60, 480, 420, 15, 0, 0, 0, 15, 0, 0, 912)", Perno);
            Db.Execute("INSERT INTO " + y + "MahWork (PERNO, MMONTH, DAYSWORKED, WORKTOTAL, EW_NORMPERM, EW_HOLIPERM, MORKHASILEFT) VALUES (@p0, 10, 20, 9600, 60, 30, 600)", Perno);
            // The month leave left is expected as MORKHASILEFT 600 plus this -120, giving 480.
            Db.Execute("INSERT INTO " + y + "MorLMah (PERNO, AMOUNT) VALUES (@p0, -120)", Perno);
            Db.Execute("INSERT INTO " + y + "PrdWork (PERNO, PERIOD, DAYSWORKED, WORKTOTAL, EW_NORMPERM, EW_SPECIAL, MORKHASILEFT) VALUES (@p0, 10, 22, 10560, 45, 15, 300)", Perno);
            // The period leave left is expected as MORKHASILEFT 300 plus this 60, giving 360.
            Db.Execute("INSERT INTO " + y + "MorLPrd (PERNO, AMOUNT) VALUES (@p0, 60)", Perno);
        }

        /// <summary>
        /// The day views return dates and times in Persian digits, so expected values are converted
        /// the same way before comparing.
        /// </summary>
        static string Farsi(string text)
        {
            return BrirariaUtility.ConevertLatinNumberToFarsi(text);
        }

        [Fact]
        public void DayWorkListsTheDayWithTotalsAndItsDetail()
        {
            var row = DayWork.PersonDayWorks(Perno, Year + "/10/01", Year + "/10/31").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { Farsi(Year + "/10/05"), Farsi("08:00"), Farsi("01:00"), Farsi("00:15") },
                new[] { row["DDATE"], row["WORKTOTAL"], row["Morakhasi"], row["totalKasrKar"] }.Select(v => v.ToString()));
            Assert.Equal(Farsi("01:30"), DayWork.TotalPersonDayWorks(Perno, Year + "/10/01", Year + "/10/31")[0]);

            var detail = DayWork.PersonDayWorkDetail(Perno, Year + "/10/05").Tables[0].Rows[0];
            // calName comes from the calendar row joined through CalCode 912, while WWORK comes
            // back as raw minutes.
            Assert.Equal(new[] { "day shift", "420" }, new[] { detail["calName"].ToString(), detail["WWORK"].ToString() });
        }

        [Fact]
        public void MonthWorkShowsTheMonthAndTheLeaveLeft()
        {
            Assert.Contains("10", MonthWork.BrirariaMonth(Year).Tables[0].Rows.Cast<DataRow>().Select(r => r["MMONTH"].ToString()));
            var row = MonthWork.PersonMonthWork(Perno, "10", Year).Tables[0].Rows[0];
            // Extra work is the sum 60 + 30 + EW_SPECIAL, which is not seeded, so the expected 90
            // needs it to read 0. WORKTOTAL 9600 minutes is 160:00.
            Assert.Equal(new[] { "20", "160:00", "90" }, new[] { row["DAYSWORKED"].ToString(), BrirariaUtility.ConvertMinuteToHour(row["WORKTOTAL"].ToString()),
                (int.Parse(row["EW_NORMPERM"].ToString()) + int.Parse(row["EW_HOLIPERM"].ToString()) + int.Parse(row["EW_SPECIAL"].ToString())).ToString() });
            Assert.Equal(480, MonthWork.MandeMorakhasiTaknon(Perno, "10", Year));
        }

        [Fact]
        public void PeriodWorkShowsThePeriodAndTheLeaveLeft()
        {
            Assert.Contains("10", PeriodWork.BrirariaPeriod(Year).Tables[0].Rows.Cast<DataRow>().Select(r => r["PERIOD"].ToString()));
            var row = PeriodWork.PersonPeriodWork(Perno, "10", Year).Tables[0].Rows[0];
            // Period extra work is 45 + 15 + the unseeded EW_NormInMission, which is expected to
            // read 0 to reach 60. WORKTOTAL 10560 minutes is 176:00.
            Assert.Equal(new[] { "22", "176:00", "60" }, new[] { row["DAYSWORKED"].ToString(), BrirariaUtility.ConvertMinuteToHour(row["WORKTOTAL"].ToString()),
                (int.Parse(row["EW_NORMPERM"].ToString()) + int.Parse(row["EW_SPECIAL"].ToString()) + int.Parse(row["EW_NormInMission"].ToString())).ToString() });
            Assert.Equal(360, PeriodWork.MandeMorakhasiTaknon(Perno, "10", Year));
        }
    }
}
