/*
 * Defines plain data-carrying classes nested inside WebEntities: request shapes, list rows, admin
 * page-state flags, day and period totals, personnel rows, settings, messages and portal values.
 * None of them has methods or validation, so every rule about what a value means lives in the code
 * that fills or reads them. Strings without an initializer start null, while those set to
 * string.Empty start empty, so readers must handle both. The same member name often has different
 * types across classes, as with Status, PageNo, IsDaily, Id and Io_Type, so copying between them
 * needs explicit conversion.
 */
using System;
using System.Collections.Generic;



namespace WebKartLib.Infrastructure.WebEntities
{
    /// <summary>
    /// The outer class only acts as a container: a nested type is created as, for example, new
    /// WebEntities.WebVacation(), with no WebEntities instance needed.
    /// </summary>
    public class WebEntities
    {

        /// <summary>
        /// A nested class can reach this instance field only through a WebEntities instance, and
        /// none of the nested classes holds one.
        /// </summary>
        string _ioType;



        /// <summary>
        /// A name/code pair with a decimal Code. Unlike VacationType and MissionType, it has no
        /// IsDaily member.
        /// </summary>
        public class VacationMissioTypeApprovesOrOther
        {
            public string Name { get; set; }
            public decimal Code { get; set; }
        }


        /// <summary>
        /// IsDaily is a decimal here, but a bool in WebVacation and an int in WebVacationList, so
        /// copying it across needs an explicit conversion.
        /// </summary>
        public class VacationType
        {
            public string Name { get; set; }
            public decimal Code { get; set; }
            public decimal IsDaily { get; set; }
        }

        /// <summary>
        /// Has the same members and types as VacationType, but it is a separate type, so values
        /// must be copied member by member.
        /// </summary>
        public class MissionType
        {
            public string Name { get; set; }
            public decimal Code { get; set; }
            public decimal IsDaily { get; set; }
        }

        /// <summary>
        /// Code is a string, so section codes compare as text: "01" and "1" are different values.
        /// </summary>
        public class SectionType
        {
            public string Name { get; set; }
            public string Code { get; set; }
        }

        /// <summary>
        /// Five int counters, each 0 on construction, so a count that is never set reads as 0
        /// rather than as missing.
        /// </summary>
        public class AllStateForAdmin
        {
            public int VactionNum { get; set; }
            public int MissionNum { get; set; }
            public int IoNum { get; set; }
            public int EwNum { get; set; }
            public int SpecificEwNum { get; set; }


        }

        /// <summary>
        /// A new instance has empty BeginTime and EndTime but null BeginDate and EndDate, because
        /// only the time members have initializers.
        /// </summary>
        public class WebVacation
        {
            public string PageNo { get; set; }
            public string PerNo { get; set; }
            public string BeginDate { get; set; }
            public string BeginTime { get; set; } = string.Empty;
            public string EndDate { get; set; }
            public string EndTime { get; set; } = string.Empty;
            public int Status { get; set; }
            /// <summary>
            /// Nullable, so it has three states. A direct cast to bool throws when the value is
            /// null, so readers must check HasValue first.
            /// </summary>
            public Boolean? IsTransfer { get; set; }
            public decimal Type { get; set; }
            public string Section { get; set; }
            public string UserDescription { get; set; }
            string _rejectCommand;
            public string RejectCommand { get; set; }
            
            public string LastChangeDate { get; set; }
            public bool IsDaily { get; set; }
            public string PersonName { get; set; }
            public string ApprovedPerson { get; set; }
            public int DB { get; set; }
            /// <summary>
            /// Reads false unless the code filling the object sets it.
            /// </summary>
            public bool AbleToDeleteThisPage { get; set; }

        }

        /// <summary>
        /// Year is a string here but an int in WebVacationList and WebMissionList. Name and
        /// PersonName start empty rather than null.
        /// </summary>
        public class WebVacationMissionListForAdmin
        {
            public long Row_Number { get; set; }
            public string Pageno { get; set; }
            public string Perno { get; set; }
            public string Section { get; set; }
            public string BeginDate { get; set; }
            public string BeginTime { get; set; } = string.Empty;
            public string EndDate { get; set; }
            public string EndTime { get; set; } = string.Empty;
            public int Status { get; set; }
            public string Year { get; set; }
            public decimal Type { get; set; }
            public string LastChangeDate { get; set; }
            public string StatusType { get; set; }
            public string Name { get; set; } = string.Empty;
            public string PersonName { get; set; } = "";
        }

