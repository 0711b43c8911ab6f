/*
 * Holds plain data classes nested inside Entities, used as property bags with no behaviour beyond
 * auto-properties. Most dates, times and durations are typed as string, so their format is
 * whatever the producer writes, and nothing here checks it or enforces begin-before-end. Numeric
 * fields are mostly decimal?, so an absent value stays null rather than becoming 0. A few fields
 * use int, long or the flag enums from Enums. Two pairs of classes match property names, one typed
 * and one all-string, for copying between them.
 */
using System;
using System.ComponentModel;
using WinKartWebService.Infrastructure.Enums;

namespace WinKartWebService.Infrastructure.Entities
{
    /// <summary>
    /// Entities is only a container: its nested classes are referred to as Entities.IoInfo and so
    /// on, and an Entities instance holds nothing.
    /// </summary>
    public class Entities
    {
        public Entities()
        { }

        /// <summary>
        /// Every property is a string that starts as null, and nothing here requires BeginDate to
        /// come before EndDate.
        /// </summary>
        public class IoInfo
        {
            public string PerNo { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            public string Descript { get; set; }
        }

        public class NewIoInfo
        {
            public string RowNumber { get; set; }

            public string PerNo { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            /// <summary>
            /// Duration and DurationHM are separate strings, and nothing keeps them in step with
            /// each other or with the begin and end values.
            /// </summary>
            public string Duration { get; set; }

            public string DurationHM { get; set; }

            /// <summary>
            /// RowNumber and TotalRowNumber are strings, so ordering by them compares text: "10"
            /// sorts before "9".
            /// </summary>
            public string TotalRowNumber { get; set; }
        }

        /// <summary>
        /// KartNo, PerNo and the date and time fields are text, while the remaining fields use
        /// nullable decimals, an int, a byte array and a bool.
        /// </summary>
        public class EmployeeIO
        {
            public string KartNo { get; set; }

            public string PerNo { get; set; }

            public string Date { get; set; }

            public string Time { get; set; }

            public string CardDate { get; set; }

            public string CardTime { get; set; }

            public string SpecialCardNumber { get; set; }

            /// <summary>
            /// ComCode and FromWeb are decimal?, so null marks a value that was never set, apart
            /// from 0.
            /// </summary>
            public decimal? ComCode { get; set; }

            public string ClockKey { get; set; }

            public string ClockNumber { get; set; }

            /// <summary>
            /// IoType is a plain int, so an object created without setting it reads as type 0.
            /// </summary>
            public int IoType { get; set; }

            public decimal? FromWeb { get; set; }

            /// <summary>
            /// IoPic is an array reference: assigning it shares the same bytes rather than copying
            /// them, and it stays null until set. FingerPrint starts as false.
            /// </summary>
            public byte[] IoPic { get; set; }

            public bool FingerPrint { get; set; }
        }

        /// <summary>
        /// All twelve fields are text, including Duration and the Holiday value.
        /// </summary>
        public class EmployeeIoDetails
        {
            public string BeginDate { get; set; }

            public string BeginTime { get; set; }

            public string EndDate { get; set; }

            public string EndTime { get; set; }

            public string Duration { get; set; }

            public string DMP { get; set; }

            public string EnterDayName { get; set; }

            public string Vacation { get; set; }

            public string Mission { get; set; }

            public string Io { get; set; }

            public string ExtraWork { get; set; }

            public string Holiday { get; set; }
        }

        /// <summary>
        /// Mixes string fields with two int fields; Type is a string even though IO_Type and Status
        /// are numbers.
        /// </summary>
        public class EmployeeMergeIo
        {
            public string BeginDate { get; set; }

            public string BeginTime { get; set; }

            public string EndDate { get; set; }

            public string EndTime { get; set; }

            public string Perno { get; set; }

            public string EnterDayName { get; set; }

            public string ExitDayName { get; set; }

            /// <summary>
            /// در فایل امبدد برای مرخصی 1 و ماموریت 2 است
            /// </summary>
            public string Type { get; set; }

