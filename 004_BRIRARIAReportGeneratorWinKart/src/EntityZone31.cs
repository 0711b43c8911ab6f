/*
 * Models one row of a per-person work-time report as a flat Entity Framework entity with thirty
 * string columns and no behaviour of its own. Each property carries a Persian DisplayName as its
 * caption, plus the same ReportGenerator, Browsable and Sortable flags, which other code reads by
 * reflection. Every column is flagged as a non-nullable part of the entity key, so identity rests
 * on the whole row. Instances share no state and need no call order.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// IsReference = true makes data-contract serialization keep object identity, writing a
    /// repeated instance once and referring back to it after that; the class caption reads
    /// "personnel calculation view".
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("مشاهده محاسبه پرسنل")]
    public class EntityZone31 : EntityObject
    {
        /// <summary>
        /// Report-date column. Like every column here it is a non-nullable string key part, so a
        /// change to any value gives a different entity: two rows with the same date and personnel
        /// number but different overtime are separate entities.
        /// </summary>
        [DisplayName("تاریخ گزارش")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkDDATE { get; set; }

        /// <summary>
        /// First-name column; the name text is part of the key too, so a renamed person on the same
        /// date yields a new entity.
        /// </summary>
        [DisplayName("نام")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string PERSONFIRSTNAME { get; set; }

        /// <summary>
        /// Last-name column, keyed the same way as the first name.
        /// </summary>
        [DisplayName("نام خانوادگی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// Personnel-number column; with the report date it points to one person's row, but the key
        /// still takes in every other column as well.
        /// </summary>
        [DisplayName("شماره پرسنلی")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkPERNO { get; set; }

        /// <summary>
        /// Total-work column, the first of seven summary columns: work, overtime, deduction, night
        /// work, paid leave, unpaid leave and mission. All of them are text, so any sum or numeric
        /// comparison has to parse them first.
        /// </summary>
        [DisplayName("کارکرد")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkWORKTOTAL { get; set; }

        /// <summary>
        /// Overtime total; its itemised parts are the six overtime-breakdown columns further down.
        /// </summary>
        [DisplayName("اضافه کاری")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEXTRAWORKTOTAL { get; set; }

        /// <summary>
        /// Deduction (shortfall) total; its itemised parts are the seven deduction-breakdown
        /// columns further down.
        /// </summary>
        [DisplayName("کسرکار")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNONWORKTOTAL { get; set; }

        /// <summary>
        /// Night-work total, with no breakdown of its own in this entity.
        /// </summary>
        [DisplayName("شب کاری")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNIGHTWORK { get; set; }

        /// <summary>
        /// Paid-leave total.
        /// </summary>
        [DisplayName("مرخصی با حقوق")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkLEAVEOFABSPAY { get; set; }

        /// <summary>
        /// Unpaid-leave total, kept apart from paid leave.
        /// </summary>
        [DisplayName("مرخصی بدون حقوق")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkLEAVEOFABSNOPAY { get; set; }

        /// <summary>
        /// Mission total; overtime worked on mission has its own breakdown column below.
        /// </summary>
        [DisplayName("ماموریت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkMISSION { get; set; }

        /// <summary>
        /// Starts the deduction breakdown, in this order: first lateness, first early departure,
        /// second lateness, second early departure, unauthorised exit, absence and special.
        /// </summary>
        [DisplayName("ریزکسرکارـ تاخیر اول")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNW_LATE_FIRST { get; set; }

        /// <summary>
        /// Deduction breakdown: first early departure.
        /// </summary>
        [DisplayName("ریزکسرکارـ تعجيل اول")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNW_EARLY_FIRST { get; set; }

        /// <summary>
        /// Deduction breakdown: second lateness.
        /// </summary>
        [DisplayName("ریزکسرکارـ تاخیر دوم")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNW_LATE_LAST { get; set; }

        /// <summary>
        /// Deduction breakdown: second early departure.
        /// </summary>
        [DisplayName("ریزکسرکارـ تعجیل دوم")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNW_EARLY_LAST { get; set; }

        /// <summary>
        /// Deduction breakdown: unauthorised exit.
        /// </summary>
        [DisplayName("ریزکسرکارـ خروج غير مجاز")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNW_LEAVENOTPERM { get; set; }

        /// <summary>
        /// Deduction breakdown: absence.
        /// </summary>
        [DisplayName("ریزکسرکارـ غیبت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNW_ABSENT { get; set; }

        /// <summary>
        /// Deduction breakdown: special, the last deduction item.
        /// </summary>
        [DisplayName("ریزکسرکارـ ویژه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkNW_SPECIAL { get; set; }

        /// <summary>
        /// Starts the overtime breakdown, in this order: normal authorised, normal unauthorised,
        /// holiday authorised, holiday unauthorised, in mission and special.
        /// </summary>
        [DisplayName("ریزاضافه کاری ـ عادي مجاز")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEW_NORMPERM { get; set; }

        /// <summary>
        /// Overtime breakdown: normal unauthorised.
        /// </summary>
        [DisplayName("ریزاضافه کاری ـ عادي غير مجاز")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEW_NORMNOTPERM { get; set; }

        /// <summary>
        /// Overtime breakdown: holiday authorised.
        /// </summary>
        [DisplayName("ریزاضافه کاری ـ مجاز تعطيل")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEW_HOLIPERM { get; set; }

        /// <summary>
        /// Overtime breakdown: holiday unauthorised.
        /// </summary>
        [DisplayName("ریزاضافه کاری ـ غير مجاز تعطيل")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEW_HOLINOTPERM { get; set; }

        /// <summary>
        /// Overtime breakdown: worked while on mission.
        /// </summary>
        [DisplayName("ریزاضافه کاری ـ در ماموريت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEW_INMISSION { get; set; }

        /// <summary>
        /// Overtime breakdown: special, the last overtime item.
        /// </summary>
        [DisplayName("ریزاضافه کاری ـ ويژه")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEW_SPECIAl { get; set; }

        /// <summary>
        /// Starts the work breakdown: work itself, service delay, then authorised early departure
        /// and authorised lateness, each for first and second.
        /// </summary>
        [DisplayName("ریزکارکردـ کارکرد")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkWWORK { get; set; }

        /// <summary>
        /// Work breakdown: service delay.
        /// </summary>
        [DisplayName("ریزکارکردـ تاخير سرويس")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkSERVICELATE { get; set; }

        /// <summary>
        /// Work breakdown: authorised first early departure.
        /// </summary>
        [DisplayName("ریزکارکردـ تعجيل مجاز اول")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEARLYPERMFIRST { get; set; }

        /// <summary>
        /// Work breakdown: authorised second early departure.
        /// </summary>
        [DisplayName("ریزکارکردـ تعجيل مجاز دوم")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkEARLYPERMLAST { get; set; }

        /// <summary>
        /// Work breakdown: authorised first lateness.
        /// </summary>
        [DisplayName("ریزکارکردـ تاخیر مجاز اول")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkLATEPERMFIRST { get; set; }

        /// <summary>
        /// Work breakdown: authorised second lateness, the last of the thirty columns. Copying
        /// these attributes onto a new column would also add that column to the key.
        /// </summary>
        [DisplayName("ریزکارکردـ تاخیر مجاز دوم")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [Sortable(true)]
        public string DayWorkLATEPERMLAST { get; set; }
    }
}