        /// <summary>
        /// Matches WebMissionList member for member in name and type, except that RecDate stands
        /// where that class has IssueDate.
        /// </summary>
        public class WebVacationList
        {
            public long Row_Number { get; set; }
            public string Pageno { get; set; }
            public string BeginDate { get; set; }
            public string BeginTime { get; set; } = string.Empty;
            public string EndDate { get; set; }
            public string EndTime { get; set; } = string.Empty;
            public string RecDate { get; set; }
            public int Status { get; set; }
            public int Year { get; set; }
            public int DBKind { get; set; }
            public decimal Type { get; set; }
            public int IsDaily { get; set; }
            public string Name { get; set; }
            public string StatusType { get; set; }
            public bool AbleToDeleteRejectedPage { get; set; }
        }

        /// <summary>
        /// Five independent flags: nothing here stops several of them being true at once, so
        /// readers decide precedence. It is the only page-state class with an Edit flag.
        /// </summary>
        public class WebVacationPageStateForAdmin
        {
            public Boolean Approve { get; set; }
            public Boolean Reject { get; set; }
            public Boolean Return { get; set; }
            public Boolean Delete { get; set; }
            public Boolean Edit { get; set; }
            public int Status { get; set; }
            public string UserDescription { get; set; }
        }

        /// <summary>
        /// Adds location and city members to the vacation shape. City is a decimal code and
        /// CityName is a separate string, and this class does not keep the two in step.
        /// </summary>
        public class WebMission
        {
            public string PageNo { get; set; }
            public string PerNo { get; set; }
            public string BeginDate { get; set; }
            public string BeginTime { get; set; } = string.Empty;
            public string EndDate { get; set; }
            public string EndTime { get; set; } = string.Empty;
            public int Status { get; set; }
            public Boolean? IsTransfer { get; set; }
            public decimal Type { get; set; }
            public string UserDescription { get; set; }
            string _rejectCommand;
            public string RejectCommand { get; set; }
            public string Location { get; set; }
            public decimal City { get; set; }
            public string CityName { get; set; }
            public string LastChangeDate { get; set; }
            public bool IsDaily { get; set; }
            public string Name { get; set; }
            public string IssueDate { get; set; }
            public string ApprovedPerson { get; set; }
            public int DB { get; set; }
            public string Section { get; set; }
            /// <summary>
            /// Starts empty here, whereas WebVacation.PersonName starts null.
            /// </summary>
            public string PersonName { get; set; } = string.Empty;
            public bool AbleToDeleteThisPage { get; set; }
        }

        public class WebMissionList
        {
            public long Row_Number { get; set; }
            public string Pageno { get; set; }
            public string BeginDate { get; set; }
            public string BeginTime { get; set; } = string.Empty;
            public string EndDate { get; set; }
            public string EndTime { get; set; } = string.Empty;
            public string IssueDate { get; set; }
            public int Status { get; set; }
            public int Year { get; set; }
            public int DBKind { get; set; }
            public decimal Type { get; set; }
            public int IsDaily { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// This text sits beside the numeric Status, and the class does not derive one from the
            /// other.
            /// </summary>
            public string StatusType { get; set; }
            public bool AbleToDeleteRejectedPage { get; set; }
        }


        /// <summary>
        /// PageNo is an int here but a string in WebMission. For example, "0012" becomes 12 when
        /// moved into this type and loses its leading zeros.
        /// </summary>
        public class WebMissionHour
        {
            public long Row_Number { get; set; }
            public string PerNo { get; set; }
            public int PageNo { get; set; }
            public string BeginDate { get; set; }
            public string BeginTime { get; set; } = string.Empty;
            public string EndDate { get; set; }
            public string EndTime { get; set; } = string.Empty;
            public string UserDescription { get; set; }
            public int Status { get; set; }
            public string DayName { get; set; }
            public string DayDate { get; set; }
        }


        public class WebMissionPageStateForAdmin
        {
            public Boolean Approve { get; set; }
            public Boolean Reject { get; set; }
            public Boolean Return { get; set; }
            public Boolean Delete { get; set; }
            public int Status { get; set; }
            public string UserDescription { get; set; }
        }

