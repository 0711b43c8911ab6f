/*
 * Seeds one employee with a section, a clock and a web clock request dated 10/07 of the current
 * year. It then reads the admin in/out list for October through IOBLL and checks that the request
 * row carries the clock's name and the clock and request times. Setup runs once, in the static
 * constructor, after the portal is ready.
 */
using System.Linq;
using Briraria.WebKart.Domain;
using WebKartLib.Infrastructure.BusinessLL;
using Xunit;

namespace WinKart.Tests
{
    // The managers' in/out request list as the API's IOBLL reads it from 005. Employee 9121 asks for a punch
    // on 10/07 at clock 912.
    public class IoViewTests
    {
        /// <summary>
        /// Element 4 of TodayDate() is taken as the year; it names the yearly database and prefixes
        /// the month/day dates.
        /// </summary>
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        const string Perno = "      9121";

        static IoViewTests()
        {
            Portal.Ready();
            // Yearly tables are reached by three-part names, with the database name followed by
            // ".." for the default schema.
            string y = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
            // Rows from earlier runs for this person, section 912 and clock 912 are removed first,
            // so reruns insert no duplicates and Single() finds one row.
            foreach (string table in new[] { "Person", "webClockDmp", y + "PrjRule" })
                Db.Execute("DELETE FROM " + table + " WHERE PERNO = @p0", Perno);
            Db.Execute("DELETE FROM Section WHERE CODE = '912'");
            Db.Execute("DELETE FROM Clocks WHERE CODE = 912");
            Db.Execute("INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Sara', 'Clock')", Perno);
            Db.Execute("INSERT INTO Section (CODE, NAME) VALUES ('912', 'gatehouse')");
            Db.Execute("INSERT INTO Clocks (CODE, MACHINENO, NAME) VALUES (912, '3', 'north gate')");
            Db.Execute("INSERT INTO " + y + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p0, '01/01', '12/29', '9121', 905, '912')", Perno);
            // The request points at clock 912 through ClockCode; that clock's NAME comes back as
            // ClockName, and IO_TYPE '1' comes back as the integer 1.
            Db.Execute("INSERT INTO webClockDmp (KARTNO, CLOCKDATE, CLOCKTIME, PERNO, IO_TYPE, status, requestDate, requestTime, lastChangeDate, isTransfer, ClockCode, ComCode) " +
                "VALUES ('9121', @p1, '07:55', @p0, '1', 0, @p1, '09:00', @p1, 0, 912, 3)", Perno, Year + "/10/07");
        }

        [Fact]
        public void TheAdminsInOutListCarriesTheClockAndTheRequestTimes()
        {
            // Perno in the list may carry Persian digits and padding, so it is converted to Latin
            // digits and trimmed before it is compared.
            var row = new IOBLL().GetIoListForAdmin("brirariaWebKartAdmin", Year + "/10/01", Year + "/10/31", "1", "-1", false, false)
                .Single(r => BrirariaUtility.ConevertFarsiNumberToLatin(r.Perno ?? "").Trim() == Perno.Trim());
            Assert.Equal(new[] { Year + "/10/07", "07:55", "09:00", "north gate" }, new[] { row.ClockDate, row.ClockTime, row.RequestTime, row.ClockName });
            Assert.Equal(1, row.Io_Type);
        }
    }
}