            /// <summary>
            /// IO_Type and Status default to 0. StatusName is stored apart from Status, and nothing
            /// here derives one from the other.
            /// </summary>
            public int IO_Type { get; set; }

            public string Position { get; set; }

            public int Status { get; set; }

            public string StatusName { get; set; }

        }

        /// <summary>
        /// Most counters are decimal?, and arithmetic with any null operand gives null: 2 + null is
        /// null. A total built from these fields needs ?? 0 or similar to count a missing value as
        /// zero.
        /// </summary>
        public class MonthlyWork
        {
            /// <summary>
            /// RowNumber and TotalRow (Int64) and Month (decimal) are not nullable, so they read as
            /// 0 when never set.
            /// </summary>
            public Int64 RowNumber { get; set; }

            public string PerNo { get; set; }

            public decimal Month { get; set; }

            public decimal? DaysPresent { get; set; }

            public decimal? NumberOfWorkedDays { get; set; }

            public decimal? AmountOfAuthorizedRush { get; set; }

            public decimal? NumberOfAuthorizedRush { get; set; }

            public decimal? HolidayUnauthorizedOvertime { get; set; }

            public decimal? HolidayAuthorizedOvertime { get; set; }

            public decimal? OvertimeInMission { get; set; }

            public decimal? NormalUnauthorizedOvertime { get; set; }

            public decimal? NormalAuthorizedOvertime { get; set; }

            public decimal? SpecialOvertime { get; set; }

            public decimal? TotalOvertime { get; set; }

            public decimal? NumberOfForgivenessRush { get; set; }

            public decimal? NumberOfForgivenessDelay { get; set; }

            public decimal? DayOfAttachedHoliday { get; set; }

            public decimal? HourOfAttachedHoliday { get; set; }

            public decimal? DayOfAttachedFrationHoliday { get; set; }

            public decimal? HourOfAttachedFrationHoliday { get; set; }

            public decimal? VacationDedaction { get; set; }

            public decimal? AmountOfAuthorizedDelay { get; set; }

            public decimal? NumberOfAuthorizedDelay { get; set; }

            public decimal? PaidVacation { get; set; }

            public decimal? UnpaidVacation { get; set; }

            public decimal? VacationWithPay { get; set; }

            public decimal? Mission { get; set; }

            public decimal? VacationRemaind { get; set; }

            public decimal? VacationQuota { get; set; }

            public decimal? NightWork { get; set; }

            public decimal? FractionOfTotalWork { get; set; }

            public decimal? Absence { get; set; }

            public decimal? NoAbsence { get; set; }

            public decimal? Rush { get; set; }

            public decimal? NoRush { get; set; }

            public decimal? UnAuthorizedExit { get; set; }

            public decimal? TotalDelay { get; set; }

            public decimal? NoDelay { get; set; }

            public decimal? NumberOfUnAuthorizedExit { get; set; }

            public decimal? SpecialWorkFraction { get; set; }

            public decimal? YearlyVacation { get; set; }

            public decimal? DayWithPay { get; set; }

            public decimal? PresentInDailyMission { get; set; }

            public decimal? PresentInDailyVacation { get; set; }

            public decimal? ServiceDelay { get; set; }

            public decimal? TotalFunctionality { get; set; }

            public decimal? PresentInWorkplace { get; set; }

            public decimal? TransportationCosts { get; set; }

            public decimal? CostOfFood { get; set; }

            public decimal? UsedHolidayYearlyVacation { get; set; }

            public decimal? SpecailVacation { get; set; }

            public decimal? FractionOfSpecialVacation { get; set; }

            public decimal? WorkGroup { get; set; }

            /// <summary>
            /// SectionCode is the only text field among the counters, so it keeps leading zeros
            /// that a numeric type would drop.
            /// </summary>
            public string SectionCode { get; set; }

            public decimal? FunctionalityCalender { get; set; }

            public decimal? HolidayOvertimeInMission { get; set; }

            public decimal? NotHolidayOvertimeInMission { get; set; }

            public decimal? UnauthorizedOvertimeInBreak { get; set; }

            public decimal? AuthorizedOvertimeInBreak { get; set; }

