/*
 * Declares four report row types: one for periodic personnel missions and three for personnel
 * overtime at daily, monthly and periodic level. Each derives from the Entity Framework
 * EntityObject and has only auto-properties, so all its metadata lives in attributes.
 * EdmScalarProperty marks the key parts and nullability, and DisplayName supplies the Persian
 * caption of the class and each column. Browsable, ReportGenerator and Sortable are set the same
 * way on every property. All four share the same person columns (personnel number, first name,
 * last name), with the personnel number as one key part and a period, date or month as another. No
 * type holds state beyond its own properties, and none refers to another.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// Periodic mission row per person. The key is composite: personnel number, period and mission
    /// type code, so one person can have several rows in a period, one per mission type.
    /// IsReference = true makes DataContractSerializer keep object identity, writing a repeated
    /// instance as a reference rather than a second copy. The properties are plain auto-properties
    /// with no ReportPropertyChanging or ReportPropertyChanged calls, so setting a value does not
    /// notify Entity Framework change tracking.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayName("ماموریتهای پرسنل - دوره ای...")]
    public class EntityZone18 : EntityObject
    {
        /// <summary>
        /// First key part, not nullable in the model. It has no DataMember attribute, so
        /// DataContractSerializer leaves it out even though the class is a data contract, and the
        /// same holds for the two name properties. Binary serialization through Serializable works
        /// on fields and is not limited by DataMember.
        /// </summary>
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public string PersonPERNO { get; set; }

        /// <summary>
        /// Nullable in the model, so a row may come without a first name. A string already allows
        /// null, so it needs no Nullable wrapper, unlike the decimal columns.
        /// </summary>
        [DisplayName("نام")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONFIRSTNAME { get; set; }

        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// Period is the second key part. As a non-nullable decimal it reads 0 when never set, and
        /// nothing in the type rejects 0 as a key value.
        /// </summary>
        [DataMember]
        [DisplayName("دوره")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public decimal PrdMamDTPERIOD { get; set; }

        /// <summary>
        /// Amount for the period. Null is allowed and differs from zero, so a missing amount stays
        /// distinguishable from an amount of 0.
        /// </summary>
        [DataMember]
        [DisplayName("مقدار")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdMamDtAMOUNT { get; set; }

        /// <summary>
        /// Number of days, also nullable. Nothing in the class links it to the amount, so any
        /// relation between the two comes from the data source.
        /// </summary>
        [DataMember]
        [DisplayName("تعداد روز")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdMamDtDAYS { get; set; }

        /// <summary>
        /// Mission type code, the third key part. Together with person and period it identifies a
        /// single row.
        /// </summary>
        [DataMember]
        [DisplayName("نوع ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public Nullable<decimal> MamuriatTypeCode { get; set; }

    }

    /// <summary>
    /// Daily overtime per person, keyed by personnel number and calculation date. Besides the
    /// total, it splits overtime into normal-day and holiday work, each authorized or not, plus
    /// overtime on a mission and special overtime. The class only holds these values; it does not
    /// compute the total from the parts or check that they add up.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayName("اضافه کاریهای پرسنل - روزانه...")]
    public class EntityZone19 : EntityObject
    {
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public string PersonPERNO { get; set; }

        [DisplayName("نام")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONFIRSTNAME { get; set; }

        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// Calculation date, the second key part. It is typed as string rather than DateTime, so
        /// its format is whatever the source supplies, and any comparison on the raw value is
        /// textual, not by calendar order.
        /// </summary>
        [DataMember]
        [DisplayName("تاريخ محاسبه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public string DayWorkDDate { get; set; }

        /// <summary>
        /// Total overtime for the day. Like every measure in the class it is nullable, so a day
        /// with no figure is null rather than 0.
        /// </summary>
        [DataMember]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> DayWorkExtraWorkTotal { get; set; }

        /// <summary>
        /// Normal-day overtime that is not authorized. The authorized counterpart follows, and the
        /// holiday pair repeats the same split, giving four cells of day kind by authorization.
        /// </summary>
        [DataMember]
        [DisplayName("اضافه كاري عادي غير مجاز")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> DayWorkEw_NormNotPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كاري عادي مجاز")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> DayWorkEw_NormPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كاري مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> DayWorkEw_HoliPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كاري غير مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> DayWorkEw_HoliNotPerm { get; set; }

        /// <summary>
        /// Overtime worked while on a mission, kept as its own measure apart from the normal and
        /// holiday categories.
        /// </summary>
        [DataMember]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> DayWorkEw_InMission { get; set; }

        [DataMember]
        [DisplayName("اضافه كار ويژه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> DayWorkEw_Special { get; set; }
    }

    /// <summary>
    /// Monthly counterpart of the daily overtime row. It has the same person columns and the same
    /// seven overtime measures, with a month number in place of the date as the second key part.
    /// The measure names carry a different prefix, so code that reads columns by property name
    /// cannot reuse the daily names.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayName("اضافه کاریهای پرسنل - ماهانه...")]
    public class EntityZone20 : EntityObject
    {
        /// <summary>
        /// Key part shared by all four classes. As in the others, it lacks DataMember and is left
        /// out of DataContract serialization.
        /// </summary>
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public string PersonPERNO { get; set; }

        [DisplayName("نام")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONFIRSTNAME { get; set; }

        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// Month as a non-nullable decimal key part. Nothing here restricts it to a range, so
        /// whether a value is a real month depends on the source.
        /// </summary>
        [DataMember]
        [DisplayName("ماه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public decimal MahWorkMMonth { get; set; }

        /// <summary>
        /// Total overtime for the month, nullable like the six measures after it.
        /// </summary>
        [DataMember]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> MahWorkExtraWorkTotal { get; set; }

        /// <summary>
        /// The caption here orders its words differently from the daily class, while the property
        /// name follows the same pattern.
        /// </summary>
        [DataMember]
        [DisplayName("اضافه كار غير مجاز عادي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> MahWorkEw_NormNotPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كار مجاز عادي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> MahWorkEw_NormPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كار مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> MahWorkEw_HoliPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> MahWorkEw_HoliNotPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> MahWorkEw_InMission { get; set; }

        [DataMember]
        [DisplayName("اضافه كاري ويژه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> MahWorkEw_Special { get; set; }
    }

    /// <summary>
    /// Periodic overtime row, the same shape as the monthly one but keyed by period instead of
    /// month. With the daily and monthly classes, it lets the same seven measures be reported at
    /// three levels of time.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayName("اضافه کاریهای پرسنل - دوره ای...")]
    public class EntityZone21 : EntityObject
    {
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public string PersonPERNO { get; set; }

        [DisplayName("نام")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONFIRSTNAME { get; set; }

        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// Period key part, a non-nullable decimal, typed the same as the period of the mission
        /// class.
        /// </summary>
        [DataMember]
        [DisplayName("دوره")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        public decimal PrdWorkPeriod { get; set; }

        /// <summary>
        /// Total overtime for the period. It stays null when the source gives no value, so reports
        /// can tell it apart from zero.
        /// </summary>
        [DataMember]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdWorkExtraWorkTotal { get; set; }

        [DataMember]
        [DisplayName("اضافه كار غير مجاز عادي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdWorkEw_NormNotPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كار مجاز عادي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdWorkEw_NormPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كار مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdWorkEw_HoliPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdWorkEw_HoliNotPerm { get; set; }

        [DataMember]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdWorkEw_InMission { get; set; }

        /// <summary>
        /// Special overtime for the period, the last of the seven nullable measures shared with the
        /// daily and monthly classes.
        /// </summary>
        [DataMember]
        [DisplayName("اضافه كاري ويژه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        public Nullable<decimal> PrdWorkEw_Special { get; set; }
    }
}
