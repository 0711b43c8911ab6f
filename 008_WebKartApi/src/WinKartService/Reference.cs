using System.Xml.Serialization;

namespace WebKartApi.WinKartService {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class SpecialMonthlyOvertime {
    
    private System.Nullable<decimal> pageNoField;
    
    private string perNoField;
    
    private int monthField;
    
    private string amountField;
    
    private string descriptField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> PageNo {
        get {
            return this.pageNoField;
        }
        set {
            this.pageNoField = value;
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
    public int Month {
        get {
            return this.monthField;
        }
        set {
            this.monthField = value;
        }
    }
    
    /// <remarks/>
    public string Amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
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
public class SpecialDailyOvertime {
    
    private System.Nullable<decimal> pageNoField;
    
    private string perNoField;
    
    private string dateField;
    
    private string amountField;
    
    private string descriptField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> PageNo {
        get {
            return this.pageNoField;
        }
        set {
            this.pageNoField = value;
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
    public string Date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }
    
    /// <remarks/>
    public string Amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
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
public class MonthlyOvertime {
    
    private System.Nullable<decimal> pageNoField;
    
    private string perNoField;
    
    private string descriptField;
    
    private int mahField;
    
    private string permmitedField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> PageNo {
        get {
            return this.pageNoField;
        }
        set {
            this.pageNoField = value;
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
    public string Descript {
        get {
            return this.descriptField;
        }
        set {
            this.descriptField = value;
        }
    }
    
    /// <remarks/>
    public int Mah {
        get {
            return this.mahField;
        }
        set {
            this.mahField = value;
        }
    }
    
    /// <remarks/>
    public string Permmited {
        get {
            return this.permmitedField;
        }
        set {
            this.permmitedField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class DailyOvertime {
    
    private System.Nullable<decimal> pageNoField;
    
    private string perNoField;
    
    private string beginDateField;
    
    private string endDateField;
    
    private string beginTimeField;
    
    private string endTimeField;
    
    private string descriptField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> PageNo {
        get {
            return this.pageNoField;
        }
        set {
            this.pageNoField = value;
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
public class Mission {
    
    private System.Nullable<decimal> pageNoField;
    
    private string perNoField;
    
    private string beginDateField;
    
    private string endDateField;
    
    private string descriptField;
    
    private string recDateField;
    
    private decimal typeField;
    
    private string beginTimeField;
    
    private string endTimeField;
    
    private System.Nullable<decimal> cityField;
    
    private string locationField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> PageNo {
        get {
            return this.pageNoField;
        }
        set {
            this.pageNoField = value;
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
    public string Descript {
        get {
            return this.descriptField;
        }
        set {
            this.descriptField = value;
        }
    }
    
    /// <remarks/>
    public string RecDate {
        get {
            return this.recDateField;
        }
        set {
            this.recDateField = value;
        }
    }
    
    /// <remarks/>
    public decimal Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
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
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> City {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }
    
    /// <remarks/>
    public string Location {
        get {
            return this.locationField;
        }
        set {
            this.locationField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class ReadRemainVacation {
    
    private string periodField;
    
    private string monthField;
    
    private string yearPeriodField;
    
    private string yearMonthField;
    
    private string currentPeriodField;
    
    private string currentMonthField;
    
    private string periodNameField;
    
    private string monthNameField;
    
    private string remainUpToNowPeriodField;
    
    private string remainUpToNowMonthField;
    
    private string remainUpToEndOfThisYearPeriodicField;
    
    private string remainUpToEndOfThisYearMonthlyField;
    
    /// <remarks/>
    public string Period {
        get {
            return this.periodField;
        }
        set {
            this.periodField = value;
        }
    }
    
    /// <remarks/>
    public string Month {
        get {
            return this.monthField;
        }
        set {
            this.monthField = value;
        }
    }
    
    /// <remarks/>
    public string YearPeriod {
        get {
            return this.yearPeriodField;
        }
        set {
            this.yearPeriodField = value;
        }
    }
    
    /// <remarks/>
    public string YearMonth {
        get {
            return this.yearMonthField;
        }
        set {
            this.yearMonthField = value;
        }
    }
    
    /// <remarks/>
    public string CurrentPeriod {
        get {
            return this.currentPeriodField;
        }
        set {
            this.currentPeriodField = value;
        }
    }
    
    /// <remarks/>
    public string CurrentMonth {
        get {
            return this.currentMonthField;
        }
        set {
            this.currentMonthField = value;
        }
    }
    
    /// <remarks/>
    public string PeriodName {
        get {
            return this.periodNameField;
        }
        set {
            this.periodNameField = value;
        }
    }
    
    /// <remarks/>
    public string MonthName {
        get {
            return this.monthNameField;
        }
        set {
            this.monthNameField = value;
        }
    }
    
    /// <remarks/>
    public string RemainUpToNowPeriod {
        get {
            return this.remainUpToNowPeriodField;
        }
        set {
            this.remainUpToNowPeriodField = value;
        }
    }
    
    /// <remarks/>
    public string RemainUpToNowMonth {
        get {
            return this.remainUpToNowMonthField;
        }
        set {
            this.remainUpToNowMonthField = value;
        }
    }
    
    /// <remarks/>
    public string RemainUpToEndOfThisYearPeriodic {
        get {
            return this.remainUpToEndOfThisYearPeriodicField;
        }
        set {
            this.remainUpToEndOfThisYearPeriodicField = value;
        }
    }
    
    /// <remarks/>
    public string RemainUpToEndOfThisYearMonthly {
        get {
            return this.remainUpToEndOfThisYearMonthlyField;
        }
        set {
            this.remainUpToEndOfThisYearMonthlyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class Vacation {
    
    private System.Nullable<decimal> pageNoField;
    
    private string perNoField;
    
    private string beginDateField;
    
    private string endDateField;
    
    private string descriptField;
    
    private string recDateField;
    
    private decimal typeField;
    
    private string beginTimeField;
    
    private string endTimeField;
    
    private bool allowRegisterEvanNagativeField;
    
    private bool allowAddVacationAfterHolidayField;
    
    private System.Nullable<int> calculationTypeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<decimal> PageNo {
        get {
            return this.pageNoField;
        }
        set {
            this.pageNoField = value;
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
    public string Descript {
        get {
            return this.descriptField;
        }
        set {
            this.descriptField = value;
        }
    }
    
    /// <remarks/>
    public string RecDate {
        get {
            return this.recDateField;
        }
        set {
            this.recDateField = value;
        }
    }
    
    /// <remarks/>
    public decimal Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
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
    public bool AllowRegisterEvanNagative {
        get {
            return this.allowRegisterEvanNagativeField;
        }
        set {
            this.allowRegisterEvanNagativeField = value;
        }
    }
    
    /// <remarks/>
    public bool AllowAddVacationAfterHoliday {
        get {
            return this.allowAddVacationAfterHolidayField;
        }
        set {
            this.allowAddVacationAfterHolidayField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
    public System.Nullable<int> CalculationType {
        get {
            return this.calculationTypeField;
        }
        set {
            this.calculationTypeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class CollectedOperationDetails {
    
    private string timmingMissionField;
    
    private string dailyMissionField;
    
    private string paidTimmingVacationField;
    
    private string paidDailyVacationField;
    
    private string paidMeritTimmingVacationField;
    
    private string paidMeritDailyVacationField;
    
    private string nonPaidTimmingVacationField;
    
    private string nonPaidDailyVacationField;
    
    private string permmitedNormalExtraworkField;
    
    private string permmitedInHolidayExtraworkField;
    
    private string permmitedInMissionExtraworkField;
    
    private string permmitedSpecialExtraworkField;
    
    private string notPermmitedNormalExtraworkField;
    
    private string notPermmitedInHolidayExtraworkField;
    
    private string timmingAbsentField;
    
    private string dailyAbsentField;
    
    private string permmitedAbsentField;
    
    private string summerizedMissionField;
    
    private string summerizedPaidVacationField;
    
    private string summerizedNonPaidVacationField;
    
    private string summerizedPermmitedExtraworkField;
    
    private string summerizedNotPermmitedExtraworkField;
    
    private string summerizedAbsentField;
    
    private string summerizedWorkAttendanceField;
    
    /// <remarks/>
    public string TimmingMission {
        get {
            return this.timmingMissionField;
        }
        set {
            this.timmingMissionField = value;
        }
    }
    
    /// <remarks/>
    public string DailyMission {
        get {
            return this.dailyMissionField;
        }
        set {
            this.dailyMissionField = value;
        }
    }
    
    /// <remarks/>
    public string PaidTimmingVacation {
        get {
            return this.paidTimmingVacationField;
        }
        set {
            this.paidTimmingVacationField = value;
        }
    }
    
    /// <remarks/>
    public string PaidDailyVacation {
        get {
            return this.paidDailyVacationField;
        }
        set {
            this.paidDailyVacationField = value;
        }
    }
    
    /// <remarks/>
    public string PaidMeritTimmingVacation {
        get {
            return this.paidMeritTimmingVacationField;
        }
        set {
            this.paidMeritTimmingVacationField = value;
        }
    }
    
    /// <remarks/>
    public string PaidMeritDailyVacation {
        get {
            return this.paidMeritDailyVacationField;
        }
        set {
            this.paidMeritDailyVacationField = value;
        }
    }
    
    /// <remarks/>
    public string NonPaidTimmingVacation {
        get {
            return this.nonPaidTimmingVacationField;
        }
        set {
            this.nonPaidTimmingVacationField = value;
        }
    }
    
    /// <remarks/>
    public string NonPaidDailyVacation {
        get {
            return this.nonPaidDailyVacationField;
        }
        set {
            this.nonPaidDailyVacationField = value;
        }
    }
    
    /// <remarks/>
    public string PermmitedNormalExtrawork {
        get {
            return this.permmitedNormalExtraworkField;
        }
        set {
            this.permmitedNormalExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string PermmitedInHolidayExtrawork {
        get {
            return this.permmitedInHolidayExtraworkField;
        }
        set {
            this.permmitedInHolidayExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string PermmitedInMissionExtrawork {
        get {
            return this.permmitedInMissionExtraworkField;
        }
        set {
            this.permmitedInMissionExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string PermmitedSpecialExtrawork {
        get {
            return this.permmitedSpecialExtraworkField;
        }
        set {
            this.permmitedSpecialExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string NotPermmitedNormalExtrawork {
        get {
            return this.notPermmitedNormalExtraworkField;
        }
        set {
            this.notPermmitedNormalExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string NotPermmitedInHolidayExtrawork {
        get {
            return this.notPermmitedInHolidayExtraworkField;
        }
        set {
            this.notPermmitedInHolidayExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string TimmingAbsent {
        get {
            return this.timmingAbsentField;
        }
        set {
            this.timmingAbsentField = value;
        }
    }
    
    /// <remarks/>
    public string DailyAbsent {
        get {
            return this.dailyAbsentField;
        }
        set {
            this.dailyAbsentField = value;
        }
    }
    
    /// <remarks/>
    public string PermmitedAbsent {
        get {
            return this.permmitedAbsentField;
        }
        set {
            this.permmitedAbsentField = value;
        }
    }
    
    /// <remarks/>
    public string SummerizedMission {
        get {
            return this.summerizedMissionField;
        }
        set {
            this.summerizedMissionField = value;
        }
    }
    
    /// <remarks/>
    public string SummerizedPaidVacation {
        get {
            return this.summerizedPaidVacationField;
        }
        set {
            this.summerizedPaidVacationField = value;
        }
    }
    
    /// <remarks/>
    public string SummerizedNonPaidVacation {
        get {
            return this.summerizedNonPaidVacationField;
        }
        set {
            this.summerizedNonPaidVacationField = value;
        }
    }
    
    /// <remarks/>
    public string SummerizedPermmitedExtrawork {
        get {
            return this.summerizedPermmitedExtraworkField;
        }
        set {
            this.summerizedPermmitedExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string SummerizedNotPermmitedExtrawork {
        get {
            return this.summerizedNotPermmitedExtraworkField;
        }
        set {
            this.summerizedNotPermmitedExtraworkField = value;
        }
    }
    
    /// <remarks/>
    public string SummerizedAbsent {
        get {
            return this.summerizedAbsentField;
        }
        set {
            this.summerizedAbsentField = value;
        }
    }
    
    /// <remarks/>
    public string SummerizedWorkAttendance {
        get {
            return this.summerizedWorkAttendanceField;
        }
        set {
            this.summerizedWorkAttendanceField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class PersianOperationDetails {
    
    private string dayNameField;
    
    private string perNoField;
    
    private string dateField;
    
    private string entryTimeField;
    
    private string exitTimeField;
    
    private string workAttendanceField;
    
    private string permmitedUnderWorkField;
    
    private string permmitedUnderWorkDurationField;
    
    private string vacationMissionTypeField;
    
    private string extraWorkField;
    
    private string extraWorkDurationField;
    
    private string nonPermmitedUnderWorkField;
    
    private string nonPermmitedUnderWorkDurationField;
    
    private string holidayField;
    
    /// <remarks/>
    public string DayName {
        get {
            return this.dayNameField;
        }
        set {
            this.dayNameField = value;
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
    public string Date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }
    
    /// <remarks/>
    public string EntryTime {
        get {
            return this.entryTimeField;
        }
        set {
            this.entryTimeField = value;
        }
    }
    
    /// <remarks/>
    public string ExitTime {
        get {
            return this.exitTimeField;
        }
        set {
            this.exitTimeField = value;
        }
    }
    
    /// <remarks/>
    public string WorkAttendance {
        get {
            return this.workAttendanceField;
        }
        set {
            this.workAttendanceField = value;
        }
    }
    
    /// <remarks/>
    public string PermmitedUnderWork {
        get {
            return this.permmitedUnderWorkField;
        }
        set {
            this.permmitedUnderWorkField = value;
        }
    }
    
    /// <remarks/>
    public string PermmitedUnderWorkDuration {
        get {
            return this.permmitedUnderWorkDurationField;
        }
        set {
            this.permmitedUnderWorkDurationField = value;
        }
    }
    
    /// <remarks/>
    public string VacationMissionType {
        get {
            return this.vacationMissionTypeField;
        }
        set {
            this.vacationMissionTypeField = value;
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
    
    /// <remarks/>
    public string ExtraWorkDuration {
        get {
            return this.extraWorkDurationField;
        }
        set {
            this.extraWorkDurationField = value;
        }
    }
    
    /// <remarks/>
    public string NonPermmitedUnderWork {
        get {
            return this.nonPermmitedUnderWorkField;
        }
        set {
            this.nonPermmitedUnderWorkField = value;
        }
    }
    
    /// <remarks/>
    public string NonPermmitedUnderWorkDuration {
        get {
            return this.nonPermmitedUnderWorkDurationField;
        }
        set {
            this.nonPermmitedUnderWorkDurationField = value;
        }
    }
    
    /// <remarks/>
    public string Holiday {
        get {
            return this.holidayField;
        }
        set {
            this.holidayField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
public class OperationDetails {
    
    private string perNoField;
    
    private string dateField;
    
    private string entryTimeField;
    
    private string exitTimeField;
    
    private int workAttendanceField;
    
    private Operation permmitedUnderWorkField;
    
    private int permmitedUnderWorkDurationField;
    
    private int vacationMissionTypeField;
    
    private ExtraWorking extraWorkField;
    
    private int extraWorkDurationField;
    
    private Operation nonPermmitedUnderWorkField;
    
    private int nonPermmitedUnderWorkDurationField;
    
    private int holidayField;
    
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
    public string Date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }
    
    /// <remarks/>
    public string EntryTime {
        get {
            return this.entryTimeField;
        }
        set {
            this.entryTimeField = value;
        }
    }
    
    /// <remarks/>
    public string ExitTime {
        get {
            return this.exitTimeField;
        }
        set {
            this.exitTimeField = value;
        }
    }
    
    /// <remarks/>
    public int WorkAttendance {
        get {
            return this.workAttendanceField;
        }
        set {
            this.workAttendanceField = value;
        }
    }
    
    /// <remarks/>
    public Operation PermmitedUnderWork {
        get {
            return this.permmitedUnderWorkField;
        }
        set {
            this.permmitedUnderWorkField = value;
        }
    }
    
    /// <remarks/>
    public int PermmitedUnderWorkDuration {
        get {
            return this.permmitedUnderWorkDurationField;
        }
        set {
            this.permmitedUnderWorkDurationField = value;
        }
    }
    
    /// <remarks/>
    public int VacationMissionType {
        get {
            return this.vacationMissionTypeField;
        }
        set {
            this.vacationMissionTypeField = value;
        }
    }
    
    /// <remarks/>
    public ExtraWorking ExtraWork {
        get {
            return this.extraWorkField;
        }
        set {
            this.extraWorkField = value;
        }
    }
    
    /// <remarks/>
    public int ExtraWorkDuration {
        get {
            return this.extraWorkDurationField;
        }
        set {
            this.extraWorkDurationField = value;
        }
    }
    
    /// <remarks/>
    public Operation NonPermmitedUnderWork {
        get {
            return this.nonPermmitedUnderWorkField;
        }
        set {
            this.nonPermmitedUnderWorkField = value;
        }
    }
    
    /// <remarks/>
    public int NonPermmitedUnderWorkDuration {
        get {
            return this.nonPermmitedUnderWorkDurationField;
        }
        set {
            this.nonPermmitedUnderWorkDurationField = value;
        }
    }
    
    /// <remarks/>
    public int Holiday {
        get {
            return this.holidayField;
        }
        set {
            this.holidayField = value;
        }
    }
}
}
