/*
 * Drives the portal's pages as a signed-in user through Portal.Page, then checks the rendered HTML
 * and the rows left in the database. The static constructor seeds the shared people, section, year
 * rules and page access once. Each test then adds its own rows with Db.Execute, most of them
 * deleting first so a rerun starts from the same state. A postback passes the HTML of a first
 * request back to Portal.Page with extra field=value pairs. A grid row click also rewrites the
 * hidden __EVENTTARGET and __EVENTARGUMENT inputs. Where a page renders Persian digits, the
 * expected text is converted before comparing.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Briraria.WebKart.AddOnsProvider;
using Briraria.WebKart.Domain;
using Microsoft.CSharp;
using Xunit;

namespace WinKart.Tests
{
    // The portal's request, inbox and view pages through their own handlers, as a signed-in person opens them behind the
    // licence door. Employee 9141 works in section 914; 9140 manages it with the rights to its overtime inbox (position 11),
    // its merged in/out (53) and his staff's overtime (58), and approves their overtime finally; 9141 may ask for clock
    // corrections (his right 3).
    public class PortalPageTests
    {
        /// <summary>
        /// The current year, taken from index 4 of the date helper's array. Full dates on the pages
        /// are built as Year + "/MM/DD", while the year's own tables store only "MM/DD".
        /// </summary>
        static readonly string Year = BrirariaUtility.TodayDate()[4].ToString();
        /// <summary>
        /// The current year's database name plus "..", so YearDb + "PrjRule" reads as a three-part
        /// name with the default schema. Tables written without this prefix go to the connection's
        /// own database.
        /// </summary>
        static readonly string YearDb = BrirariaDbConnection.CreatedWinkartDbYearName(Year) + "..";
        /// <summary>
        /// Personnel numbers as PERNO stores them, right-aligned to ten characters with leading
        /// spaces. Forms take them unpadded, as in txtPerno=9141, and PrjRule's KARTNO holds the
        /// bare digits.
        /// </summary>
        const string Manager = "      9140", Employee = "      9141";

        /// <summary>
        /// Runs once, before the first test of the class, so every test sees the same two people,
        /// section 914 and page access. Tests that need other people seed them under their own
        /// numbers.
        /// </summary>
        static PortalPageTests()
        {
            // Readies the portal before any seeding statement touches its tables.
            Portal.Ready();
            // Each insert follows a delete of the same keys, so a database left by an earlier run
            // collects no duplicates. The manager's permission string has 100 characters, with '1'
            // only at the 1-based positions 11, 53 and 58. The detail row finds the new webSection
            // row through its perno, because that row's id is generated. The employee's
            // corrections and overtime requests are cleared only here, not in the tests that add
            // them.
            Db.Execute("DELETE FROM Person WHERE PERNO IN (@p0, @p1); INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Reza', 'Boss'); " +
                "INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, userPermission) VALUES (@p1, 'Leila', 'Worker', '0001'); DELETE FROM Section WHERE CODE = '914'; " +
                "INSERT INTO Section (CODE, NAME) VALUES ('914', 'Packing'); DELETE FROM " + YearDb + "PrjRule WHERE PERNO IN (@p0, @p1); " +
                "INSERT INTO " + YearDb + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p0, '01/01', '12/30', '9140', 1, '914'); " +
                "INSERT INTO " + YearDb + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p1, '01/01', '12/30', '9141', 1, '914'); " +
                "DELETE FROM webClockDmp WHERE PERNO = @p1; DELETE FROM " + YearDb + "webExtraWorkRequest WHERE PERNO = @p1; DELETE FROM webSection WHERE perno = @p0; " +
                "INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('914', @p0, @p2); " +
                "INSERT INTO webSectionDetail (webSectionID, pageKind, Code, statusCode) SELECT id, 4, -1, 10 FROM webSection WHERE perno = @p0",
                Manager, Employee, string.Concat(Enumerable.Range(1, 100).Select(i => i == 11 || i == 53 || i == 58 ? '1' : '0')));
            // The pages' access as Config's page list sets it.
            foreach (string page in new[] { "iolist.aspx", "extraworkrequest.aspx", "viewpersonextrawork.aspx", "mergeioindate.aspx", "mergeio.aspx", "brirariaioinfocurrent.aspx", "personelmergeio.aspx", "personelioinfo.aspx", "brirariachangethem.aspx", "patternpermission.aspx", "admininfo.aspx", "addonviewerpage.aspx", "addonviewerpageblank.aspx", "addespecificextrawork.aspx", "addextraworkgrouprequest.aspx", "changepass.aspx", "addpersontosection.aspx" })
                Db.Execute("DELETE FROM pageAccess WHERE Url = @p0; INSERT INTO pageAccess (Url, Title, AdminAllowAccess, ManagerAllowAccess, EmployeeAllowAccess) VALUES (@p0, 'p', 1, 1, 1)", page);
        }

        /// <summary>
        /// Adds one overtime request of the employee, 16:00 to 18:00 on day (MM/DD of the current
        /// year), with the given status. Status 0 rows are those the inbox test counts as waiting,
        /// and its approval turns one into 10.
        /// </summary>
        static void Overtime(string day, int status)
        {
            // No delete precedes the insert, so rows from earlier tests in this class stay. The
            // inbox test therefore reads only days before 04/01, which leaves out the overtime
            // view test's 04/02 row.
            Db.Execute("INSERT INTO " + YearDb + "webExtraWorkRequest (PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, REQUESTDATE, STATUS) " +
                "VALUES (@p0, @p1, '16:00', @p1, '18:00', @p2, @p3)", Employee, day, Year + "/01/20", status);
        }

        [Fact]
        public void AnEmployeesOwnCorrectionListShowsHisRequest()
        {
            // One pending correction (status 0) for 07:40 on 02/03 of the current year. The clock,
            // request and change dates share one parameter.
            Db.Execute("INSERT INTO webClockDmp (KARTNO, CLOCKDATE, CLOCKTIME, PERNO, IO_TYPE, status, requestDate, requestTime, lastChangeDate, isTransfer, ClockCode, ComCode) " +
                "VALUES ('9141', @p1, '07:40', @p0, '1', 0, @p1, '09:00', @p1, 0, 0, 1)", Employee, Year + "/02/03");
            // First request: the employee's own list, which renders the date and the time in
            // adjacent cells.
            string list = Portal.Page("talriVan/ioList.aspx", Employee);
            // Matching date and time as neighbouring cells ties the check to this row rather than
            // to any 07:40 elsewhere on the page.
            Assert.Contains(Year + "/02/03</td><td>07:40", list);
            // A click on the row opens its detail, where the pending request may be edited.
            Assert.Contains("btnEdit", Portal.Page("talriVan/ioList.aspx", Employee, list.Replace("id=\"__EVENTTARGET\" value=\"\"", "id=\"__EVENTTARGET\" value=\"ctl00$ContentPlaceHolder1$grdIOrequest\"")
                .Replace("id=\"__EVENTARGUMENT\" value=\"\"", "id=\"__EVENTARGUMENT\" value=\"" + Regex.Match(list, "RowClick\\$\\d+").Value + "\"")));
        }

        [Fact]
        public void TheManagersOvertimeInboxListsTwoPendingRequestsAndApprovesOne()
        {
            // Two waiting requests on consecutive days for the inbox to list.
            Overtime("03/10", 0);
            Overtime("03/11", 0);
            // The manager's inbox on first load; its HTML is reused below as the form to post
            // back.
            string inbox = Portal.Page("talriVan/extraWorkRequest.aspx", Manager);
            // Each listed request prints the employee's name once, so the count of 2 also fails
            // when another of his requests shows as waiting.
            Assert.Equal(2, Regex.Matches(inbox, "Leila Worker").Count);

            // The first row (the latest day) ticked, then "approve the ticked ones".
            Portal.Page("talriVan/extraWorkRequest.aspx", Manager, inbox, "CheckBox1=on", "btnApproveAll=x");
            // The ticked row was 03/11, which alone moves to status 10 while 03/10 stays 0.
            // BEGINDATE compares as text, which works because days are zero-padded MM/DD, so <
            // '04/01' keeps the 04/02 row of another test out.
            Assert.Equal(new[] { "03/10 0", "03/11 10" }, Db.Query("SELECT BEGINDATE + ' ' + CAST(STATUS AS varchar) FROM " + YearDb + "webExtraWorkRequest WHERE PERNO = @p0 AND BEGINDATE < '04/01' ORDER BY BEGINDATE", Employee)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        // The manager's special-overtime page (his right 64): manager 9160 of section 916 sees employee 9161 with nothing allotted, allots
        // him 10 hours of period 1 as the page's save does, and then sees him with them.
        [Fact]
        public void SpecialOvertimePageListsAPersonOfTheSectionWithHisAllotment()
        {
            // A separate manager, person and section 916, seeded here so this test changes nothing
            // the class seed set up.
            const string manager = "      9160", person = "      9161";
            // Clean-up runs child first. The detail rows are found through webSection, so they
            // must go before the webSection row itself.
            Db.Execute("DELETE FROM Person WHERE PERNO IN (@p0, @p1); DELETE FROM " + YearDb + "PrjRule WHERE PERNO = @p1; DELETE FROM " + YearDb + "WebSpecificExtraWork WHERE PERNO = @p1; " +
                "DELETE FROM webSectionDetail WHERE webSectionID IN (SELECT id FROM webSection WHERE perno = @p0); DELETE FROM webSection WHERE perno = @p0; DELETE FROM Section WHERE CODE = '916'", manager, person);
            // The permission string is 63 zeros and a '1', so only position 64 is set.
            // SCOPE_IDENTITY gives the id of the webSection row inserted just before in the same
            // batch, which links the detail row to it.
            Db.Execute("INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Mina', 'Boss'), (@p1, 'Reza', 'Worker'); INSERT INTO Section (CODE, NAME) VALUES ('916', 'workshop'); " +
                "INSERT INTO " + YearDb + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p1, '01/01', '12/29', '9161', 916, '916'); " +
                "INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('916', @p0, REPLICATE('0', 63) + '1'); " +
                "INSERT INTO webSectionDetail (webSectionID, pageKind, Code, statusCode) VALUES (SCOPE_IDENTITY(), 5, -1, 1);", manager, person);
            // Before any allotment the person's amount shows as 000:00, with hours padded to three
            // digits.
            Assert.Contains("value=\"000:00\"", Portal.Page("talriVan/AddEspecificExtraWork.aspx", manager));

            // Begin and end of period 1, passed on as the last two arguments below.
            var period = BrirariaDbConnection.GetBeginAndEndOfPeriod("1");
            // Amount is in minutes: 600 shows as 010:00 on the page below, that is 10 hours.
            // InsertUpdate answers "1" for the saved row.
            Assert.Equal("1", EspecificExtraWork.InsertUpdate(new EspecificExtraWork { Perno = "9161", Period = "1", ApprovedBy = manager, Amount = 600 },
                "916", Year, "916", period[0], period[1]));

            string page = Portal.Page("talriVan/AddEspecificExtraWork.aspx", manager);
            // Name and section name sit in adjacent cells of the person's row.
            Assert.Contains("<td>Reza Worker</td><td>workshop</td>", page);
            Assert.Contains("value=\"010:00\"", page);
        }

        [Fact]
        public void AManagerWithTheOvertimeViewRightSeesHisStaffsOvertime()
        {
            // An approved request (status 10) on 04/02, the state the inbox's approval gives.
            Overtime("04/02", 10);
            string page = Portal.Page("talriVan/viewPersonExtraWork.aspx", Manager);
            Assert.Contains("Leila Worker", page);
            // Posts a search for the employee by his unpadded number with search kind 6, reusing
            // the first page's form.
            page = Portal.Page("talriVan/viewPersonExtraWork.aspx", Manager, page, "txtPerno=9141", "ddlSerachKind=6", "btnSearchRequest=x");
            // The page renders dates with Persian digits, so the expected Year/04/02 is converted
            // first.
            Assert.Contains(BrirariaUtility.ConevertLatinNumberToFarsi(Year + "/04/02"), page);
        }

        [Fact]
        public void TheMergedInOutOfADayShowsAProcessedPair()
        {
            // One merged in/out pair for the employee on 05/06, 08:00 to 16:30, replacing any
            // earlier one.
            Db.Execute("DELETE FROM " + YearDb + "IOInfo WHERE PERNO = @p0; INSERT INTO " + YearDb + "IOInfo (PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME) VALUES (@p0, '05/06', '08:00', '05/06', '16:30')", Employee);
            string page = Portal.Page("talriVan/mergeIOInDate.aspx", Manager);
            // Posts the day as a full date together with section 914.
            page = Portal.Page("talriVan/mergeIOInDate.aspx", Manager, page, "txtbeginDate=" + Year + "/05/06", "ddlSections=914", "btnSubmit=x");
            // The pair renders as two rows: the entry row carries name, section and begin time,
            // and the exit row carries the end time. Each row is compared after its digits are
            // converted, section number included.
            foreach (string row in new[] { "Leila Worker</td><td>914</td><td>08:00</td><td>ورود", "16:30</td><td>خروج" })
                Assert.Contains(BrirariaUtility.ConevertLatinNumberToFarsi(row), page);
        }

        // 9144 may see his in/out and his merged in/out of a month (his rights 21 and 23); the pages list his punches, also
        // when their address names 9140.
        [Fact]
        public void TheInOutPagesOfTheMonthShowTheOwnPunches()
        {
            const string person = "      9144";
            // Rights 21 and 23 set in a 23-character string. Punches on today's date (index 3 of
            // the date helper) are 07:44 for him and 07:40 for the manager.
            Db.Execute("DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, userPermission) VALUES (@p0, 'Nima', 'Own', @p1); " +
                "DELETE FROM ClockDmp WHERE PERNO IN (@p0, @p2); INSERT INTO ClockDmp (KARTNO, CLOCKDATE, CLOCKTIME, PERNO, REC, IO_TYPE) VALUES ('9144', @p3, '07:44', @p0, 1, '1'), ('9140', @p3, '07:40', @p2, 1, '1')",
                person, string.Concat(Enumerable.Range(1, 23).Select(i => i == 21 || i == 23 ? '1' : '0')), Manager, BrirariaUtility.TodayDate()[3].ToString());
            foreach (string address in new[] { "talriVan/mergeIO.aspx", "talriVan/brirariaIOInfoCurrent.aspx" })
            {
                // The address's PID holds the manager's number through EncodeContent, escaped for
                // the query string.
                string page = address + "?PID=" + Uri.EscapeDataString(BrirariaUtility.EncodeContent(Manager));
                // A first load gives the form; a postback then picks the current month and
                // submits. The month is index 7 of the date helper, the value the month list
                // selects by itself.
                page = Portal.Page(page, person, Portal.Page(page, person), "ddlPeriod=" + BrirariaUtility.TodayDate()[7], "btnSubmit=x");
                Assert.Contains(BrirariaUtility.ConevertLatinNumberToFarsi("07:44"), page);
                // The manager's 07:40 punch of the same day must not show, so the page lists the
                // signed-in person and not the number in PID.
                Assert.DoesNotContain(BrirariaUtility.ConevertLatinNumberToFarsi("07:40"), page);
            }
        }

        // 9145 sees his in/out by month (his rights 21 and 23): both pages open on the current month.
        [Fact]
        public void TheInOutPagesOfTheMonthOpenOnTheCurrentMonth()
        {
            const string person = "      9145";
            // Rights 21 and 23 set, with no punches, because only the opening state is checked.
            Db.Execute("DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, userPermission) VALUES (@p0, 'Sina', 'Month', @p1)",
                person, string.Concat(Enumerable.Range(1, 23).Select(i => i == 21 || i == 23 ? '1' : '0')));
            // On first load each page's month list must have the current month selected, its value
            // being index 7 of the date helper.
            foreach (string page in new[] { "talriVan/mergeIO.aspx", "talriVan/brirariaIOInfoCurrent.aspx" })
                Assert.Contains("<option selected=\"selected\" value=\"" + BrirariaUtility.TodayDate()[7] + "\">", Portal.Page(page, person));
        }

        // 9146 manages section 914 with the rights to its in/out (17) and merged in/out (54); 9147 has no rule in it, so typing
        // his number on those pages is refused without his name.
        [Fact]
        public void APersonOutsideTheManagersListIsRefusedWithoutHisName()
        {
            const string boss = "      9146";
            // The boss holds only rights 17 and 54 in section 914. 9147 gets a Person row but no
            // PrjRule row, so he belongs to no section the boss manages.
            Db.Execute("DELETE FROM Person WHERE PERNO IN (@p0, @p1); INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Hadi', 'Boss'), (@p1, 'Dara', 'Far'); " +
                "DELETE FROM webSection WHERE perno = @p0; INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('914', @p0, @p2)",
                boss, "      9147", string.Concat(Enumerable.Range(1, 100).Select(i => i == 17 || i == 54 ? '1' : '0')));
            // Today's date, used as both ends of the range.
            string today = BrirariaUtility.TodayDate()[3].ToString();
            foreach (string page in new[] { "talriVan/PersonelMergeIO.aspx", "talriVan/personelIoInfo.aspx" })
            {
                // A first load, then a postback asking for 9147 over today.
                string result = Portal.Page(page, boss, Portal.Page(page, boss), "txtPerno=9147", "txtbeginDate=" + today, "txtEndDate=" + today, "btnSubmit=x");
                Assert.Contains("شما به این موجودی دسترسی ندارید", result);
                // His name must be absent as well, so the refusal page carries none of his
                // details.
                Assert.DoesNotContain("Dara Far", result);
            }
        }

        [Fact]
        public void APatternsApprovalLevelsSavedOnItsPageReadBackInAdminInfo()
        {
            // A new pattern, and 9142, a manager of section 914.
            const string Boss = "      9142";
            // The pattern and the manager both start with empty permission strings.
            Db.Execute("DELETE FROM Pattern WHERE PatternName = 'Night shift'; INSERT INTO Pattern (PatternName, PatternPermission) VALUES ('Night shift', ''); " +
                "DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Omid', 'Night'); " +
                "DELETE FROM webSection WHERE perno = @p0; INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('914', @p0, '')", Boss);
            // PatternId is generated, so it is read back by name.
            string id = Db.Query("SELECT PatternId FROM Pattern WHERE PatternName = 'Night shift'").Rows[0][0].ToString();

            // As the administrator: the pattern's page from AddPatern, the overtime inbox right (10) ticked and overtime (the
            // second row) at the second level.
            string page = "talriVan/PatternPermission.aspx?pid=" + Uri.EscapeDataString(BrirariaUtility.EncodeContent(id));
            // The pattern page as the administrator account, addressed by its encoded id.
            string form = Portal.Page(page, "brirariaWebKartAdmin");
            Assert.Contains("Night shift", form);
            // The regex finds the checkbox whose value is 10 and turns its text into a form pair;
            // for example, chkPermission$4" value="10 becomes chkPermission$4=10.
            // ctl02$ddlDegree=9 sets the level of the second row.
            Portal.Page(page, "brirariaWebKartAdmin", form, Regex.Match(form, "chkPermission\\$\\d+\" value=\"10").Value.Replace("\" value=\"", "="), "ctl02$ddlDegree=9", "btnSetpermission=x");

            // addPersonToSection gives the manager the pattern; his AdminInfo shows the level.
            Pattern.DedicatePattern(id, Db.Query("SELECT id FROM webSection WHERE perno = @p0", Boss).Rows[0][0].ToString());
            Assert.Contains("<td>تایید درجه دو</td>", Portal.Page("talriVan/AdminInfo.aspx", Boss));
        }

        // 9181 manages section 918. The administrator clicks his row on the managers' page, then changes it: a person not
        // found gets the page's error mark, a change of section the done message.
        [Fact]
        public void AManagersSectionChangeShowsItsErrorOrDoneMessage()
        {
            const string manager = "      9181", page = "talriVan/addPersonToSection.aspx";
            // Sections 918 and 919 both exist, so the change to 919 has a target. 9181 manages 918
            // and has a year rule in it.
            Db.Execute("DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Aras', 'Head'); " +
                "DELETE FROM Section WHERE CODE IN ('918', '919'); INSERT INTO Section (CODE, NAME) VALUES ('918', 'Dyeing'), ('919', 'Weaving'); " +
                "DELETE FROM " + YearDb + "PrjRule WHERE PERNO = @p0; INSERT INTO " + YearDb + "PrjRule (PERNO, BEGINDATE, ENDDATE, KARTNO, WORKGROUP, SECTION) VALUES (@p0, '01/01', '12/29', '9181', 1, '918'); " +
                "DELETE FROM webSection WHERE perno = @p0; INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('918', @p0, '')", manager);
            string list = Portal.Page(page, "brirariaWebKartAdmin");
            // The lookahead picks the RowClick argument of the row whose cell holds the padded
            // manager number, so other managers in the grid don't matter.
            string row = Regex.Match(list, "RowClick\\$\\d+(?=[^<]*>\\s*<td>" + manager + "<)").Value;
            // Posts back as a click on that grid row, which opens the row's detail form.
            string detail = Portal.Page(page, "brirariaWebKartAdmin", list.Replace("id=\"__EVENTTARGET\" value=\"\"", "id=\"__EVENTTARGET\" value=\"ctl00$ContentPlaceHolder1$grdSectionsAdmins\"")
                .Replace("id=\"__EVENTARGUMENT\" value=\"\"", "id=\"__EVENTARGUMENT\" value=\"" + row + "\""));
            // 9189 is seeded nowhere in these tests, so the lookup fails and the error label holds
            // "@".
            Assert.Contains("lblError\" style=\"color:Red;\">@<", Portal.Page(page, "brirariaWebKartAdmin", detail, "txtPerName2=9189", "btnChangeSection=x"));
            // Posts from the same detail page as before, so this change does not depend on the
            // failed one.
            Assert.Contains("lblError\" style=\"color:Red;\">تغییرات شما اعمال گردید<", Portal.Page(page, "brirariaWebKartAdmin", detail, "ddlSection2=919", "btnChangeSection=x"));
            // Trim drops any padding the column returns.
            Assert.Equal("919", Db.Query("SELECT sectionCode FROM webSection WHERE perno = @p0", manager).Rows[0][0].ToString().Trim());
        }

        // 9143 manages section 914 with the group overtime right (52) and opens his group request of 03/10 to 03/12 to edit it.
        [Fact]
        public void AGroupOvertimeRequestOpenedForEditShowsItsEndDate()
        {
            const string groupManager = "      9143";
            // The request covers 03/10 to 03/12. PersonelsPerno lists its people as padded
            // numbers, each ended by ';'. The group right is position 52 of 100.
            Db.Execute("DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME) VALUES (@p0, 'Sara', 'Group'); " +
                "DELETE FROM webSection WHERE perno = @p0; INSERT INTO webSection (sectionCode, perno, adminPermission) VALUES ('914', @p0, @p1); " +
                "DELETE FROM " + YearDb + "webExtraWorkRequest WHERE PERNO = @p0; INSERT INTO " + YearDb + "webExtraWorkRequest (PERNO, BEGINDATE, BEGINTIME, ENDDATE, ENDTIME, REQUESTDATE, STATUS, PersonelsPerno) " +
                "VALUES (@p0, '03/10', '16:00', '03/12', '18:00', @p2, 0, @p3)", groupManager, string.Concat(Enumerable.Range(1, 100).Select(i => i == 52 ? '1' : '0')), Year + "/03/01", Employee + ";");
            // The database sets PAGENO on insert, so it is read back to address the request.
            string pageNo = Db.Query("SELECT PAGENO FROM " + YearDb + "webExtraWorkRequest WHERE PERNO = @p0", groupManager).Rows[0][0].ToString();
            // paid names the request by its PAGENO and y gives its year.
            string page = "talriVan/addExtraWorkGroupRequest.aspx?paid=" + pageNo + "&y=" + Year + "&dbk=1";
            string form = Portal.Page(page, groupManager);
            // Next (with a person ticked) shows the request's fields.
            string ticked = Regex.Match(form, "chkPersonelList\\$\\d+(?=\" checked=\"checked\" value=\"" + Employee + "\")").Value + "=" + Employee;
            // The step after Next shows the end date as a full date, Year/03/12.
            Assert.Contains("value=\"" + Year + "/03/12\"", Portal.Page(page, groupManager, form, ticked, "btnNext=x"));
        }

        [Fact]
        public void AnAddOnsControlRendersOnTheViewerPages()
        {
            // A copy of the site with an add-on in its bin, as others hand one in: an IAddOnModule part with its control as
            // a resource. The copy starts on its own, so the add-on is loaded at its start.
            string site = Path.Combine(Portal.Root, "run", "addon-site"), source = Path.Combine(Portal.Root, "007_WebKart", "src");
            // A copy left by an earlier run is removed first, since File.Copy below does not
            // overwrite existing files.
            if (Directory.Exists(site))
                Directory.Delete(site, true);
            // Copies every file of the site's source, keeping its path relative to the source
            // root.
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Creates each target folder as needed, because nested folders don't exist yet in
                // the fresh copy.
                Directory.CreateDirectory(Path.GetDirectoryName(site + file.Substring(source.Length)));
                File.Copy(file, site + file.Substring(source.Length));
            }
            // The control markup sits at the copy's root; as an embedded resource it takes its
            // file name, the name the module lists in ModuleResources.
            string control = Path.Combine(site, "Store.Basket.ascx");
            // A control with one label, whose text is what the viewer pages are checked for.
            File.WriteAllText(control, "<%@ Control Language=\"C#\" %>\n<asp:Label ID=\"lblBasket\" runat=\"server\" Text=\"The basket is empty\" />\n");
            // References the composition library for the Export attribute and the add-on
            // interface's own assembly. The output goes into the copy's bin.
            var options = new CompilerParameters(new[] { "System.dll", "System.ComponentModel.Composition.dll", typeof(IAddOnModule).Assembly.Location },
                Path.Combine(site, "bin", "Briraria.WebKart.AddOns.Store.dll"));
            options.EmbeddedResources.Add(control);
            // The compile errors are asserted empty, so a failure shows them. The module exports
            // itself as IAddOnModule and lists Basket as a user-level control keyed Store.Basket.
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "using System.Collections.Generic; using System.ComponentModel.Composition; using Briraria.WebKart.AddOnsProvider;\n" +
                "[Export(typeof(IAddOnModule))] public class StoreModule : IAddOnModule {\n" +
                "  public string ConnectonString { get; set; }\n  public string ModuleName { get { return \"Store\"; } }\n" +
                "  public string ModuleFarsiName { get { return \"Store\"; } }\n" +
                "  public List<ModuleAddOnControlMetaData> ModuleUserLevelControls { get { return new List<ModuleAddOnControlMetaData> { new ModuleAddOnControlMetaData(\"Basket\", \"Store.Basket\") }; } }\n" +
                "  public List<ModuleAddOnControlMetaData> ModuleAdminLevelControls { get { return new List<ModuleAddOnControlMetaData>(); } }\n" +
                "  public List<ModuleAddOnControlMetaData> ModuleNotInMenuControls { get { return new List<ModuleAddOnControlMetaData>(); } }\n" +
                "  public List<string> ModuleResources { get { return new List<string> { \"Store.Basket.ascx\" }; } }\n}").Errors);

            // The menu's link to the control, on both viewer pages, as the administrator.
            var host = SiteJob.SiteHost.For(site);
            foreach (string page in new[] { "talriVan/AddOnViewerPage.aspx", "talriVan/AddOnViewerPageBlank.aspx" })
            {
                // p1 points at the add-on assembly under ~/App_Resource and p2 names the control
                // key. The perno value carries the administrator account encoded with
                // EncodeContent.
                string result = host.Run(page, "p1=~/App_Resource/Briraria.WebKart.AddOns.Store.dll&p2=Store.Basket",
                    new[] { "perno=" + BrirariaUtility.EncodeContent("brirariaWebKartAdmin"), "pTheme=1" }, new string[0]);
                Assert.Contains("The basket is empty", result);
                // The result includes response headers, so the absence of a Location: line means
                // the page rendered rather than redirecting.
                Assert.DoesNotContain("Location:", result);
            }
        }

        [Fact]
        public void AThemeChangeIsSaved()
        {
            // First load of the employee's theme page, whose HTML is posted back below.
            string page = Portal.Page("talriVan/brirariaChangeThem.aspx", Employee);
            // Saving answers with a redirect back to the same page, seen as a Location header in
            // the raw response.
            Assert.Matches("\nLocation: [^\n]*brirariaChangeThem.aspx\n", Portal.Page("talriVan/brirariaChangeThem.aspx", Employee, page, "ddlThemList=2", "rblLoginType=0", "btnChangeThem=x"));
            // The saved theme is read back from the person's record.
            Assert.Equal("2", Personels.BrirariaPersonelDetail(Employee).Them.Trim());
        }

        // 9143 may change his password (his right 25): Cancel on the filled-in form leaves it, the change button sets the new one.
        [Fact]
        public void CancelOnThePasswordPageKeepsThePasswordAndChangeSetsTheNewOne()
        {
            const string person = "      9143";
            // A 25-character permission string with only the 25th position set.
            Db.Execute("DELETE FROM Person WHERE PERNO = @p0; INSERT INTO Person (PERNO, FIRSTNAME, LASTNAME, userPermission) VALUES (@p0, 'Sara', 'Key', @p1)", person, new string('0', 24) + "1");
            // Sets the known old password 1234 before the page is used.
            Personels.BrirariaChangePassword(person, "1234", false);
            string page = Portal.Page("talriVan/changePass.aspx", person);
            // Cancel must run before change. Had the change run first, 1234 would no longer sign
            // in and the cancel check would fail.
            foreach (string button in new[] { "btnCancle", "btnChangePass" })
            {
                // The form is rebuilt by hand from the hidden inputs, HTML-decoding values the
                // page encodes in attributes. It adds the two password fields with plain values
                // and the full name of the clicked button.
                var form = Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"").Cast<Match>()
                    .Select(m => m.Groups[1].Value + "=" + System.Net.WebUtility.HtmlDecode(m.Groups[2].Value))
                    .Concat(new[] { "encryptedOldPass=1234", "encryptedNewPass=5678", Regex.Match(page, "name=\"([^\"]*\\$" + button + ")\"").Groups[1].Value + "=x" });
                // Posts straight through the site's runner with the person's encoded number and
                // theme, so the form sent is exactly the list above.
                Portal.Ready().Run("talriVan/changePass.aspx", "", new[] { "perno=" + BrirariaUtility.EncodeContent(person), "Them=brirariaMainThem", "pTheme=1" }, form.ToArray());
                // After cancel the old password still signs in; after change it no longer does.
                Assert.Equal(button == "btnCancle", Personels.Eoslogin(person, "1234"));
            }
            Assert.True(Personels.Eoslogin(person, "5678"));
        }
    }
}
