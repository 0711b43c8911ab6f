namespace WebKartApi.WinKartService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MonthlyWork {
        
        private long rowNumberField;
        
        private string perNoField;
        
        private decimal monthField;
        
        private System.Nullable<decimal> daysPresentField;
        
        private System.Nullable<decimal> numberOfWorkedDaysField;
        
        private System.Nullable<decimal> amountOfAuthorizedRushField;
        
        private System.Nullable<decimal> numberOfAuthorizedRushField;
        
        private System.Nullable<decimal> holidayUnauthorizedOvertimeField;
        
        private System.Nullable<decimal> holidayAuthorizedOvertimeField;
        
        private System.Nullable<decimal> overtimeInMissionField;
        
        private System.Nullable<decimal> normalUnauthorizedOvertimeField;
        
        private System.Nullable<decimal> normalAuthorizedOvertimeField;
        
        private System.Nullable<decimal> specialOvertimeField;
        
        private System.Nullable<decimal> totalOvertimeField;
        
        private System.Nullable<decimal> numberOfForgivenessRushField;
        
        private System.Nullable<decimal> numberOfForgivenessDelayField;
        
        private System.Nullable<decimal> dayOfAttachedHolidayField;
        
        private System.Nullable<decimal> hourOfAttachedHolidayField;
        
        private System.Nullable<decimal> dayOfAttachedFrationHolidayField;
        
        private System.Nullable<decimal> hourOfAttachedFrationHolidayField;
        
        private System.Nullable<decimal> vacationDedactionField;
        
        private System.Nullable<decimal> amountOfAuthorizedDelayField;
        
        private System.Nullable<decimal> numberOfAuthorizedDelayField;
        
        private System.Nullable<decimal> paidVacationField;
        
        private System.Nullable<decimal> unpaidVacationField;
        
        private System.Nullable<decimal> vacationWithPayField;
        
        private System.Nullable<decimal> missionField;
        
        private System.Nullable<decimal> vacationRemaindField;
        
        private System.Nullable<decimal> vacationQuotaField;
        
        private System.Nullable<decimal> nightWorkField;
        
        private System.Nullable<decimal> fractionOfTotalWorkField;
        
        private System.Nullable<decimal> absenceField;
        
        private System.Nullable<decimal> noAbsenceField;
        
        private System.Nullable<decimal> rushField;
        
        private System.Nullable<decimal> noRushField;
        
        private System.Nullable<decimal> unAuthorizedExitField;
        
        private System.Nullable<decimal> totalDelayField;
        
        private System.Nullable<decimal> noDelayField;
        
        private System.Nullable<decimal> numberOfUnAuthorizedExitField;
        
        private System.Nullable<decimal> specialWorkFractionField;
        
        private System.Nullable<decimal> yearlyVacationField;
        
        private System.Nullable<decimal> dayWithPayField;
        
        private System.Nullable<decimal> presentInDailyMissionField;
        
        private System.Nullable<decimal> presentInDailyVacationField;
        
        private System.Nullable<decimal> serviceDelayField;
        
        private System.Nullable<decimal> totalFunctionalityField;
        
        private System.Nullable<decimal> presentInWorkplaceField;
        
        private System.Nullable<decimal> transportationCostsField;
        
        private System.Nullable<decimal> costOfFoodField;
        
        private System.Nullable<decimal> usedHolidayYearlyVacationField;
        
        private System.Nullable<decimal> specailVacationField;
        
        private System.Nullable<decimal> fractionOfSpecialVacationField;
        
        private System.Nullable<decimal> workGroupField;
        
        private string sectionCodeField;
        
        private System.Nullable<decimal> functionalityCalenderField;
        
        private System.Nullable<decimal> holidayOvertimeInMissionField;
        
        private System.Nullable<decimal> notHolidayOvertimeInMissionField;
        
        private System.Nullable<decimal> unauthorizedOvertimeInBreakField;
        
        private System.Nullable<decimal> authorizedOvertimeInBreakField;
        
        private System.Nullable<decimal> moreWorkField;
        
        private System.Nullable<decimal> lowWorkField;
        
        private System.Nullable<decimal> workBoundField;
        
        private System.Nullable<decimal> vacationTheReaminingAmountUsedLastYearField;
        
        private System.Nullable<decimal> percentShift10Field;
        
        private System.Nullable<decimal> percentShift15Field;
        
        private System.Nullable<decimal> percentShift22Field;
        
        private System.Nullable<decimal> percentShift35Field;
        
        private System.Nullable<decimal> calenderCodeField;
        
        private string editedByField;
        
        private string lastEditDateField;
        
        private long totalRowField;

        /// <remarks/>
        public long RowNumber {
            get {
                return this.rowNumberField;
            }
            set {
                this.rowNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PerNo {
            get {
                return this.perNoField;
            }
            set {
                this.perNoField = value;
            }
        }
        
        /// <remarks/>
        public decimal Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DaysPresent {
            get {
                return this.daysPresentField;
            }
            set {
                this.daysPresentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NumberOfWorkedDays {
            get {
                return this.numberOfWorkedDaysField;
            }
            set {
                this.numberOfWorkedDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> AmountOfAuthorizedRush {
            get {
                return this.amountOfAuthorizedRushField;
            }
            set {
                this.amountOfAuthorizedRushField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NumberOfAuthorizedRush {
            get {
                return this.numberOfAuthorizedRushField;
            }
            set {
                this.numberOfAuthorizedRushField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HolidayUnauthorizedOvertime {
            get {
                return this.holidayUnauthorizedOvertimeField;
            }
            set {
                this.holidayUnauthorizedOvertimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HolidayAuthorizedOvertime {
            get {
                return this.holidayAuthorizedOvertimeField;
            }
            set {
                this.holidayAuthorizedOvertimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> OvertimeInMission {
            get {
                return this.overtimeInMissionField;
            }
            set {
                this.overtimeInMissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NormalUnauthorizedOvertime {
            get {
                return this.normalUnauthorizedOvertimeField;
            }
            set {
                this.normalUnauthorizedOvertimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NormalAuthorizedOvertime {
            get {
                return this.normalAuthorizedOvertimeField;
            }
            set {
                this.normalAuthorizedOvertimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SpecialOvertime {
            get {
                return this.specialOvertimeField;
            }
            set {
                this.specialOvertimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalOvertime {
            get {
                return this.totalOvertimeField;
            }
            set {
                this.totalOvertimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NumberOfForgivenessRush {
            get {
                return this.numberOfForgivenessRushField;
            }
            set {
                this.numberOfForgivenessRushField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NumberOfForgivenessDelay {
            get {
                return this.numberOfForgivenessDelayField;
            }
            set {
                this.numberOfForgivenessDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DayOfAttachedHoliday {
            get {
                return this.dayOfAttachedHolidayField;
            }
            set {
                this.dayOfAttachedHolidayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HourOfAttachedHoliday {
            get {
                return this.hourOfAttachedHolidayField;
            }
            set {
                this.hourOfAttachedHolidayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DayOfAttachedFrationHoliday {
            get {
                return this.dayOfAttachedFrationHolidayField;
            }
            set {
                this.dayOfAttachedFrationHolidayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HourOfAttachedFrationHoliday {
            get {
                return this.hourOfAttachedFrationHolidayField;
            }
            set {
                this.hourOfAttachedFrationHolidayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> VacationDedaction {
            get {
                return this.vacationDedactionField;
            }
            set {
                this.vacationDedactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> AmountOfAuthorizedDelay {
            get {
                return this.amountOfAuthorizedDelayField;
            }
            set {
                this.amountOfAuthorizedDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NumberOfAuthorizedDelay {
            get {
                return this.numberOfAuthorizedDelayField;
            }
            set {
                this.numberOfAuthorizedDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PaidVacation {
            get {
                return this.paidVacationField;
            }
            set {
                this.paidVacationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UnpaidVacation {
            get {
                return this.unpaidVacationField;
            }
            set {
                this.unpaidVacationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> VacationWithPay {
            get {
                return this.vacationWithPayField;
            }
            set {
                this.vacationWithPayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Mission {
            get {
                return this.missionField;
            }
            set {
                this.missionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> VacationRemaind {
            get {
                return this.vacationRemaindField;
            }
            set {
                this.vacationRemaindField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> VacationQuota {
            get {
                return this.vacationQuotaField;
            }
            set {
                this.vacationQuotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NightWork {
            get {
                return this.nightWorkField;
            }
            set {
                this.nightWorkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> FractionOfTotalWork {
            get {
                return this.fractionOfTotalWorkField;
            }
            set {
                this.fractionOfTotalWorkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Absence {
            get {
                return this.absenceField;
            }
            set {
                this.absenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NoAbsence {
            get {
                return this.noAbsenceField;
            }
            set {
                this.noAbsenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Rush {
            get {
                return this.rushField;
            }
            set {
                this.rushField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NoRush {
            get {
                return this.noRushField;
            }
            set {
                this.noRushField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UnAuthorizedExit {
            get {
                return this.unAuthorizedExitField;
            }
            set {
                this.unAuthorizedExitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalDelay {
            get {
                return this.totalDelayField;
            }
            set {
                this.totalDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NoDelay {
            get {
                return this.noDelayField;
            }
            set {
                this.noDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NumberOfUnAuthorizedExit {
            get {
                return this.numberOfUnAuthorizedExitField;
            }
            set {
                this.numberOfUnAuthorizedExitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SpecialWorkFraction {
            get {
                return this.specialWorkFractionField;
            }
            set {
                this.specialWorkFractionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YearlyVacation {
            get {
                return this.yearlyVacationField;
            }
            set {
                this.yearlyVacationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> DayWithPay {
            get {
                return this.dayWithPayField;
            }
            set {
                this.dayWithPayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PresentInDailyMission {
            get {
                return this.presentInDailyMissionField;
            }
            set {
                this.presentInDailyMissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PresentInDailyVacation {
            get {
                return this.presentInDailyVacationField;
            }
            set {
                this.presentInDailyVacationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ServiceDelay {
            get {
                return this.serviceDelayField;
            }
            set {
                this.serviceDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TotalFunctionality {
            get {
                return this.totalFunctionalityField;
            }
            set {
                this.totalFunctionalityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PresentInWorkplace {
            get {
                return this.presentInWorkplaceField;
            }
            set {
                this.presentInWorkplaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> TransportationCosts {
            get {
                return this.transportationCostsField;
            }
            set {
                this.transportationCostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CostOfFood {
            get {
                return this.costOfFoodField;
            }
            set {
                this.costOfFoodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UsedHolidayYearlyVacation {
            get {
                return this.usedHolidayYearlyVacationField;
            }
            set {
                this.usedHolidayYearlyVacationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SpecailVacation {
            get {
                return this.specailVacationField;
            }
            set {
                this.specailVacationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> FractionOfSpecialVacation {
            get {
                return this.fractionOfSpecialVacationField;
            }
            set {
                this.fractionOfSpecialVacationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> WorkGroup {
            get {
                return this.workGroupField;
            }
            set {
                this.workGroupField = value;
            }
        }
        
        /// <remarks/>
        public string SectionCode {
            get {
                return this.sectionCodeField;
            }
            set {
                this.sectionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> FunctionalityCalender {
            get {
                return this.functionalityCalenderField;
            }
            set {
                this.functionalityCalenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> HolidayOvertimeInMission {
            get {
                return this.holidayOvertimeInMissionField;
            }
            set {
                this.holidayOvertimeInMissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> NotHolidayOvertimeInMission {
            get {
                return this.notHolidayOvertimeInMissionField;
            }
            set {
                this.notHolidayOvertimeInMissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> UnauthorizedOvertimeInBreak {
            get {
                return this.unauthorizedOvertimeInBreakField;
            }
            set {
                this.unauthorizedOvertimeInBreakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> AuthorizedOvertimeInBreak {
            get {
                return this.authorizedOvertimeInBreakField;
            }
            set {
                this.authorizedOvertimeInBreakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> MoreWork {
            get {
                return this.moreWorkField;
            }
            set {
                this.moreWorkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> LowWork {
            get {
                return this.lowWorkField;
            }
            set {
                this.lowWorkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> WorkBound {
            get {
                return this.workBoundField;
            }
            set {
                this.workBoundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> VacationTheReaminingAmountUsedLastYear {
            get {
                return this.vacationTheReaminingAmountUsedLastYearField;
            }
            set {
                this.vacationTheReaminingAmountUsedLastYearField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PercentShift10 {
            get {
                return this.percentShift10Field;
            }
            set {
                this.percentShift10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PercentShift15 {
            get {
                return this.percentShift15Field;
            }
            set {
                this.percentShift15Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PercentShift22 {
            get {
                return this.percentShift22Field;
            }
            set {
                this.percentShift22Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> PercentShift35 {
            get {
                return this.percentShift35Field;
            }
            set {
                this.percentShift35Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CalenderCode {
            get {
                return this.calenderCodeField;
            }
            set {
                this.calenderCodeField = value;
            }
        }
        
        /// <remarks/>
        public string EditedBy {
            get {
                return this.editedByField;
            }
            set {
                this.editedByField = value;
            }
        }
        
        /// <remarks/>
        public string LastEditDate {
            get {
                return this.lastEditDateField;
            }
            set {
                this.lastEditDateField = value;
            }
        }
        
        /// <remarks/>
        public long TotalRow {
            get {
                return this.totalRowField;
            }
            set {
                this.totalRowField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Paging {
        
        private int itemPerPageField;
        
        private int pageNoField;
        
        private string sortByColumnNameField;
        
        private SortDirection sortDirectionField;

        /// <remarks/>
        public int itemPerPage {
            get {
                return this.itemPerPageField;
            }
            set {
                this.itemPerPageField = value;
            }
        }
        
        /// <remarks/>
        public int pageNo {
            get {
                return this.pageNoField;
            }
            set {
                this.pageNoField = value;
            }
        }
        
        /// <remarks/>
        public string sortByColumnName {
            get {
                return this.sortByColumnNameField;
            }
            set {
                this.sortByColumnNameField = value;
            }
        }
        
        /// <remarks/>
        public SortDirection sortDirection {
            get {
                return this.sortDirectionField;
            }
            set {
                this.sortDirectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IoInfo {
        
        private string perNoField;
        
        private string beginDateField;
        
        private string endDateField;
        
        private string beginTimeField;
        
        private string endTimeField;
        
        private string descriptField;

        /// <remarks/>
        public string PerNo {
            get {
                return this.perNoField;
            }
            set {
                this.perNoField = value;
            }
        }
        
        /// <remarks/>
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        /// <remarks/>
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public string BeginTime {
            get {
                return this.beginTimeField;
            }
            set {
                this.beginTimeField = value;
            }
        }
        
        /// <remarks/>
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Descript {
            get {
                return this.descriptField;
            }
            set {
                this.descriptField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EmployeeMergeIo {
        
        private string beginDateField;
        
        private string beginTimeField;
        
        private string endDateField;
        
        private string endTimeField;
        
        private string pernoField;
        
        private string enterDayNameField;
        
        private string exitDayNameField;
        
        private string typeField;
        
        private int iO_TypeField;
        
        private string positionField;
        
        private int statusField;
        
        private string statusNameField;

        /// <remarks/>
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        /// <remarks/>
        public string BeginTime {
            get {
                return this.beginTimeField;
            }
            set {
                this.beginTimeField = value;
            }
        }
        
        /// <remarks/>
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Perno {
            get {
                return this.pernoField;
            }
            set {
                this.pernoField = value;
            }
        }
        
        /// <remarks/>
        public string EnterDayName {
            get {
                return this.enterDayNameField;
            }
            set {
                this.enterDayNameField = value;
            }
        }
        
        /// <remarks/>
        public string ExitDayName {
            get {
                return this.exitDayNameField;
            }
            set {
                this.exitDayNameField = value;
            }
        }
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int IO_Type {
            get {
                return this.iO_TypeField;
            }
            set {
                this.iO_TypeField = value;
            }
        }
        
        /// <remarks/>
        public string Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string StatusName {
            get {
                return this.statusNameField;
            }
            set {
                this.statusNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EmployeeIoDetails {
        
        private string beginDateField;
        
        private string beginTimeField;
        
        private string endDateField;
        
        private string endTimeField;
        
        private string durationField;
        
        private string dMPField;
        
        private string enterDayNameField;
        
        private string vacationField;
        
        private string missionField;
        
        private string ioField;
        
        private string extraWorkField;

        /// <remarks/>
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        /// <remarks/>
        public string BeginTime {
            get {
                return this.beginTimeField;
            }
            set {
                this.beginTimeField = value;
            }
        }
        
        /// <remarks/>
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        /// <remarks/>
        public string DMP {
            get {
                return this.dMPField;
            }
            set {
                this.dMPField = value;
            }
        }
        
        /// <remarks/>
        public string EnterDayName {
            get {
                return this.enterDayNameField;
            }
            set {
                this.enterDayNameField = value;
            }
        }
        
        /// <remarks/>
        public string Vacation {
            get {
                return this.vacationField;
            }
            set {
                this.vacationField = value;
            }
        }
        
        /// <remarks/>
        public string Mission {
            get {
                return this.missionField;
            }
            set {
                this.missionField = value;
            }
        }
        
        /// <remarks/>
        public string Io {
            get {
                return this.ioField;
            }
            set {
                this.ioField = value;
            }
        }
        
        /// <remarks/>
        public string ExtraWork {
            get {
                return this.extraWorkField;
            }
            set {
                this.extraWorkField = value;
            }
        }
    }
}