        /// <summary>
        /// MachineNo is a string, so it can be matched directly against the string ClockMachineNo
        /// of the in/out rows.
        /// </summary>
        public class ClockList
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string MachineNo { get; set; }
        }

        /// <summary>
        /// Io_Type is an int here but a string in WebIoDetailList. Id is an int here but a long in
        /// WebIoDetailList, so a detail Id above 2,147,483,647 does not fit this class. ClockDate
        /// and ClockTime start null, while the request and clock-name fields start empty.
        /// </summary>
        public class WebIoList
        {
            public long Row_Number { get; set; }
            public string RequestDate { get; set; } = string.Empty;
            public string RequestTime { get; set; } = string.Empty;
            public string ClockMachineNo { get; set; } = string.Empty;
            public string ClockDate { get; set; }
            public string ClockTime { get; set; }
            public string ClockName { get; set; } = string.Empty;
            public string Perno { get; set; }
            public int Io_Type { get; set; }
            public int Status { get; set; }
            public int EvacuationSystem { get; set; }
            public int Id { get; set; }
            public int DBKind { get; set; }
            public string StatusType { get; set; }
            public string Io { get; set; }
            public bool AbleToDeleteRejectedPage { get; set; }
        }


        /// <summary>
        /// Type and Io_Type are separate ints next to the text Io, and this class does not keep
        /// them consistent. PageNo is an int, unlike the string Pageno in
        /// WebVacationMissionListForAdmin.
        /// </summary>
        public class WebIoListForAdmin
        {
            public long Row_Number { get; set; }
            public int PageNo { get; set; }
            public string Perno { get; set; }
            public string PersonName { get; set; } = string.Empty;
            public string Section { get; set; }
            public string RequestDate { get; set; } = string.Empty;
            public string ClockDate { get; set; }
            public string ClockName { get; set; } = string.Empty;
            public string RequestTime { get; set; } = string.Empty;
            public int Status { get; set; }
            public int Type { get; set; }
            public int Io_Type { get; set; }
            public int EvacuationSystem { get; set; }
            public string LastChangeDate { get; set; } = string.Empty;
            public string ClockTime { get; set; }
            public string StatusType { get; set; } = string.Empty;
            public string Io { get; set; }

        }


        /// <summary>
        /// Most strings start empty, but KartNo, ClockDate, ClockTime, Perno, Io_Type and Code
        /// start null.
        /// </summary>
        public class WebIoDetailList
        {
            public long Id { get; set; }
            public string KartNo { get; set; }
            public string RequestDate { get; set; } = string.Empty;
            public string RequestTime { get; set; } = string.Empty;
            public string ClockMachineNo { get; set; } = string.Empty;
            public string ClockDate { get; set; }
            public string ClockTime { get; set; }
            public string ClockName { get; set; } = string.Empty;
            public string LastChangeDate { get; set; } = string.Empty;
            public string Perno { get; set; }
            public string Io_Type { get; set; }
            public int Status { get; set; }
            public string PersonName { get; set; } = string.Empty;
            public string UserDescription { get; set; } = string.Empty;
            public string AdminDescription { get; set; } = string.Empty;
            public string ApprovedBy { get; set; } = string.Empty;
            /// <summary>
            /// A plain bool here, so unlike WebVacation.IsTransfer it cannot express "not set" and
            /// reads false by default.
            /// </summary>
            public bool IsTransfer { get; set; }
            public string SystemName { get; set; } = string.Empty;
            public int EvacuationSystem { get; set; }
            public string Section { get; set; } = string.Empty;
            public decimal ComCode { get; set; }
            public string Code { get; set; }
        }

        /// <summary>
        /// Every string except Description starts empty. Duration is held as text, so any
        /// arithmetic on it needs parsing first.
        /// </summary>
        public class WePersonIoInfo
        {
            public string BeginDate { get; set; } = string.Empty;
            public string BeginTime { get; set; } = string.Empty;
            public string ClockName { get; set; } = string.Empty;
            public string EndDate { get; set; } = string.Empty;
            public string EndTime { get; set; } = string.Empty;
            public string Duration { get; set; } = string.Empty;
            public int DMP { get; set; }
            public string EnterDayName { get; set; } = string.Empty;
            public int Status { get; set; }
            public string Description { get; set; }
        }


