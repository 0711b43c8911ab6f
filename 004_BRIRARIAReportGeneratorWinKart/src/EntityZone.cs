/*
 * Declares two Entity Framework row types for a personnel time-and-attendance report generator.
 * One holds a person's timetable entries; the other holds the figures calculated for one person on
 * one day. Neither class has logic. Everything consumers use is carried by attributes read through
 * reflection or TypeDescriptor: EdmScalarProperty maps each property into the conceptual model and
 * marks the entity-key members, DisplayName gives the Persian column caption, and Browsable,
 * Sortable and ReportGeneratorAttribute tell the report tooling how each column may be shown and
 * ordered. Setters are plain auto-properties, so assigning a value bypasses EntityObject's change
 * reporting.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// Row of the personnel work-detail report. DataContract with IsReference = true makes a
    /// DataContractSerializer write each shared instance once and refer back to it by id, so graphs
    /// with repeated or cyclic references survive a round trip. Only members marked DataMember are
    /// written by that serializer. [Serializable] instead drives field-based formatters, which copy
    /// every backing field whether or not it has DataMember.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayName("ریز کارکرد پرسنل")]
    public class EntityZone29 : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Personnel number; the first of five key members, together with TimeTabBeginDate,
        /// TimeTabBeginTime, TimeTabCalcDate and STATUS. This property and both name properties
        /// below carry no DataMember, so a DataContractSerializer leaves all three out of its
        /// output. EdmScalarProperty binds to the model by property name, so renaming any property
        /// here breaks its mapping.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [Sortable(true)]
        public string PersonPERNO { get; set; }

        /// <summary>
        /// First name. It is nullable in the model and not part of the key, so rows can differ here
        /// without changing their identity.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام")]
        [Browsable(true)]
        [Sortable(true)]
        public string PERSONFIRSTNAME { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        [Sortable(true)]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// Begin date kept as a string, not a DateTime, so the text arrives exactly as the source
        /// provides it. As a key member it is declared IsNullable = false in the model. The C# type
        /// still accepts null, so only the model metadata states that rule.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ شروع")]
        [Browsable(true)]
        [Sortable(true)]
        public string TimeTabBeginDate { get; set; }

        /// <summary>
        /// End date, optional in the model and outside the key. Two entries that differ only here
        /// therefore share one entity key.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ خاتمه")]
        [Browsable(true)]
        [Sortable(true)]
        public string TimeTabEndDate { get; set; }

        /// <summary>
        /// Begin time, stored separately from the begin date as its own string key member.
        /// Consumers must combine the two themselves to get a point in time.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("زمان شروع")]
        [Browsable(true)]
        [Sortable(true)]
        public string TimeTabBeginTime { get; set; }

        /// <summary>
        /// End time, the optional counterpart of TimeTabEndDate, also kept as a plain string.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("زمان خاتمه")]
        [Browsable(true)]
        [Sortable(true)]
        public string TimeTabEndTime { get; set; }

        /// <summary>
        /// Calculation date, the fourth key member. Including it lets the same person and begin
        /// date/time appear once for each calculation date without a key collision.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ محاسبه")]
        [Browsable(true)]
        [Sortable(true)]
        public string TimeTabCalcDate { get; set; }

        /// <summary>
        /// Section name and the work-group name below are descriptive text. They are nullable and
        /// outside the key.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("قسمت")]
        [Browsable(true)]
        [Sortable(true)]
        public string SectionName { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("گروه كاري")]
        [Browsable(true)]
        [Sortable(true)]
        public string WorkGrpName { get; set; }

        /// <summary>
        /// Presence type held as a nullable decimal, so a missing value stays null instead of
        /// turning into 0. The code attaches no meaning to particular values.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نوع حضور")]
        [Browsable(true)]
        [Sortable(true)]
        public decimal? PRESENCETYPE { get; set; }

        /// <summary>
        /// Working interval, also a nullable decimal. Null means no value; it is not treated as an
        /// interval of 0.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("بازه كاري")]
        [Browsable(true)]
        [Sortable(true)]
        public decimal? WORKINGINTERVAL { get; set; }

        /// <summary>
        /// Status is the only non-nullable value type here and the fifth key member. An instance
        /// whose status is never assigned carries 0, and that 0 takes part in the key like any
        /// other value.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("وضعيت")]
        [Browsable(true)]
        [Sortable(true)]
        public decimal STATUS { get; set; }
    }

    /// <summary>
    /// Row of the per-person daily calculation view: one person's totals and their breakdowns for
    /// one report date. None of its members carry DataMember, so a DataContractSerializer writes
    /// none of its declared properties. All 30 properties are marked as entity-key members and
    /// non-nullable, so an entity's identity is the combination of every column. Two rows equal in
    /// all 30 values resolve to the same key, and a row that differs in any single figure is a
    /// different entity.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayName("مشاهده محاسبه روزانه فرد")]
    public class EntityZone30 : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Report date, a string like every other member of this class, so no member here is a date
        /// or numeric type.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاریخ گزارش")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKDDATE { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شماره پرسنلی")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKPERNO { get; set; }

        /// <summary>
        /// Total work for the day. The totals that follow cover extra work, shortfall, night work,
        /// paid and unpaid leave and mission time. Each is text, so any arithmetic on them needs
        /// parsing by the caller first.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("کارکرد")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKWORKTOTAL { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه کاری")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEXTRAWORKTOTAL { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("کسرکار")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNONWORKTOTAL { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شب کاری")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNIGHTWORK { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مرخصی با حقوق")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKLEAVEOFABSPAY { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مرخصی بدون حقوق")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKLEAVEOFABSNOPAY { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ماموریت")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKMISSION { get; set; }

        /// <summary>
        /// Breakdown of shortfall: first and second late arrival, first and second early departure,
        /// unauthorized exit, absence and a special category. Each is a separate key column, so a
        /// change in any one component yields a different entity key.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکسرکارـ تاخیر اول")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNW_LATE_FIRST { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکسرکارـ تعجيل اول")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNW_EARLY_FIRST { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکسرکارـ تاخیر دوم")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNW_LATE_LAST { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکسرکارـ تعجیل دوم")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNW_EARLY_LAST { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکسرکارـ خروج غير مجاز")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNW_LEAVENOTPERM { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکسرکارـ غیبت")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNW_ABSENT { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکسرکارـ ویژه")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKNW_SPECIAL { get; set; }

        /// <summary>
        /// Breakdown of extra work into authorized and unauthorized, on normal days and holidays,
        /// during missions and a special category. Like the shortfall parts, each one is its own
        /// string key column.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزاضافه کاری ـ عادي مجاز")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEW_NORMPERM { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزاضافه کاری ـ عادي غير مجاز")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEW_NORMNOTPERM { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزاضافه کاری ـ مجاز تعطيل")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEW_HOLIPERM { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزاضافه کاری ـ غير مجاز تعطيل")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEW_HOLINOTPERM { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزاضافه کاری ـ در ماموريت")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEW_INMISSION { get; set; }

        /// <summary>
        /// The property name ends in a lowercase "l", unlike its neighbours. It stands as written,
        /// and mapping, sorting or lookup by name must use that exact spelling.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزاضافه کاری ـ ويژه")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEW_SPECIAl { get; set; }

        /// <summary>
        /// Breakdown of regular work: the worked time itself, service delay, and permitted early
        /// departures and late arrivals for the first and second shift parts.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکارکردـ کارکرد")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKWWORK { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکارکردـ تاخير سرويس")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKSERVICELATE { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکارکردـ تعجيل مجاز اول")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEARLYPERMFIRST { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکارکردـ تعجيل مجاز دوم")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKEARLYPERMLAST { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکارکردـ تاخیر مجاز اول")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKLATEPERMFIRST { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ریزکارکردـ تاخیر مجاز دوم")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKLATEPERMLAST { get; set; }

        /// <summary>
        /// Presence recorded during a daily leave, followed by presence during a daily mission.
        /// These two are the last of the 30 key members.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("حضور در مرخصي روزانه")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKPRESENCEINDMOR { get; set; }

        [System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("حضور در ماموریت روزانه")]
        [Browsable(true)]
        [Sortable(true)]
        public string DAYWORKPRESENCEINDMAM { get;  set; }
    }
}