            public decimal? MoreWork { get; set; }

            public decimal? LowWork { get; set; }

            public decimal? WorkBound { get; set; }

            public decimal? VacationTheReaminingAmountUsedLastYear { get; set; }

            public decimal? PercentShift10 { get; set; }
            public decimal? PercentShift15 { get; set; }
            public decimal? PercentShift22 { get; set; }
            public decimal? PercentShift35 { get; set; }
            public decimal? CalenderCode { get; set; }

            /// <summary>
            /// EditedBy and LastEditDate are both strings, so the edit date has no fixed format at
            /// this level.
            /// </summary>
            public string EditedBy { get; set; }

            public string LastEditDate { get; set; }

            public Int64 TotalRow { get; set; }
        }

        /// <summary>
        /// The first nine fields hold identifiers, dates, times and a type. The two bool flags
        /// default to false, and CalculationType, an int?, defaults to null.
        /// </summary>
        public class Vacation
        {
            public decimal? PageNo { get; set; }

            public string PerNo { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string Descript { get; set; }

            public string RecDate { get; set; }

            /// <summary>
            /// Type is a non-nullable decimal, so a Vacation created without it reads as type 0,
            /// not null.
            /// </summary>
            public decimal Type { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            /// <summary>
            /// آیا اجاره ثبت مرخصی با مانده منفی وجود دارد با خیر؟
            /// </summary>
            public bool AllowRegisterEvanNagative { get; set; }

            /// <summary>
            /// آیا اجازه ثبت در ادامه مرخصی های تسویه حساب شده وجود دارد با خیر؟
            /// </summary>
            public bool AllowAddVacationAfterHoliday { get; set; }

            /// <summary>
            /// دست نشان بودن یا نبودن مرخصی
            /// </summary>
            public int? CalculationType { get; set; }
        }

        /// <summary>
        /// Repeats Vacation's first nine fields with the same names and types, then adds City as
        /// decimal? and Location as string.
        /// </summary>
        public class Mission
        {
            public decimal? PageNo { get; set; }

            public string PerNo { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string Descript { get; set; }

            public string RecDate { get; set; }

            public decimal Type { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            public decimal? City { get; set; }

            public string Location { get; set; }
        }

        /// <summary>
        /// RuleNo is a non-nullable decimal, while WorkGroup and PatternId are decimal?. IsShiftKar
        /// is a string rather than a bool, so any test on it compares text.
        /// </summary>
        public class RRule
        {
            public string PersonId { get; set; }

            public decimal RuleNo { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string KartNo { get; set; }

            public string RegDate { get; set; }

            public string Section { get; set; }

            public decimal? WorkGroup { get; set; }

            public string SpesificKartNo { get; set; }

            public string IsShiftKar { get; set; }

            public decimal? PatternId { get; set; }
        }

        /// <summary>
        /// Has the same six fields as IoInfo, with the same names and types, plus a nullable
        /// PageNo.
        /// </summary>
        public class DailyOvertime
        {
            public decimal? PageNo { get; set; }

            public string PerNo { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            public string Descript { get; set; }
        }

        public class MonthlyOvertime
        {
            public decimal? PageNo { get; set; }

            public string PerNo { get; set; }

            public string Descript { get; set; }

            /// <summary>
            /// Mah is an int that defaults to 0.
            /// </summary>
            public int Mah { get; set; }
            
            /// <summary>
            /// DescriptionAttribute is metadata read through reflection or TypeDescriptor. It
            /// validates nothing, so text in any other format is stored unchanged.
            /// </summary>
            [Description("فرمت مانند 125:00")]
            public string Permmited { get; set; }
        }


        /// <summary>
        /// Amount is a string, so any arithmetic on it must parse it first.
        /// </summary>
        public class SpecialDailyOvertime
        {
            public decimal? PageNo { get; set; }

            public string PerNo { get; set; }

            public string Date { get; set; }

            public string Amount { get; set; }

            public string Descript { get; set; }
        }


        /// <summary>
        /// This class-level Description is metadata only and does not change how the class behaves.
        /// </summary>
        [Description("کلاس اضافه کار ویژه ماهانه")]
        public class SpecialMonthlyOvertime
        {
            public decimal? PageNo { get; set; }

            public string PerNo { get; set; }
            
            public int Month { get; set; }

            [Description("فرمت مانند 125:00")]
            public string Amount { get; set; }

            public string Descript { get; set; }
        }

        /// <summary>
        /// ActionType is a non-nullable decimal defaulting to 0; the user code, action date, time
        /// and year are plain strings.
        /// </summary>
        public class LogDbParameters
        {
            public string UserCode { get; set; }
            public string ActionDate { get; set; }
            public string ActionTime { get; set; }
            public decimal ActionType { get; set; }
            public string RecYear { get; set; }            
        }

        /// <summary>
        /// ShiftType (decimal?) and Indecisive (int?) can be null, which keeps "not given" apart
        /// from 0.
        /// </summary>
        public class ServLate
        {
            public decimal? PageNo { get; set; }

            public string PerNo { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            public string Descript { get; set; }

            public string RecDate { get; set; }

            public decimal? ShiftType { get; set; }

            public int? Indecisive { get; set; }
        }

        /// <summary>
        /// Ten of the twelve fields are int and default to 0, so a zero cannot tell an unset field
        /// from a real zero. Only PeriodName and MonthName are strings.
        /// </summary>
        public class RemainVacation
        {
            public int Period { get; set; }

            public int Month { get; set; }

            public int YearPeriod { get; set; }

            public int YearMonth { get; set; }

            public int CurrentPeriod { get; set; }

            public int CurrentMonth { get; set; }

            public string PeriodName { get; set; }

            public string MonthName { get; set; }

            public int RemainUpToNowPeriod { get; set; }

            public int RemainUpToNowMonth { get; set; }

            public int RemainUpToEndOfThisYearPeriodic { get; set; }

            public int RemainUpToEndOfThisYearMonthly { get; set; }
        }

        /// <summary>
        /// Has the same twelve property names as RemainVacation, but every field is a string.
        /// Copying into RemainVacation means parsing each numeric field: int.Parse throws on null
        /// or empty text, where int.TryParse returns false.
        /// </summary>
        public class ReadRemainVacation
        {
            public string Period { get; set; }

            public string Month { get; set; }

            public string YearPeriod { get; set; }

            public string YearMonth { get; set; }

            public string CurrentPeriod { get; set; }

            public string CurrentMonth { get; set; }

            public string PeriodName { get; set; }

            public string MonthName { get; set; }

            public string RemainUpToNowPeriod { get; set; }

            public string RemainUpToNowMonth { get; set; }

            public string RemainUpToEndOfThisYearPeriodic { get; set; }

            public string RemainUpToEndOfThisYearMonthly { get; set; }
        }

        /// <summary>
        /// PermmitedUnderWork and NonPermmitedUnderWork use the [Flags] Operation enum, and
        /// ExtraWork uses ExtraWorking, so one field can hold several bits. For example, Vacation |
        /// Permmited stores 65 and ExtraWork | InHoliday stores 5. Unset enum fields read as None
        /// (0), and the duration ints default to 0.
        /// </summary>
        public class OperationDetails
        {
            public string PerNo { get; set; }

            public string Date { get; set; }

            public string EntryTime { get; set; }

            public string ExitTime { get; set; }

            public int WorkAttendance { get; set; }

            public Enums.Enums.Operation PermmitedUnderWork { get; set; }

            public int PermmitedUnderWorkDuration { get; set; }

            public int VacationMissionType { get; set; }

            public Enums.Enums.ExtraWorking ExtraWork { get; set; }

            public int ExtraWorkDuration { get; set; }

            public Enums.Enums.Operation NonPermmitedUnderWork { get; set; }

            public int NonPermmitedUnderWorkDuration { get; set; }

            public int Holiday { get; set; }
        }

        /// <summary>
        /// Has the thirteen field names of OperationDetails plus DayName, all as strings. Copying a
        /// flag value with ToString gives text such as "Vacation, Permmited" for 65, unless it is
        /// mapped some other way.
        /// </summary>
        public class PersianOperationDetails
        {
            public string DayName { get; set; }

            public string PerNo { get; set; }

            public string Date { get; set; }

            public string EntryTime { get; set; }

            public string ExitTime { get; set; }

            public string WorkAttendance { get; set; }

            public string PermmitedUnderWork { get; set; }

            public string PermmitedUnderWorkDuration { get; set; }

            public string VacationMissionType { get; set; }

            public string ExtraWork { get; set; }

            public string ExtraWorkDuration { get; set; }

            public string NonPermmitedUnderWork { get; set; }

            public string NonPermmitedUnderWorkDuration { get; set; }

            public string Holiday { get; set; }
        }

        /// <summary>
        /// Every field is a string, grouped by name prefix into mission, vacation, overtime and
        /// absence values.
        /// </summary>
        public class CollectedOperationDetails
        {
            public string TimmingMission { get; set; }
            public string DailyMission { get; set; }

            public string PaidTimmingVacation { get; set; }
            public string PaidDailyVacation { get; set; }
            public string PaidMeritTimmingVacation { get; set; }
            public string PaidMeritDailyVacation { get; set; }

            public string NonPaidTimmingVacation { get; set; }
            public string NonPaidDailyVacation { get; set; }

            public string PermmitedNormalExtrawork { get; set; }
            public string PermmitedInHolidayExtrawork { get; set; }
            public string PermmitedInMissionExtrawork { get; set; }
            public string PermmitedSpecialExtrawork { get; set; }

            public string NotPermmitedNormalExtrawork { get; set; }
            public string NotPermmitedInHolidayExtrawork { get; set; }

            public string TimmingAbsent { get; set; }
            public string DailyAbsent { get; set; }
            public string PermmitedAbsent { get; set; }

            /// <summary>
            /// The Summerized fields are stored values; nothing in this class computes them from
            /// the detail fields above.
            /// </summary>
            public string SummerizedMission { get; set; }
            public string SummerizedPaidVacation { get; set; }
            public string SummerizedNonPaidVacation { get; set; }
            public string SummerizedPermmitedExtrawork { get; set; }
            public string SummerizedNotPermmitedExtrawork { get; set; }
            public string SummerizedAbsent { get; set; }
            public string SummerizedWorkAttendance { get; set; }
        }

        /// <summary>
        /// RowNumber and TotalRow are strings here, while MonthlyWork uses Int64 for the same
        /// names.
        /// </summary>
        public class VacationMissionList
        {
            public string RowNumber { get; set; }

            public string Perno { get; set; }
            
            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string BeginDate { get; set; }

            public string EndDate { get; set; }

            public string BeginTime { get; set; }

            public string EndTime { get; set; }

            public string VacationType { get; set; }

            public string MissionType { get; set; }

            public string Amount { get; set; }

            public string FinalConfirm { get; set; }

            public string TotalRow { get; set; }
        }

        /// <summary>
        /// Enter and exit each carry their own date, time, device ID and device name, so one object
        /// can pair two readings taken on different devices.
        /// </summary>
        public class ClockDump
        {
            public string ClockDateEnter { get; set; }

            public string ClockDateExit { get; set; }

            public string DeviceIDEnter { get; set; }

            public string DeviceNameEnter { get; set; }

            public string DeviceIDExit { get; set; }

            public string DeviceNameExit { get; set; }

            public string KartNo { get; set; }

            public string PerNo { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string ClockTimeEnter { get; set; }

            public string ClockTimeExit { get; set; }

            public string TotalRow { get; set; }
        }

        /// <summary>
        /// Property names here are lower-case, unlike the other classes, so anything that matches
        /// members by exact name with case sensitivity must use this casing.
        /// </summary>
        public class CustomOperationDetail
        {
            public string perno { get; set; }
            public string date { get; set; }

            public string nightWork { get; set; }
            public string holidayWork { get; set; }
            public string fridayWork { get; set; }

            public string treatmentVacation { get; set; }
            public string noPayVacation { get; set; }
            public string remainVacation { get; set; }
        }
    }
}