        /// <summary>
        /// Carries BeginTime without a BeginDate member, while both EndDate and EndTime are
        /// present.
        /// </summary>
        public class WeIoInfoInSpecifctDate
        {
            public string Perno { get; set; }
            public string PersonName { get; set; } = string.Empty;
            public string BeginTime { get; set; } = string.Empty;
            public string EndDate { get; set; } = string.Empty;
            public string EndTime { get; set; } = string.Empty;
            public string Duration { get; set; } = string.Empty;
            public int DMP { get; set; }
            public int Status { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Identical member for member to WebMissionPageStateForAdmin, but a distinct type.
        /// </summary>
        public class WebIoInfoPageStateForAdmin
        {
            public Boolean Approve { get; set; }
            public Boolean Reject { get; set; }
            public Boolean Return { get; set; }
            public Boolean Delete { get; set; }
            public int Status { get; set; }
            public string UserDescription { get; set; }
        }

        /// <summary>
        /// DAILYABSENCE and HOLIDAY are decimals, while the other per-day amounts are strings, so
        /// only those two can be summed without parsing.
        /// </summary>
        public class WebDayWorkList
        {
            
            public string DDATE { get; set; }
            public string PERNO { get; set; }
            public decimal DAILYABSENCE { get; set; }
            public string EW_HOLINOTPERM { get; set; }
            public string EW_HOLIPERM { get; set; }
            public string EW_NORMNOTPERM { get; set; }
            public string EW_NORMPERM { get; set; }
            public string EXTRAWORKTOTAL { get; set; }
            public decimal HOLIDAY { get; set; }
            public string LEAVEOFABSNOPAY { get; set; }
            public string LEAVEOFABSPAY { get; set; }
            public string MISSION { get; set; }
            public string NONWORKTOTAL { get; set; }
            public string WORKTOTAL { get; set; }
            public string WWORK { get; set; }
            public string totalKasrKar { get; set; }
            public string DayName { get; set; }
            public string Morakhasi { get; set; }
            /// <summary>
            /// An int here, but a string in WebTotalPersonDayWorks, the class it is paired with in
            /// WebPersonDayWorksTotal.
            /// </summary>
            public int Status { get; set; }
            public string Description { get; set; }
        }


        /// <summary>
        /// The backing field has no initializer, so WebWorkDayList is null until a list is
        /// assigned. Calling Add on it before then throws NullReferenceException.
        /// </summary>
        public class WebPersonDayWorks
        {
            List<WebDayWorkList> _webWorkDayList;
            public List<WebDayWorkList> WebWorkDayList {get { return _webWorkDayList; } set {_webWorkDayList=value;}}

        }


        /// <summary>
        /// Every member is a string, Status included, so the totals must be parsed for any
        /// arithmetic and the status is compared as text.
        /// </summary>
        public class WebTotalPersonDayWorks
        {
            public string TotalEzafeKar { get; set; }
            public string TotalKasrKar { get; set; }
            public string TotalMission { get; set; }
            public string TotalMorakhasi { get; set; }
            public string TotalWork { get; set; }
            public string SelectedDay { get; set; }
            public string Status { get; set; }
            public string Description { get; set; }
        }


        /// <summary>
        /// Neither property is initialized, so both are null on a new instance. The class does not
        /// check that the totals agree with the list.
        /// </summary>
        public class WebPersonDayWorksTotal
        {
            public WebPersonDayWorks WebPersonDayWorks { get; set; }
            public WebTotalPersonDayWorks TotallPersonDayWork { get; set; }
        }

        /// <summary>
        /// ExtraMojaz is the only int; every other member is a string. WebTotalPersonPeriodWork has
        /// the same members and types, but it is a separate type.
        /// </summary>
        public class WebTotalPersonMonthWork
        {
            public int ExtraMojaz { get; set; }
            public string EzafekariMojaz { get; set; }
            public string KasreKar { get; set; }
            public string Mamoriat { get; set; }
            public string MorakhasiBedoneHoghogh { get; set; }
            public string MorakhasiEstehghaghi { get; set; }
            public string RozKarKard { get; set; }
            public string SaatKarkard { get; set; }
            public string Status { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Wraps one decimal with no range check, so a value such as 0 or 13 is stored as given.
        /// </summary>
        public class WebMonthList
        {
            public decimal MMonth { get; set; }
        }


        /// <summary>
        /// Every member is a string, RowNumber and Month included, so sorting by them orders text:
        /// "10" sorts before "9".
        /// </summary>
        public class PersonMonthlyWork
        {
            public string RowNumber { get; set; }
            public string Perno { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Month { get; set; }
            public string TotalWork { get; set; }
            public string TotalPermWork { get; set; }
            public string TotalExtraWork { get; set; }
            public string TotalPermExtraWork { get; set; }
            public string TotalNonWork { get; set; }
            public string TotalNotPermNonWork { get; set; }
            public string ContractType { get; set; }

        }

        public class WebTotalPersonPeriodWork
        {
            public int ExtraMojaz { get; set; }
            public string EzafekariMojaz { get; set; }
            public string KasreKar { get; set; }
            public string Mamoriat { get; set; }
            public string MorakhasiBedoneHoghogh { get; set; }
            public string MorakhasiEstehghaghi { get; set; }
            public string RozKarKard { get; set; }
            public string SaatKarkard { get; set; }
            public string Status { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// The same single-decimal shape as WebMonthList, under the member name PERIOD.
        /// </summary>
        public class WebPeriodList
        {
            public decimal PERIOD { get; set; }
        }

        /// <summary>
        /// PersonName, Section and Date start empty, while MaxTime, WorkGroup and Description start
        /// null.
        /// </summary>
        public class WebPersonels
        {
            public string PerNo { get; set; }
            public string PersonName { get; set; } = string.Empty;
            public string Section { get; set; } = string.Empty;
            public string MaxTime { get; set; }
            public string WorkGroup { get; set; }
            public int Status { get; set; }
            public string Description { get; set; }
            public string Date { get; set; } = string.Empty;
        }

        /// <summary>
        /// PersonName starts empty while JustName starts null, and the class does not derive either
        /// one from the other.
        /// </summary>
        public class WebAccessPersonList
        {
            public string PerNo { get; set; }
            public string PersonName { get; set; } = string.Empty;
            public string JustName { get; set; }
        }
        /// <summary>
        /// Every member is a string without an initializer, so all of them, status included, are
        /// null on a new instance. The plural-named perNos and perNames sit beside the single
        /// perno, and nothing here keeps them aligned.
        /// </summary>
        public class WebExtraWork
        {
            public string pageNo { get; set; }
            public string perno { get; set; }
            public string beginDate { get; set; }
            public string beginTime { get; set; }
            public string endDate { get; set; }
            public string endTime { get; set; }
            public string requestDate { get; set; }
            public string userDescription { get; set; }
            public string status { get; set; }
            public string perNos { get; set; }
            public string perNames { get; set; }



        }



        /// <summary>
        /// Amount is a double, so fractional values such as 1.5 are kept, subject to binary
        /// floating-point rounding. Period, BeginPeriod, EndPeriod and Year are strings.
        /// </summary>
        public class WebSpecialEW
        {
            public string Perno { get; set; }
            public string Pageno { get; set; }
            public string Period { get; set; }
            public string ApprovedBy { get; set; }
            public double Amount { get; set; }
            public string Section { get; set; }
            public string Year { get; set; }
            public string AdminSection { get; set; }
            public string BeginPeriod { get; set; }
            public string EndPeriod { get; set; }
        }


        /// <summary>
        /// Every member is a string, including counts, limits and day values, so each reader must
        /// parse them and decide what a null or empty value means.
        /// </summary>
        public class WebSettingParams
        {
            public string vacationPreDay { get; set; }
            public string vacationEndDay { get; set; }
            public string ioEndDay { get; set; }
            public string enableAfterEmployee { get; set; }
            public string maxMorInDay { get; set; }
            public string motanavebDay { get; set; }
            public string motavaliDay { get; set; }
            public string maxIoRequestInPeriod { get; set; }
            public string maxMorInPeriod { get; set; }
            public string missionPreday { get; set; }
            public string missionNextDay { get; set; }
            public string extraworkPreDay { get; set; }
            public string extraWorkNextDay { get; set; }
            /// <summary>
            /// Each StartTime/EndTime pair is two independent strings, and nothing here checks that
            /// both are set or that the start comes first.
            /// </summary>
            public string extraWorkOffDaysLimitationStartTime { get; set; }
            public string extraWorkOffDaysLimitationEndTime { get; set; }
            public string extraWorkAgreementOffDaysLimitationStartTime { get; set; }
            public string extraWorkAgreementOffDaysLimitationEndTime { get; set; }
            public string extraWorkWorkDaysLimitationStartTime { get; set; }
            public string extraWorkWorkDaysLimitationEndTime { get; set; }
            public string missionsOffDaysLimitationStartTime { get; set; }
            public string missionsOffDaysLimitationEndTime { get; set; }
            public string missionsAgreementOffDaysLimitationStartTime { get; set; }
            public string missionsAgreementOffDaysLimitationEndTime { get; set; }
            public string missionsWorkDaysLimitationStartTime { get; set; }
            public string missionsWorkDaysLimitationEndTime { get; set; }
            public string maxVacation { get; set; }
            public string ewStatusAfterDeadLine { get; set; }
            public string ioStatusAfterDeadLine { get; set; }
            public string vacStatusAfterDeadLine { get; set; }
            public string misStatusAfterDeadLine { get; set; }
            public string deadLineConfirmExtraWork { get; set; }
            public string deadLineConfirmIo { get; set; }
            public string deadLineConfirmVacation { get; set; }
            public string deadLineConfirmMission { get; set; }
            public string missionCount { get; set; }
            public string vacationCount { get; set; }
            public string teloranceForBeginTimeVacation { get; set; }
            public string teloranceForBeginTimeMission { get; set; }
            public string limitOnTimmingMissionLength { get; set; }
            public string maxMisInDay { get; set; }
            public string beginTimeVacationCount { get; set; }
            public string beginTimeMissionCount { get; set; }
        }

        /// <summary>
        /// Mixes types: the first fifteen members are strings, maxhourlyVacationPerYear is a
        /// double, and the last five are bools that start false.
        /// </summary>
        public class WebSettingParams2
        {
            public string disableMorRemaining { get; set; }
            public string canNotAddMorInHoliday { get; set; }
            public string canNotAddMorAfterHoliday { get; set; }
            public string disableLeftMor { get; set; }
            public string lastYearMorLeft { get; set; }
            public string saveMissionTime { get; set; }
            public string commentRequired { get; set; }
            public string commentRequiredForExtraWork { get; set; }
            public string commentRequiredForVacation { get; set; }
            public string commentRequiredForIo { get; set; }
            public string inBeginTimeVacation { get; set; }
            public string inBeginTimeMission { get; set; }
            public string checkIoInVacation { get; set; }
            public string checkIoInMission { get; set; }
            public string limitForOrdinaryVacation { get; set; }
            /// <summary>
            /// A double, so a fractional amount such as 0.5 can be held, and it is 0 when never
            /// set.
            /// </summary>
            public double maxhourlyVacationPerYear { get; set; }
            public bool checkBeginTimeVacationForNextDays { get; set; }
            public bool checkBeginTimeMissionForNextDays { get; set; }
            public bool AutoAcceptGeoIo { get; set; }
            public bool checkPicGeoIo { get; set; }
            public bool CheckBeginVacationConflict { get; set; }
        }


        /// <summary>
        /// fromid and toid are strings with no format check, and isForced starts false.
        /// </summary>
        public class WebMessage
        {
            public string fromid { get; set; }
            public string toid { get; set; }
            public string subject { get; set; }
            public string message { get; set; }
            public bool isForced { get; set; }
        }

        /// <summary>
        /// Holds the portal user name, password and page addresses as plain strings. logoutMode is
        /// a short, ranging from -32,768 to 32,767 and starting at 0.
        /// </summary>
        public class WebPortal
        {
            public string portalAccessUserName { get; set; }
            public string portalAccessPassword { get; set; }
            public string portalHomePage { get; set; }
            public string portalErrorPage { get; set; }
            public short logoutMode { get; set; }
        }

        /// <summary>
        /// Two string identifiers, both null until set, which the class neither links nor checks.
        /// </summary>
        public class UserPrincipalModel
        {
            public string EmployeeId { get; set; }
            public string SamAccountName { get; set; }
        }
    }
}
