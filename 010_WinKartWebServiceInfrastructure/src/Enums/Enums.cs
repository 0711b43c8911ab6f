/*
 * Declares enumerations nested in the Enums class. Most are plain enums whose members count up
 * from zero unless a value is set. ExtraWorking and Operation are [Flags] bit sets whose members
 * combine, and MessageResultNumber and WorkGroupType pin explicit numbers. Adding or reordering a
 * member of an implicitly numbered enum changes the value of every member after it, which matters
 * wherever those numbers are stored or compared.
 */
using System;
namespace WinKartWebService.Infrastructure.Enums
{
    public class Enums
    {
        public Enums()
        { }
        /// <summary>
        /// No member is 0, so a field that was never set holds an unnamed 0 rather than Periodic or
        /// Monthly.
        /// </summary>
        public enum CalculationType
        {
            Periodic = 1,
            Monthly = 2
        }
        /// <summary>
        /// Values run from 0 to 13, with Ok as 13, so success is the last value rather than 0.
        /// </summary>
        public enum ErrorSavePage
        {
            TimingMission,
            DailyMission,
            TimingVacation,
            DailyVacation,
            InvalidRuleInfo,
            ServiceDelay,
            NegativeForPeriod,
            NegativeForMonth,
            BetweenHoliday,
            YesterdayToday,
            TomarrowToday,
            EspecificExtraWork,
            ExtraWorkPermission,
            Ok
        }
        public enum ErrorType
        {
            /// <summary>
            /// Nothing is -1 and Unknown is 0; the rest count up from 1, so NoRuleInfo is 6 and
            /// DuplicateMonthlyOvertime is 22.
            /// </summary>
            Nothing = -1,
            Unknown = 0,
            WrongSelectedDates,
            EDateLessThanBDate,
            SelectedDateGreaterthanOneDay,
            BTimeGreaterthanETime,
            BtimeEqualEtime,
            NoRuleInfo,
            DuplicateTimingMission,
            DuplicateDailyMission,
            DuplicateTimingVacation,
            DuplicateDailyVacation,
            DuplicateServiceDelay,
            PeriodIsNegative,
            MonthIsNegative,
            BetweenHoliday,
            WrongEnteredData,
            WrongSelectedTimes,
            OperationFailed,
            SelectedDateGreaterthanThreeDay,
            DuplicatedRecord,
            ErrorInDatabaseOperation,
            DuplicateDaiyOvertime,
            DuplicateMonthlyOvertime
        }

        /// <summary>
        /// Each member is a single bit, so several combine in one value: Normal | InHoliday is 2 |
        /// 4 = 6, and HasFlag(InHoliday) on it returns true.
        /// </summary>
        [Flags]
        public enum ExtraWorking
        {
            None = 0,

            ExtraWork = 1 << 0,

            Normal = 1 << 1,

            InHoliday = 1 << 2,

            InMission = 1 << 3,

            Special = 1 << 4
        }

        /// <summary>
        /// Each member is a single bit: Vacation | Permmited is 1 | 64 = 65, and ToString on it
        /// gives "Vacation, Permmited". None, which is 0, means no bit is set.
        /// </summary>
        [Flags]
        public enum Operation
        {
            None = 0,

            Vacation = 1 << 0,

            Mission = 1 << 1,

            Delay = 1 << 2,

            Rush = 1 << 3,

            Absent = 1 << 4,

            Exit = 1 << 5,

            Permmited = 1 << 6,

            NonPermmited = 1 << 7,
        }

        /// <summary>
        /// Edit is 0, so a PageMode field that was never set reads as Edit.
        /// </summary>
        public enum PageMode
        {
            Edit, Insert, Delete
        }

        /// <summary>
        /// Introduction is 0 and Default is 12, so a PageType field that was never set reads as
        /// Introduction, not Default.
        /// </summary>
        public enum PageType
        {
            Introduction,
            JobInfo,
            WorkRule,
            DailyVacation,
            TimmingVacation,
            DailyMission,
            TimmingMission,
            DailyOverTime,
            MonthlyOverTime,
            ExtraWork,
            Io,
            Login,
            Default
        }

        /// <summary>
        /// Only four values exist, 0 to 3. Both is 3, which equals OnlyForPeriod | OnlyForMonth
        /// numerically even though the enum has no [Flags] attribute.
        /// </summary>
        public enum ShowMessageForNegVac
        {
            No, OnlyForPeriod, OnlyForMonth, Both,
            /// <summary>
            /// These names are aliases: None, No and DoNotShowAnything are all 0, and ToString on a
            /// value with several names may return any of them.
            /// </summary>
            None = No, OnlyPeriodic = OnlyForPeriod, OnlyMonthly = OnlyForMonth,
            DoNotShowAnything = No, ShowForPeriod = OnlyForPeriod, ShowForMonth = OnlyForMonth
        }

        /// <summary>
        /// کدهای خطای ماموریت روزانه و اضافه کار ماهانه؛ هم شماره با کدهای مرخصی
        /// </summary>
        public enum MessageResultNumber
        {
            /// <summary>
            /// Values are set explicitly and leave gaps, so casting an in-between number such as 7
            /// gives an unnamed value instead of failing.
            /// </summary>
            InvalidRuleInfo = 6,
            DuplicateDailyMission = 8,
            DuplicateTimingVacataion = 9,
            DuplicateDailyVacataion = 10,
            DuplicateServiceException = 11,
            DuplicateTimingMission = 15,
            ErrorInternalDatabase = 17,
            OverTimeRequestCriticalLimit = 21
        }

        /// <summary>
        /// کدهای خطای ماموریت ساعتی و اضافه کار خاص
        /// </summary>
        public enum ErrorService
        {
            /// <summary>
            /// Unknown is 0, and the later members follow from 1 to 13 in declaration order.
            /// </summary>
            Unknown = 0,
            InvalidParameters,
            MissonValidDate,
            PayValidTime,
            InvalidDateRange,
            InvalidTime,
            InvalidTimeRange,
            EqualBeginEndTime,
            InvalidMissionPage,
            MissonDuplicatedVacation,
            MissionDuplicated,
            MissonDuplicatDailyVacation,
            MissonDuplicatedDelayWork,
            MissionDailyMissionDuplicated
        }

        /// <summary>
        /// نوع گروه های کاری
        /// </summary>
        public enum WorkGroupType
        {
            /// <summary>
            /// شیفت کار
            /// </summary>
            ShitfKar = 5
        }
    }
}
