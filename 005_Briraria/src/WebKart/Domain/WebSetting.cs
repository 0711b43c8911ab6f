/*
 * Reads, checks and writes the WebKart settings kept in the webkartSetting table of the SQL Server
 * database named by DbName. It also probes whether that database and the current year database
 * hold the tables, columns and permission rows the web module expects. NeedUpdateDB folds those
 * probes into one answer; some probes return true when a piece is missing and others return true
 * when it is present, so it negates the second kind. ReadWebKartSetting copies the first table row
 * into a WebSetting instance. The Update methods write column groups back with UPDATE statements
 * that have no WHERE clause, so each statement changes every row. All database work goes through
 * BrirariaDbConnection.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

#endregion

namespace Briraria.WebKart.Domain
{
    /// <summary>
    /// This Class contains all settings realted to webkart modules.
    /// </summary>
    public class WebSetting
    {
        /// <summary>
        /// Set once by the static initializer the first time the class is used. If the connection
        /// helper throws here, the runtime raises TypeInitializationException, and every later use
        /// of WebSetting in the process fails the same way. Most queries build table names as
        /// DbName + "..Table", meaning database, default schema, then table.
        /// </summary>
        private static readonly String DbName = BrirariaDbConnection.CreatedConnectionSting().WinKartDBname;

        /// <summary>
        /// Most settings are kept as the trimmed text of their column, so callers parse numbers and
        /// flags themselves. A NULL column arrives as an empty string, because DBNull.ToString()
        /// returns one.
        /// </summary>
        public String ShowBirthDay { get; set; }

        public String ShowStatement { get; set; }

        /// <summary>
        /// Filled from the column shoEvents, spelled that way in the select list and in
        /// UpdateEventFlag.
        /// </summary>
        public String ShowEvent { get; set; }

        public String AdminUserName { get; set; }

        /// <summary>
        /// Filled from adminPWD. After EncryptAdminPassword has run on a row, that column holds a
        /// single dot.
        /// </summary>
        public String AdminPassword { get; set; }

        public String MonthOrPeriod { get; set; }

        public String DefaultCityCode { get; set; }

        public String DefaultPermission { get; set; }

        /// <summary>
        /// CheckPortalAccess compares caller input against the stored pair in the database, not
        /// against this property or AccessPortalPassword.
        /// </summary>
        public String AccessPortalUsername { get; set; }

        public String AccessPortalPassword { get; set; }

        public String PortalHomePage { get; set; }

        public String PortalErrorPage { get; set; }

        public String LogOutMode { get; set; }

        public String ActiveDirectoryName { get; set; }

        public String CanNotAddMorInHoliday { get; set; }

        public String CanNotAddMorAfterHoliday { get; set; }

        /// <summary>
        /// Filled from the column DisableMorLeft; UpdateSomeAddedField writes that column from its
        /// disableLeftMor argument.
        /// </summary>
        public String DisableShowingMorLeft { get; set; }

        public string VacationPreDay { get; set; }

        public string VacationEndDay { get; set; }

        public string IoEndDay { get; set; }

        public string EnableAccessAfterDay { get; set; }

        public string MaxMorInDay { get; set; }

        public string MotavaliDay { get; set; }

        public string MotanavebDay { get; set; }

        public string MaxIoRequestInPeriod { get; set; }

        public string MaxMorInPeriod { get; set; }

        public string PwdLastChangeDate { get; set; }

        public string MissionPreDay { get; set; }

        public string MissionNextDay { get; set; }

        public string ExtraWorkPreDay { get; set; }

        /// <summary>
        /// Filled from the column ExtraWorkNextDay.
        /// </summary>
        public string ExtraWorkNexDay { get; set; }

        /// <summary>
        /// The select list names the column clockEnabledInIO, but the lookup uses the key
        /// ClockEnabledInIo. DataRow column lookup falls back to a case-insensitive match, so the
        /// differing case still resolves.
        /// </summary>
        public string clockEnabledInIO { get; set; }

        public string vacationUseWorkCalendar { get; set; }

        public string AllowIoInCurrentDay { get; set; }

        public string MaxVacation { get; set; }

        public string DeadLineConfirmMission { get; set; }

        public string DeadLineConfirmVacation { get; set; }

        public string DeadLineConfirmIo { get; set; }

        public string DeadLineConfirmExtraWork { get; set; }

        /// <summary>
        /// The four *StatusAfterDeadLine values are written by UpdateLimitationDays together with
        /// the DeadLineConfirm* values.
        /// </summary>
        public string MisStatusAfterDeadLine { get; set; }

        public string VacStatusAfterDeadLine { get; set; }

        public string IoStatusAfterDeadLine { get; set; }

        public string EwStatusAfterDeadLine { get; set; }

        public string SaveMissionTime { get; set; }

        /// <summary>
        /// BeginTimeMissionCount and BeginTimeVacationCount are read by ReadWebKartSetting and
        /// written by UpdateLimitationDays, alongside MissionCount and VacationCount.
        /// </summary>
        public string BeginTimeMissionCount { get; set; }

        public string MissionCount { get; set; }

        public string BeginTimeVacationCount { get; set; }

        public string VacationCount { get; set; }

        public string IsCommentRequired { get; set; }

        public string IsCommentRequiredForExtraWork { get; set; }

        public string IsCommentRequiredForVacation { get; set; }

        public string IsCommentRequiredForIo { get; set; }

        public string TeloranceForBeginTimeVacation { get; set; }

        public string InBeginTimeVacation { get; set; }
        /// <summary>
        /// One of the few typed settings. ReadWebKartSetting fills it with bool.Parse on the column
        /// text, which accepts only True or False in any case, so a NULL column makes the whole
        /// read return null.
        /// </summary>
        public bool CheckBeginTimeVacationForNextDays { get; set; }
        public bool CheckBeginTimeMissionForNextDays { get; set; }

        public string TeloranceForBeginTimeMission { get; set; }

        public string InBeginTimeMission { get; set; }

        public string CheckIoForFirstTimeVacation { get; set; }

        public string CheckIoForFirstTimeMission { get; set; }

        public string LimitForOrdinaryVacation { get; set; }

        public string LimitOnTimmingMissionLength { get; set; }

        public string MaxMisInDay { get; set; }

        /// <summary>
        /// Read by a direct cast, which works only when the column value comes back as a .NET
        /// Double, as from a SQL float column. A NULL or any other numeric type throws, and
        /// ReadWebKartSetting returns null.
        /// </summary>
        public Double MaxhourlyVacationPerYear { get; set; }

        /// <summary>
        /// Read through isnull(AutoAcceptGeoIo,0), so a NULL column is replaced by 0 before
        /// bool.Parse sees it, and the read does not fail.
        /// </summary>
        public bool AutoAcceptGeoIo { get; set; }

        /// <summary>
        /// Read through isnull(CheckBeginVacationConflict,1), so a NULL column is replaced by 1
        /// before parsing.
        /// </summary>
        public bool CheckBeginVacationConflict { get; set; }



        /// <summary>
        /// This function checks all WebKart filed are available
        /// </summary>
        /// <returns></returns>
        public static bool NeedUpdateDB()
        {
            // Evaluation stops at the first operand that reports a gap, so later probes do not
            // run. The Check* probes return true when something is missing. WebTablesIsComplete,
            // SystemFiledIsComplete and the two Has*Field probes return true when something is
            // present, hence the negations. CheckAdminPermission, CheckPageAccess and the
            // Has*Field probes have no try/catch, so a missing AdminPermission or PageAccess table
            // reaches the caller as an exception rather than as true.
            return CheckAdminPermission() || CheckPageAccess() || CheckWebClockDmp() || CheckReportPermission() ||
                   CheckWebSelectedPerson() || !WebTablesIsComplete() || !SystemFiledIsComplete() ||
                   !HasPassChangePerDayCountField()
                   || !HasWebKartSettingField()
                   ;
        }

        /// <summary>
        /// Returns false only when every id from 61 through 67 appears in AdminPermission; extra or
        /// duplicate ids change nothing. Example: rows 61 to 66 plus 70 lack 67, so the result is
        /// true.
        /// </summary>
        public static bool CheckAdminPermission()
        {
            var sqlCommand = " SELECT PermissionID FROM " + DbName + "..AdminPermission";
            var ds = BrirariaDbConnection.BrirariaExecuteReader(sqlCommand);

            // Field<int> throws on a NULL PermissionID, and nothing here catches it. The sequence
            // is lazy, so each Contains below walks the rows already loaded into the DataSet
            // again.
            var permissionIds =
                ds.Tables[0].AsEnumerable().Select(r => r.Field<int>("PermissionID"));

            if (permissionIds.Contains(61) &&
                permissionIds.Contains(62) && permissionIds.Contains(63) && permissionIds.Contains(64) &&
                permissionIds.Contains(65) && permissionIds.Contains(66) && permissionIds.Contains(67))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any exception from the query counts as incomplete, so a missing column, a missing table
        /// and a failed connection all return false. The rows are discarded; only whether the three
        /// columns can be selected matters.
        /// </summary>
        public static bool SystemFiledIsComplete()
        {
            try
            {
                var sqlCommand = " SELECT ManagerMaxDayExist, ManagerMaxDayCredit, ManagerDayMessageCredit " +
                                 " FROM " + DbName + "..System";

                BrirariaDbConnection.BrirariaExecuteReader(sqlCommand);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool WebTablesIsComplete()
        {
            // Builds the year database name from DbName, an underscore and the element at index 4
            // of BrirariaUtility.TodayDate(). With DbName "Kart" and that element "7", the name is
            // "Kart_7". HasActiveYearDb builds the same name.
            var yearDb = DbName + "_" + BrirariaUtility.TodayDate()[4];
            var sqlcommand = new StringBuilder();
            sqlcommand.Append("SELECT Count(*) FROM "+ yearDb +"..WebSpecificExtraWork \n ");
            // Returns false if WebSpecificExtraWork cannot be counted in that database for any
            // reason, including when the year database itself does not exist.
            try
            {
                BrirariaDbConnection.BrirariaExecuteReader(sqlcommand.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inverted sense: returns true, meaning an update is needed, when ReportPermission cannot
        /// be queried. It returns false whenever the count succeeds, whatever the count is.
        /// </summary>
        public static bool CheckReportPermission()
        {
            try
            {
                var sqlCommand = " SELECT Count(*) FROM " + DbName + "..ReportPermission";
                BrirariaDbConnection.BrirariaExecuteReader(sqlCommand);
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Same inverted pattern as CheckReportPermission, applied to WebSelectedPerson; an empty
        /// table still returns false.
        /// </summary>
        public static bool CheckWebSelectedPerson()
        {
            try
            {
                var sqlCommand = " SELECT Count(*) FROM " + DbName + "..WebSelectedPerson";
                BrirariaDbConnection.BrirariaExecuteReader(sqlCommand);
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        public static bool HasManagementWithMultiSectionInHierarchy()
        {
            // Passes the result of DataBase.CountManagementWithMultiSectionInHierarchy through
            // unchanged.
            return DataBase.CountManagementWithMultiSectionInHierarchy();
        }

        public static bool HasPassChangePerDayCountField()
        {
            // The batch yields one row whose result column holds 'true' only when a
            // PassChangePerDayCount column exists on both Person and WebKartSetting. These names
            // carry no DbName prefix, so Object_ID resolves them in the connection's current
            // database.
            var sqlCommand =
                " IF EXISTS(SELECT * FROM sys.columns " +
                "                       WHERE Name = N'PassChangePerDayCount'" +
                "                                AND Object_ID = Object_ID(N'Person')) " +
                "                             AND " +
                "                             EXISTS(SELECT * FROM sys.columns " +
                "                                       WHERE Name = N'PassChangePerDayCount'" +
                "                                               AND Object_ID = Object_ID(N'WebKartSetting')) " +
                "                             Begin" +
                "	                            select 'true' as result" +
                "                             End" +
                "                             else begin" +
                "                                 select 'false' as result" +
                "                             end";

            // bool.Parse reads the 'true' or 'false' text. With no try/catch here, a query failure
            // or an empty result reaches the caller as an exception rather than as false.
            var hasOrNot = bool.Parse(BrirariaDbConnection.BrirariaExecuteReader
                (sqlCommand).Tables[0].Rows[0]["result"].ToString());

            return hasOrNot;
        }
           /// <summary>
        /// This function User for checking field(MaxhourlyVacationPerYear) exist or not
        /// </summary>
        /// <returns></returns>
        public static bool HasWebKartSettingField()
        {
            // Returns true only when both MaxhourlyVacationPerYear and CheckBeginVacationConflict
            // exist on WebKartSetting. Each column is checked by its own query against the
            // connection's current database.
            var sqlCommand =
                " IF EXISTS(SELECT * FROM sys.columns " +
                "                       WHERE Name = N'MaxhourlyVacationPerYear'" +
                "                                AND Object_ID = Object_ID(N'WebKartSetting')) " +
                "                             Begin" +
                "	                            select 'true' as result" +
                "                             End" +
                "                             else begin" +
                "                                 select 'false' as result" +
                "                             end ";

            var hasOrNot = bool.Parse(BrirariaDbConnection.BrirariaExecuteReader
                (sqlCommand).Tables[0].Rows[0]["result"].ToString());

	        // When the first column is absent, the second query is skipped and the answer is
	        // already false.
	        if (!hasOrNot)
	            return false;

            sqlCommand =
               " IF EXISTS(SELECT * FROM sys.columns " +
               "                       WHERE Name = N'CheckBeginVacationConflict'" +
               "                                AND Object_ID = Object_ID(N'WebKartSetting')) " +
               "                             Begin" +
               "	                            select 'true' as result" +
               "                             End" +
               "                             else begin" +
               "                                 select 'false' as result" +
               "                             end ";

             hasOrNot = bool.Parse(BrirariaDbConnection.BrirariaExecuteReader
               (sqlCommand).Tables[0].Rows[0]["result"].ToString());

	        return hasOrNot;

        }


        public static bool CheckWebClockDmp()
        {
            try
            {
                // Each listed column is selected by name, so the query fails if webClockDmp or any
                // one of these columns is missing, and that failure is reported as true. Adding a
                // column name here widens the check.
                var sqlCommand = new StringBuilder();
                sqlCommand.Append("SELECT id, KARTNO, CLOCKDATE, CLOCKTIME, PERNO, IO_TYPE, status, requestDate, requestTime, ");
                sqlCommand.Append("lastChangeDate, isTransfer, userDescription, adminDescription, approvedBy, ComCode, ClockCode, SystemName, EvacuationSystem ");
                sqlCommand.Append("FROM " + DbName + "..webClockDmp");

                BrirariaDbConnection.BrirariaExecuteReader(sqlCommand.ToString());
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Same shape as CheckAdminPermission, applied to PageAccess: returns false only when all
        /// eleven ids from 88 through 98 are present. Example: if 93 is absent, the result is true.
        /// </summary>
        public static bool CheckPageAccess()
        {
            // Not wrapped in a try, so a missing PageAccess table or a NULL PageAccessId throws to
            // the caller.
            var sqlCommand = " SELECT PageAccessId FROM " + DbName + "..PageAccess";
            var ds = BrirariaDbConnection.BrirariaExecuteReader(sqlCommand);

            var permissionIds =
                ds.Tables[0].AsEnumerable().Select(r => r.Field<int>("PageAccessId"));

            if (permissionIds.Contains(88) &&
                permissionIds.Contains(89) && permissionIds.Contains(90) && permissionIds.Contains(91) &&
                permissionIds.Contains(92) && permissionIds.Contains(93) &&
                permissionIds.Contains(94) && permissionIds.Contains(95) && permissionIds.Contains(96) &&
                permissionIds.Contains(97) && permissionIds.Contains(98))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a filled instance, or null when anything throws. That includes no row in
        /// webkartSetting, a missing column, a NULL in a column read by bool.Parse or by the Double
        /// cast, and any database error. Callers must check for null. Only the first row is used.
        /// </summary>
        public static WebSetting ReadWebKartSetting()
        {
            var currentSetting = new WebSetting();
            try
            {
                // The \r\n fragments only add line breaks and spaces inside the SQL text. The
                // isnull wrappers on the last two flags are aliased back to their column names, so
                // the lookups below use the same names either way.
                var dataRow =
                    BrirariaDbConnection.BrirariaExecuteReader(
                        "SELECT shoEvents, showBirthDate, showStatement, adminUserName, adminPWD, defaultCityCode," +
                        "\r\n                      defaultPermission, portalAccessUserName, portalAccessPassword, " +
                        "\r\n                      portalHomePage, portalErrorPage, LogOutMode, ActiveDirectoryName, CanNotAddMorInHoliday, CanNotAddMorAfterHoliday, DisableMorLeft, EnableAccessAfterDay, " +
                        "\r\n                      vacationPreDay, vacationEndDay, ioEndDay, MaxMorInDay, MotavaliDay, MotanavebDay, MaxMorInPeriod, MaxIoRequestInPeriod, MissionPreDay, " +
                        "\r\n                      MissionNextDay, ExtraWorkPreDay, ExtraWorkNextDay, clockEnabledInIO, vacationUseWorkCalendar,AllowIoInCurrentDay,MaxVacation," +
                        "\r\n                      DeadLineConfirmMission, DeadLineConfirmVacation, DeadLineConfirmIo, DeadLineConfirmExtraWork, MisStatusAfterDeadLine, VacStatusAfterDeadLine, IoStatusAfterDeadLine," +
                        "\r\n                      EwStatusAfterDeadLine, PwdLastChangeDate, SaveMissionTime, MissionCount, VacationCount, IsEncrypted, IsCommentRequired, IsCommentRequiredForExtraWork,IsCommentRequiredForVacation,IsCommentRequiredForIo, TeloranceForBeginTimeVacation, " +
                        "\r\n                      InBeginTimeVacation, TeloranceForBeginTimeMission, InBeginTimeMission, CheckIoForFirstTimeVacation, CheckIoForFirstTimeMission, " +
                        "\r\n                      LimitForOrdinaryVacation, LimitOnTimmingMissionLength, MaxMisInDay,MaxhourlyVacationPerYear,CheckBeginTimeVacationForNextDays,CheckBeginTimeMissionForNextDays,BeginTimeVacationCount,BeginTimeMissionCount,isnull(AutoAcceptGeoIo,0) AutoAcceptGeoIo" +
                        "\r\n                     ,isnull(CheckBeginVacationConflict,1) CheckBeginVacationConflict" +
                        " FROM " + DbName + "..webkartSetting").Tables[0].Rows[0];

                // Every text column is trimmed, so padding is removed; for example, a stored value
                // of '5   ' becomes "5".
                currentSetting.AdminPassword = dataRow["adminPWD"].ToString().Trim();
                currentSetting.AdminUserName = dataRow["adminUserName"].ToString().Trim();
                currentSetting.DefaultCityCode = dataRow["defaultCityCode"].ToString().Trim();
                currentSetting.DefaultPermission = dataRow["defaultPermission"].ToString().Trim();
                currentSetting.ShowBirthDay = dataRow["showBirthDate"].ToString().Trim();
                currentSetting.ShowEvent = dataRow["shoEvents"].ToString().Trim();
                currentSetting.ShowStatement = dataRow["showStatement"].ToString().Trim();
                currentSetting.AccessPortalUsername = dataRow["portalAccessUserName"].ToString().Trim();
                currentSetting.AccessPortalPassword = dataRow["portalAccessPassword"].ToString().Trim();
                currentSetting.PortalHomePage = dataRow["portalHomePage"].ToString().Trim();
                currentSetting.PortalErrorPage = dataRow["portalErrorPage"].ToString().Trim();
                currentSetting.LogOutMode = dataRow["LogOutMode"].ToString().Trim();
                currentSetting.ActiveDirectoryName = dataRow["ActiveDirectoryName"].ToString().Trim();
                currentSetting.CanNotAddMorInHoliday = dataRow["CanNotAddMorInHoliday"].ToString().Trim();
                currentSetting.CanNotAddMorAfterHoliday = dataRow["CanNotAddMorAfterHoliday"].ToString().Trim();
                currentSetting.DisableShowingMorLeft = dataRow["DisableMorLeft"].ToString().Trim();
                currentSetting.VacationPreDay = dataRow["vacationPreDay"].ToString().Trim();
                currentSetting.VacationEndDay = dataRow["vacationEndDay"].ToString().Trim();
                currentSetting.IoEndDay = dataRow["ioEndDay"].ToString().Trim();
                currentSetting.EnableAccessAfterDay = dataRow["EnableAccessAfterDay"].ToString().Trim();
                currentSetting.MaxMorInDay = dataRow["MaxMorInDay"].ToString().Trim();
                currentSetting.MotanavebDay = dataRow["MotanavebDay"].ToString().Trim();
                currentSetting.MotavaliDay = dataRow["MotavaliDay"].ToString().Trim();
                currentSetting.MaxMorInPeriod = dataRow["MaxMorInPeriod"].ToString().Trim();
                currentSetting.MaxIoRequestInPeriod = dataRow["MaxIoRequestInPeriod"].ToString().Trim();
                currentSetting.MissionPreDay = dataRow["MissionPreDay"].ToString().Trim();
                currentSetting.MissionNextDay = dataRow["MissionNextDay"].ToString().Trim();
                currentSetting.ExtraWorkPreDay = dataRow["ExtraWorkPreDay"].ToString().Trim();
                currentSetting.ExtraWorkNexDay = dataRow["ExtraWorkNextDay"].ToString().Trim();
                currentSetting.clockEnabledInIO = dataRow["ClockEnabledInIo"].ToString().Trim();
                currentSetting.vacationUseWorkCalendar = dataRow["vacationUseWorkCalendar"].ToString().Trim();
                currentSetting.AllowIoInCurrentDay = dataRow["AllowIoInCurrentDay"].ToString().Trim();
                currentSetting.MaxVacation = dataRow["MaxVacation"].ToString().Trim();
                currentSetting.DeadLineConfirmMission = dataRow["DeadLineConfirmMission"].ToString().Trim();
                currentSetting.DeadLineConfirmVacation = dataRow["DeadLineConfirmVacation"].ToString().Trim();
                currentSetting.DeadLineConfirmIo = dataRow["DeadLineConfirmIo"].ToString().Trim();
                currentSetting.DeadLineConfirmExtraWork = dataRow["DeadLineConfirmExtraWork"].ToString().Trim();
                currentSetting.MisStatusAfterDeadLine = dataRow["MisStatusAfterDeadLine"].ToString().Trim();
                currentSetting.VacStatusAfterDeadLine = dataRow["VacStatusAfterDeadLine"].ToString().Trim();
                currentSetting.IoStatusAfterDeadLine = dataRow["IoStatusAfterDeadLine"].ToString().Trim();
                currentSetting.EwStatusAfterDeadLine = dataRow["EwStatusAfterDeadLine"].ToString().Trim();
                currentSetting.PwdLastChangeDate = dataRow["PwdLastChangeDate"].ToString().Trim();
                currentSetting.SaveMissionTime = dataRow["SaveMissionTime"].ToString().Trim();
                currentSetting.BeginTimeMissionCount = dataRow["BeginTimeMissionCount"].ToString().Trim();
                currentSetting.MissionCount = dataRow["MissionCount"].ToString().Trim();
                currentSetting.BeginTimeVacationCount = dataRow["BeginTimeVacationCount"].ToString().Trim();
                currentSetting.VacationCount = dataRow["VacationCount"].ToString().Trim();
                currentSetting.IsCommentRequired = dataRow["IsCommentRequired"].ToString().Trim();
                currentSetting.IsCommentRequiredForExtraWork = dataRow["IsCommentRequiredForExtraWork"].ToString().Trim();
                currentSetting.IsCommentRequiredForVacation = dataRow["IsCommentRequiredForVacation"].ToString().Trim();
                currentSetting.IsCommentRequiredForIo = dataRow["IsCommentRequiredForIo"].ToString().Trim();
                currentSetting.TeloranceForBeginTimeVacation = dataRow["TeloranceForBeginTimeVacation"].ToString().Trim();
                currentSetting.InBeginTimeVacation = dataRow["InBeginTimeVacation"].ToString().Trim();
                currentSetting.TeloranceForBeginTimeMission = dataRow["TeloranceForBeginTimeMission"].ToString().Trim();
                currentSetting.InBeginTimeMission = dataRow["InBeginTimeMission"].ToString().Trim();
                currentSetting.CheckIoForFirstTimeVacation = dataRow["CheckIoForFirstTimeVacation"].ToString().Trim();
                currentSetting.CheckIoForFirstTimeMission = dataRow["CheckIoForFirstTimeMission"].ToString().Trim();
                currentSetting.LimitForOrdinaryVacation = dataRow["LimitForOrdinaryVacation"].ToString().Trim();
                currentSetting.LimitOnTimmingMissionLength = dataRow["LimitOnTimmingMissionLength"].ToString().Trim();
                currentSetting.MaxMisInDay = dataRow["MaxMisInDay"].ToString().Trim();
                // This is unboxing, so the stored value must be exactly a Double. A NULL or a
                // decimal value throws InvalidCastException, and the method returns null.
                currentSetting.MaxhourlyVacationPerYear = (Double)dataRow["MaxhourlyVacationPerYear"];
                // These two columns have no isnull default, so a NULL gives an empty string,
                // bool.Parse throws FormatException, and the result is null.
                currentSetting.CheckBeginTimeVacationForNextDays = bool.Parse(dataRow["CheckBeginTimeVacationForNextDays"].ToString());
                currentSetting.CheckBeginTimeMissionForNextDays = bool.Parse(dataRow["CheckBeginTimeMissionForNextDays"].ToString());
                currentSetting.AutoAcceptGeoIo = bool.Parse(dataRow["AutoAcceptGeoIo"].ToString());
                currentSetting.CheckBeginVacationConflict = bool.Parse(dataRow["CheckBeginVacationConflict"].ToString());
                
            }
            catch (Exception)
            {
                // The exception is swallowed, and whatever was already assigned to currentSetting
                // is discarded.
                return null;
            }
            return currentSetting;
        }

        public static string GetPasswordLastChangeDate()
        {
            var sqlCommand = "SELECT PwdLastChangeDate FROM " + DbName + "..webkartSetting ";
            try
            {
                // Returns the helper's value as it comes back. If the query throws, the method
                // returns an empty string instead of passing the exception on.
                return BrirariaDbConnection.BrirariaExecuteScalar(sqlCommand);
            }
            catch
            {
                return string.Empty;
            }
        }

        private static object ToDbValue(string value)
        {
            // Maps null, the empty string and the text NULL in any case to DBNull.Value, so the
            // column is set to SQL NULL. Any other text passes through unchanged, whitespace
            // included. Examples: "null" gives DBNull, " " stays " ", and "3" stays "3".
            return string.IsNullOrEmpty(value) || value.Equals("NULL", StringComparison.OrdinalIgnoreCase)
                       ? DBNull.Value
                       : (object)value;
        }

        public static void UpdateEventFlag(String showEvent)
        {
            // No WHERE clause, so every row of webkartSetting is updated. An empty or "NULL"
            // argument clears the column.
            var sqlCommand = " Update " + DbName + "..webkartSetting set  shoEvents = @showEvent";
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@showEvent", ToDbValue(showEvent))
            };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(sqlCommand, sqlParameters);
        }

        public static void UpdateBirthDayFlag(String showEvent)
        {
            // The argument is named showEvent, but it is written to the showBirthDate column.
            var sqlCommand = " Update " + DbName + "..webkartSetting set showBirthDate = @showBirthDate";
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@showBirthDate", ToDbValue(showEvent))
            };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(sqlCommand, sqlParameters);
        }

        public static void UpdateAllowIoInCurrentDay(String allow)
        {
            // Uses the same ToDbValue rule, so an empty argument stores NULL.
            var sqlCommand = " Update " + DbName + "..webkartSetting set AllowIoInCurrentDay = @allow";
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@allow", ToDbValue(allow))
            };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(sqlCommand, sqlParameters);
        }

        public static void UpdateDefaultPermission(String permission)
        {
            var sqlCommand = " Update " + DbName + "..webkartSetting set defaultPermission = @permission";
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@permission", (object)permission ?? string.Empty)
            };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(sqlCommand, sqlParameters);
        }

        public static void EncryptAdminPassword()
        {
            // Sets IsEncrypted to 1 and replaces adminPWD with a single dot, only on rows where
            // IsEncrypted is still NULL, so a second call updates nothing. The stored password
            // text is overwritten, not transformed.
            var sqlCommand = " Update " + DbName + "..webkartSetting set IsEncrypted=1, adminPWD ='.' WHERE IsEncrypted IS NULL ";
            BrirariaDbConnection.BrirariaExecuteNonQuery(sqlCommand);
        }

        public static void ResetPersonsDedicatedPermission()
        {
            // No WHERE clause, so every person row gets an empty userPermission.
            var sqlCommand = "update " + DbName + "..person set userPermission = ''";
            BrirariaDbConnection.BrirariaExecuteNonQuery(sqlCommand);
        }

        public static void UpdateLimitationDays(string vacationPreDay, string vacationEndDay, string ioEndDay,
                                                string enableAfterEmployee, string maxMorInDay, string motanavebDay,
                                                string motavaliDay, string maxIoRequestInPeriod, string maxMorInPeriod,
                                                string missionPreday, string missionNextDay, string extraworkPreDay,
                                                string extraWorkNextDay, string maxVacation,
                                                string ewStatusAfterDeadLine, string ioStatusAfterDeadLine,
                                                string vacStatusAfterDeadLine, string misStatusAfterDeadLine,
                                                string deadLineConfirmExtraWork, string deadLineConfirmIo,
                                                string deadLineConfirmVacation, string deadLineConfirmMission,
                                                string missionCount, string vacationCount, string teloranceForBeginTimeVacation,
                                                string teloranceForBeginTimeMission, string limitOnTimmingMissionLength,
                                                string maxMisInDay,
                                                string beginTimeVacationCount, string beginTimeMissionCount
                                                
            )
        {
            // Each value goes through ToDbValue, so an empty or "NULL" argument clears its column.
            // SQL Server binds parameters by name, so their order in this array does not matter.
            // The argument list takes motanavebDay before motavaliDay, but each is still bound to
            // its own column through its parameter name.
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@vacationPreDay", ToDbValue(vacationPreDay)),
                new System.Data.SqlClient.SqlParameter("@vacationEndDay", ToDbValue(vacationEndDay)),
                new System.Data.SqlClient.SqlParameter("@ioEndDay", ToDbValue(ioEndDay)),
                new System.Data.SqlClient.SqlParameter("@enableAfterEmployee", ToDbValue(enableAfterEmployee)),
                new System.Data.SqlClient.SqlParameter("@maxMorInDay", ToDbValue(maxMorInDay)),
                new System.Data.SqlClient.SqlParameter("@motavaliDay", ToDbValue(motavaliDay)),
                new System.Data.SqlClient.SqlParameter("@motanavebDay", ToDbValue(motanavebDay)),
                new System.Data.SqlClient.SqlParameter("@maxMorInPeriod", ToDbValue(maxMorInPeriod)),
                new System.Data.SqlClient.SqlParameter("@maxIoRequestInPeriod", ToDbValue(maxIoRequestInPeriod)),
                new System.Data.SqlClient.SqlParameter("@missionPreday", ToDbValue(missionPreday)),
                new System.Data.SqlClient.SqlParameter("@missionNextDay", ToDbValue(missionNextDay)),
                new System.Data.SqlClient.SqlParameter("@extraworkPreDay", ToDbValue(extraworkPreDay)),
                new System.Data.SqlClient.SqlParameter("@extraWorkNextDay", ToDbValue(extraWorkNextDay)),
                new System.Data.SqlClient.SqlParameter("@maxVacation", ToDbValue(maxVacation)),
                new System.Data.SqlClient.SqlParameter("@ewStatusAfterDeadLine", ToDbValue(ewStatusAfterDeadLine)),
                new System.Data.SqlClient.SqlParameter("@ioStatusAfterDeadLine", ToDbValue(ioStatusAfterDeadLine)),
                new System.Data.SqlClient.SqlParameter("@vacStatusAfterDeadLine", ToDbValue(vacStatusAfterDeadLine)),
                new System.Data.SqlClient.SqlParameter("@misStatusAfterDeadLine", ToDbValue(misStatusAfterDeadLine)),
                new System.Data.SqlClient.SqlParameter("@deadLineConfirmExtraWork", ToDbValue(deadLineConfirmExtraWork)),
                new System.Data.SqlClient.SqlParameter("@deadLineConfirmIo", ToDbValue(deadLineConfirmIo)),
                new System.Data.SqlClient.SqlParameter("@deadLineConfirmMission", ToDbValue(deadLineConfirmMission)),
                new System.Data.SqlClient.SqlParameter("@deadLineConfirmVacation", ToDbValue(deadLineConfirmVacation)),
                new System.Data.SqlClient.SqlParameter("@missionCount", ToDbValue(missionCount)),
                new System.Data.SqlClient.SqlParameter("@vacationCount", ToDbValue(vacationCount)),
                new System.Data.SqlClient.SqlParameter("@teloranceForBeginTimeVacation", ToDbValue(teloranceForBeginTimeVacation)),
                new System.Data.SqlClient.SqlParameter("@teloranceForBeginTimeMission", ToDbValue(teloranceForBeginTimeMission)),
                new System.Data.SqlClient.SqlParameter("@limitOnTimmingMissionLength", ToDbValue(limitOnTimmingMissionLength)),
                new System.Data.SqlClient.SqlParameter("@maxMisInDay", ToDbValue(maxMisInDay)),
                new System.Data.SqlClient.SqlParameter("@beginTimeVacationCount", ToDbValue(beginTimeVacationCount)),
                new System.Data.SqlClient.SqlParameter("@beginTimeMissionCount", ToDbValue(beginTimeMissionCount))
            };
            // One UPDATE with no WHERE, so all thirty columns change together on every row. The
            // enableAfterEmployee argument is stored in EnableAccessAfterDay. Any column not in
            // this SET list keeps its value.
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams("UPDATE " + DbName + "..webkartSetting SET vacationPreDay = @vacationPreDay" +
                                             ", vacationEndDay = @vacationEndDay" +
                                             ", ioEndDay = @ioEndDay, EnableAccessAfterDay = @enableAfterEmployee" +
                                             ", MaxMorInDay = @maxMorInDay" +
                                             ", MotavaliDay = @motavaliDay" +
                                             ", MotanavebDay = @motanavebDay, MaxMorInPeriod = @maxMorInPeriod" +
                                             ", MaxIoRequestInPeriod = @maxIoRequestInPeriod , MissionPreDay = @missionPreday" +
                                             ", MissionNextDay = @missionNextDay , ExtraWorkPreDay = @extraworkPreDay" +
                                             " , ExtraWorkNextDay = @extraWorkNextDay , MaxVacation = @maxVacation" +
                                             " , EwStatusAfterDeadLine = @ewStatusAfterDeadLine" +
                                             ", IoStatusAfterDeadLine = @ioStatusAfterDeadLine" +
                                             " , VacStatusAfterDeadLine = @vacStatusAfterDeadLine" +
                                             " , MisStatusAfterDeadLine = @misStatusAfterDeadLine" +
                                             " , DeadLineConfirmExtraWork = @deadLineConfirmExtraWork" +
                                             " , DeadLineConfirmIo = @deadLineConfirmIo" +
                                             " , DeadLineConfirmMission = @deadLineConfirmMission" +
                                             " , DeadLineConfirmVacation = @deadLineConfirmVacation" +
                                             " , MissionCount = @missionCount" +
                                             " , vacationCount = @vacationCount" +
                                             ", teloranceForBeginTimeVacation = @teloranceForBeginTimeVacation" +
                                             ", teloranceForBeginTimeMission = @teloranceForBeginTimeMission" +
                                             ", limitOnTimmingMissionLength = @limitOnTimmingMissionLength, maxMisInDay = @maxMisInDay" +
                                             ", beginTimeVacationCount = @beginTimeVacationCount" +
                                             ", BeginTimeMissionCount = @beginTimeMissionCount",
                sqlParameters);
        }

        public static void UpdateExtraLimitation(string offDaysStartTime, string offDaysEndTime,
                                                 string agreementOffDaysStartTime, string agreementOffDaysEndTime,
                                                 string workDaysStartTime, string workDaysEndTime)
        {
            // Same rule as UpdateLimitationDays: an empty or "NULL" time clears the column, which
            // turns that check off.
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@offDaysStartTime", ToDbValue(offDaysStartTime)),
                new System.Data.SqlClient.SqlParameter("@offDaysEndTime", ToDbValue(offDaysEndTime)),
                new System.Data.SqlClient.SqlParameter("@agreementOffDaysStartTime", ToDbValue(agreementOffDaysStartTime)),
                new System.Data.SqlClient.SqlParameter("@agreementOffDaysEndTime", ToDbValue(agreementOffDaysEndTime)),
                new System.Data.SqlClient.SqlParameter("@workDaysStartTime", ToDbValue(workDaysStartTime)),
                new System.Data.SqlClient.SqlParameter("@workDaysEndTime", ToDbValue(workDaysEndTime))
            };
            // All six columns are written in one UPDATE over every row. The same @ parameter names
            // are used by UpdateMissionsLimitation, which writes the Missions* columns instead.
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams("UPDATE " + DbName + "..webkartSetting SET ExtraWorkOffDaysLimitationStartTime = @offDaysStartTime" +
                                             ", ExtraWorkOffDaysLimitationEndTime = @offDaysEndTime" +
                                             ", ExtraWorkAgreementOffDaysLimitationStartTime = @agreementOffDaysStartTime" +
                                             ", ExtraWorkAgreementOffDaysLimitationEndTime = @agreementOffDaysEndTime" +
                                             ", ExtraWorkWorkDaysLimitationStartTime = @workDaysStartTime" +
                                             ", ExtraWorkWorkDaysLimitationEndTime = @workDaysEndTime",
                sqlParameters);
        }

        public static void UpdateMissionsLimitation(string offDaysStartTime, string offDaysEndTime,
                                                    string agreementOffDaysStartTime, string agreementOffDaysEndTime,
                                                    string workDaysStartTime, string workDaysEndTime)
        {
            // Mirror of UpdateExtraLimitation for the Missions* window columns, with the same
            // parameter names and the same ToDbValue rule.
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@offDaysStartTime", ToDbValue(offDaysStartTime)),
                new System.Data.SqlClient.SqlParameter("@offDaysEndTime", ToDbValue(offDaysEndTime)),
                new System.Data.SqlClient.SqlParameter("@agreementOffDaysStartTime", ToDbValue(agreementOffDaysStartTime)),
                new System.Data.SqlClient.SqlParameter("@agreementOffDaysEndTime", ToDbValue(agreementOffDaysEndTime)),
                new System.Data.SqlClient.SqlParameter("@workDaysStartTime", ToDbValue(workDaysStartTime)),
                new System.Data.SqlClient.SqlParameter("@workDaysEndTime", ToDbValue(workDaysEndTime))
            };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams("UPDATE " + DbName + "..webkartSetting SET MissionsOffDaysLimitationStartTime = @offDaysStartTime" +
                                             ", MissionsOffDaysLimitationEndTime = @offDaysEndTime" +
                                             ", MissionsAgreementOffDaysLimitationStartTime = @agreementOffDaysStartTime" +
                                             ", MissionsAgreementOffDaysLimitationEndTime = @agreementOffDaysEndTime" +
                                             ", MissionsWorkDaysLimitationStartTime = @workDaysStartTime" +
                                             ", MissionsWorkDaysLimitationEndTime = @workDaysEndTime",
                sqlParameters);
        }

        /// <summary>
        /// The limitation days together with the overtime and mission time windows.
        /// </summary>
        public static void UpdateLimitationDays(string vacationPreDay, string vacationEndDay, string ioEndDay,
                                                string enableAfterEmployee, string maxMorInDay, string motanavebDay,
                                                string motavaliDay, string maxIoRequestInPeriod, string maxMorInPeriod,
                                                string missionPreday, string missionNextDay, string extraworkPreDay,
                                                string extraWorkNextDay, string maxVacation,
                                                string ewStatusAfterDeadLine, string ioStatusAfterDeadLine,
                                                string vacStatusAfterDeadLine, string misStatusAfterDeadLine,
                                                string deadLineConfirmExtraWork, string deadLineConfirmIo,
                                                string deadLineConfirmVacation, string deadLineConfirmMission,
                                                string missionCount, string vacationCount, string teloranceForBeginTimeVacation,
                                                string teloranceForBeginTimeMission, string limitOnTimmingMissionLength,
                                                string maxMisInDay,
                                                string beginTimeVacationCount, string beginTimeMissionCount,
                                                string extraWorkOffDaysStartTime, string extraWorkOffDaysEndTime,
                                                string extraWorkAgreementOffDaysStartTime, string extraWorkAgreementOffDaysEndTime,
                                                string extraWorkWorkDaysStartTime, string extraWorkWorkDaysEndTime,
                                                string missionsOffDaysStartTime, string missionsOffDaysEndTime,
                                                string missionsAgreementOffDaysStartTime, string missionsAgreementOffDaysEndTime,
                                                string missionsWorkDaysStartTime, string missionsWorkDaysEndTime)
        {
            // Runs three separate statements in this order: the limitation days, then the
            // ExtraWork windows, then the Missions windows. Nothing here wraps them in a
            // transaction, so if a later call throws, the earlier ones have already been issued.
            UpdateLimitationDays(vacationPreDay, vacationEndDay, ioEndDay, enableAfterEmployee, maxMorInDay, motanavebDay,
                                 motavaliDay, maxIoRequestInPeriod, maxMorInPeriod, missionPreday, missionNextDay, extraworkPreDay,
                                 extraWorkNextDay, maxVacation, ewStatusAfterDeadLine, ioStatusAfterDeadLine,
                                 vacStatusAfterDeadLine, misStatusAfterDeadLine, deadLineConfirmExtraWork, deadLineConfirmIo,
                                 deadLineConfirmVacation, deadLineConfirmMission, missionCount, vacationCount,
                                 teloranceForBeginTimeVacation, teloranceForBeginTimeMission, limitOnTimmingMissionLength,
                                 maxMisInDay, beginTimeVacationCount, beginTimeMissionCount);
            UpdateExtraLimitation(extraWorkOffDaysStartTime, extraWorkOffDaysEndTime, extraWorkAgreementOffDaysStartTime,
                                  extraWorkAgreementOffDaysEndTime, extraWorkWorkDaysStartTime, extraWorkWorkDaysEndTime);
            UpdateMissionsLimitation(missionsOffDaysStartTime, missionsOffDaysEndTime, missionsAgreementOffDaysStartTime,
                                     missionsAgreementOffDaysEndTime, missionsWorkDaysStartTime, missionsWorkDaysEndTime);
        }

        public static void UpdateportalAccess(String portalAccessUserName, String portalAccessPassword,
                                              String portalHomePage, String portalErrorPage, Int16 logOutMode)
        {
            // Null text arguments become empty strings, not NULL.
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@portalAccessUserName", (object)portalAccessUserName ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@portalAccessPassword", (object)portalAccessPassword ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@portalHomePage", (object)portalHomePage ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@portalErrorPage", (object)portalErrorPage ?? string.Empty)
            };

            // logOutMode is an Int16, so concatenating it adds only a number to the SQL text. The
            // table name has no DbName prefix, so this UPDATE targets webkartSetting in the
            // connection's current database, and it has no WHERE.
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams("Update webkartSetting set portalAccessUserName = @portalAccessUserName" +
                                             " , portalAccessPassword = @portalAccessPassword" +
                                             " , portalHomePage= @portalHomePage , portalErrorPage = @portalErrorPage" +
                                             " , LogOutMode =" + logOutMode, sqlParameters);
        }

        public static void UpdateSomeAddedField(String canNotAddMorInHoliday, String canNotAddMorAfterHoliday,
                                                String disableLeftMor, String saveMissionTime,
                                                string commentRequired, string commentRequiredForExtraWork,
                                                string commentRequiredForVacation, string commentRequiredForIo,
                                                string inBeginTimeVacation, string inBeginTimeMission,
                                                string checkIoInVacation, string checkIoInMission,
                                                string limitForOrdinaryVacation, Double maxhourlyVacationPerYear,bool checkBeginTimeVacationForNextDays,bool checkBeginTimeMissionForNextDays, 
                                                bool AutoAcceptGeoIo, bool CheckBeginVacationConflict)
        {
            // The double and the four flags are spliced into the SQL text rather than passed as
            // parameters. The double is formatted with the invariant culture, so 12.5 is written
            // as 12.5, never 12,5. Each bool is written as the quoted text 'True' or 'False',
            // which SQL Server converts when assigning to a bit column. Like UpdateportalAccess,
            // this targets webkartSetting without a DbName prefix.
            var sqlcommand =
                "Update webkartSetting set CanNotAddMorInHoliday = @canNotAddMorInHoliday" +
                " , CanNotAddMorAfterHoliday = @canNotAddMorAfterHoliday , DisableMorLeft= @disableLeftMor" +
                " , SaveMissionTime = @saveMissionTime, IsCommentRequired = @commentRequired" +
                ", IsCommentRequiredForExtraWork = @commentRequiredForExtraWork" +
                ", IsCommentRequiredForVacation = @commentRequiredForVacation" +
                ", IsCommentRequiredForIo = @commentRequiredForIo" +
                ", InBeginTimeVacation = @inBeginTimeVacation, InBeginTimeMission = @inBeginTimeMission" +
                ", CheckIoForFirstTimeVacation = @checkIoInVacation, CheckIoForFirstTimeMission = @checkIoInMission" +
                ", limitForOrdinaryVacation = @limitForOrdinaryVacation, MaxhourlyVacationPerYear = " + maxhourlyVacationPerYear.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", CheckBeginTimeVacationForNextDays = '" + checkBeginTimeVacationForNextDays.ToString() +
                "', CheckBeginTimeMissionForNextDays = '" + checkBeginTimeMissionForNextDays.ToString() + "' " +
                " , AutoAcceptGeoIo = '" + AutoAcceptGeoIo.ToString() + "' , CheckBeginVacationConflict = '" + CheckBeginVacationConflict.ToString() + "' ";
            // Two rules apply here. The first three values fall back to an empty string when null;
            // the rest go through ToDbValue and can become NULL. For example, "NULL" is stored as
            // written for canNotAddMorInHoliday but becomes SQL NULL for saveMissionTime.
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@canNotAddMorInHoliday", (object)canNotAddMorInHoliday ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@canNotAddMorAfterHoliday", (object)canNotAddMorAfterHoliday ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@disableLeftMor", (object)disableLeftMor ?? string.Empty),
                new System.Data.SqlClient.SqlParameter("@saveMissionTime", ToDbValue(saveMissionTime)),
                new System.Data.SqlClient.SqlParameter("@commentRequired", ToDbValue(commentRequired)),
                new System.Data.SqlClient.SqlParameter("@commentRequiredForExtraWork", ToDbValue(commentRequiredForExtraWork)),
                new System.Data.SqlClient.SqlParameter("@commentRequiredForVacation", ToDbValue(commentRequiredForVacation)),
                new System.Data.SqlClient.SqlParameter("@commentRequiredForIo", ToDbValue(commentRequiredForIo)),
                new System.Data.SqlClient.SqlParameter("@inBeginTimeVacation", ToDbValue(inBeginTimeVacation)),
                new System.Data.SqlClient.SqlParameter("@inBeginTimeMission", ToDbValue(inBeginTimeMission)),
                new System.Data.SqlClient.SqlParameter("@checkIoInVacation", ToDbValue(checkIoInVacation)),
                new System.Data.SqlClient.SqlParameter("@checkIoInMission", ToDbValue(checkIoInMission)),
                new System.Data.SqlClient.SqlParameter("@limitForOrdinaryVacation", ToDbValue(limitForOrdinaryVacation))
            };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(sqlcommand, sqlParameters);
        }

        /// <summary>
        /// The added fields together with last year's leave left and the leave-remaining switch.
        /// </summary>
        public static void UpdateSomeAddedField(String canNotAddMorInHoliday, String canNotAddMorAfterHoliday,
                                                String disableLeftMor, String lastYearMorLeft, String saveMissionTime,
                                                string commentRequired, string commentRequiredForExtraWork,
                                                string commentRequiredForVacation, string commentRequiredForIo,
                                                string inBeginTimeVacation, string inBeginTimeMission,
                                                string checkIoInVacation, string checkIoInMission,
                                                string limitForOrdinaryVacation, Double maxhourlyVacationPerYear, bool checkBeginTimeVacationForNextDays, bool checkBeginTimeMissionForNextDays,
                                                bool AutoAcceptGeoIo, bool CheckBeginVacationConflict, String disableMorRemaining)
        {
            // Passes the shared columns to the overload that takes 18 arguments, then writes
            // LastYearMorLeft and DisableMorRemaining in a second UPDATE. The first statement
            // targets the unprefixed webkartSetting, while the second uses DbName..webkartSetting.
            // They are two separate statements, in this order.
            UpdateSomeAddedField(canNotAddMorInHoliday, canNotAddMorAfterHoliday, disableLeftMor, saveMissionTime, commentRequired,
                                 commentRequiredForExtraWork, commentRequiredForVacation, commentRequiredForIo, inBeginTimeVacation,
                                 inBeginTimeMission, checkIoInVacation, checkIoInMission, limitForOrdinaryVacation,
                                 maxhourlyVacationPerYear, checkBeginTimeVacationForNextDays, checkBeginTimeMissionForNextDays,
                                 AutoAcceptGeoIo, CheckBeginVacationConflict);
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams("UPDATE " + DbName + "..webkartSetting SET LastYearMorLeft = @lastYearMorLeft" +
                                             ", DisableMorRemaining = @disableMorRemaining",
                new[]
                {
                    new System.Data.SqlClient.SqlParameter("@lastYearMorLeft", ToDbValue(lastYearMorLeft)),
                    new System.Data.SqlClient.SqlParameter("@disableMorRemaining", ToDbValue(disableMorRemaining))
                });
        }

        public static void updateClock(bool allowSelect)
        {
            // The bool becomes the literal 1 or 0 in the SQL text. There is no WHERE clause, so
            // every row changes.
            var sqlCommand = String.Format("Update {0}..webkartSetting Set clockEnabledInIO = {1}", DbName,
                                           (allowSelect ? "1" : "0"));
            BrirariaDbConnection.BrirariaExecuteNonQuery(sqlCommand);
        }

        public static void updateVacationCalendar(bool isWorkCalendar)
        {
            // Same pattern as updateClock, applied to vacationUseWorkCalendar.
            var sqlCommand = String.Format("Update {0}..webkartSetting Set vacationUseWorkCalendar = {1}", DbName,
                                           (isWorkCalendar ? "1" : "0"));
            BrirariaDbConnection.BrirariaExecuteNonQuery(sqlCommand);
        }

        public static Boolean CheckPortalAccess(String portalAccessUserName, String portalAccessPassword)
        {
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@portalAccessUserName", portalAccessUserName),
                new System.Data.SqlClient.SqlParameter("@portalAccessPassword", portalAccessPassword)
            };

            // The helper's result is converted to text; Convert.ToString turns a null result into
            // an empty string, which is not "1", so no match yields false. The extra clauses
            // reject a stored NULL or empty username or password, so blank stored credentials
            // never match, even when the caller also passes blanks. The table carries no DbName
            // prefix.
            return Convert.ToString(BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(
                " select 1 from webkartSetting where portalAccessUserName = @portalAccessUserName and portalAccessPassword= @portalAccessPassword and (portalAccessUserName is not null and portalAccessUserName <> '') and (portalAccessPassword is not null and portalAccessPassword <> '') ",
                sqlParameters)) == "1";
        }

        public static void SetActiveDirectory(String activeDirectoryName)
        {
            // Trim() runs on the argument before the query, so a null name throws
            // NullReferenceException here and nothing is written. Leading and trailing spaces are
            // stripped from the stored name.
            var sqlParameters = new[]
            {
                new System.Data.SqlClient.SqlParameter("@activeDirectoryName", activeDirectoryName.Trim())
            };
            BrirariaDbConnection.BrirariaExecuteScalarObjectWithParams(" Update " + DbName + "..webkartSetting set ActiveDirectoryName = @activeDirectoryName",
                                             sqlParameters);
        }

        public static List<String> GetAllYears()
        {
            var dstemp = BrirariaDbConnection.GetDBYears();
            // NumYears is read as a decimal, turned to text and converted to int; for example,
            // decimal 3 gives "3" and then 3. It gives the number of 4-character codes packed back
            // to back in Years.
            var numYears = Convert.ToInt32(dstemp.Tables[0].Rows[0].Field<decimal>("NumYears").ToString().Trim());
            // A NULL Years value comes back as null, and Trim then throws.
            var years = dstemp.Tables[0].Rows[0].Field<string>("Years").Trim();
            var allYears = new List<String>();
            for (var i = 0; i < numYears; i++)
            {
                // Each code is the next 4-character slice: with NumYears 2 and Years "abcdefgh",
                // the list is "abcd" then "efgh". NumYears 0 gives an empty list. If Years is
                // shorter than NumYears times 4, Substring throws ArgumentOutOfRangeException.
                allYears.Add(years.Substring(i*4, 4));
            }
            return allYears;
        }

        public static bool HasActiveYearDb()
        {
            // Same year database name that WebTablesIsComplete builds.
            var yearDb = DbName + "_" + BrirariaUtility.TodayDate()[4];
            // The name is formatted into the SQL text and matched against Master..sysDatabases.
            // The method returns true only when exactly one row matches, so zero rows gives false.
            var dbCount = BrirariaDbConnection.BrirariaExecuteReader(String.Format("Select * from Master..sysDatabases  where name = '{0}' ", yearDb))
                .Tables[0].Rows.Count;
            var hasYearDb = dbCount == 1;
            return hasYearDb;
        }
    }
}
