/*
 * Describes one employee's work record for one day as an Entity Framework EntityObject made only
 * of auto-implemented properties, so nothing here computes, checks or converts a value: whatever
 * loads the row fills it, and whatever shows it reads it back. Five properties form the composite
 * entity key and are declared non-nullable. The rest are nullable text or Nullable<decimal>
 * measures. Every property carries the same stack of UI and report attributes, so a grid or report
 * builder that reflects over the type sees each column as browsable and sortable, with a localized
 * DisplayName as its caption.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart 
{
    /// <summary>
    /// The type is marked both Serializable and DataContract. DataContractSerializer follows the
    /// data contract and writes only members that carry DataMemberAttribute. Formatter-based
    /// serialization under Serializable instead writes the compiler-generated backing field of
    /// every auto-property. IsReference = true makes DataContractSerializer give each instance an
    /// id and point back to it when it is met again, so one object reached twice in a graph comes
    /// back as one object rather than two copies.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("کارکرد پرسنل - روزانه...")]
    public class EntityZone25 : EntityObject 
	{
        /// <summary>
        /// This is the first of the five key members; the others are DayWorkDDATE,
        /// FullDayWorkDDATE, DayOfWeek and DayOfWeekId. Two rows that agree on all five are the
        /// same entity to an ObjectContext, and attaching a second object with an equal key to the
        /// same context fails. Like the next three properties, this one has no DataMemberAttribute,
        /// so DataContractSerializer leaves it out of its output while the entity key still uses
        /// it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [SortableAttribute(true)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String PersonPERNO { get; set; }
    
        /// <summary>
        /// First and last name are stored apart from FullEmployeeName below. Nothing in this class
        /// builds one from the others. If a source fills only the parts, the full-name column stays
        /// null, and setting one never updates the others.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [SortableAttribute(true)]
        [DisplayName("نام")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String PERSONFIRSTNAME { get; set; }
    
        /// <summary>
        /// The Persian captions mix Arabic and Persian letter forms, as this caption and the one on
        /// FullEmployeeName end in different forms of yeh. Code that finds a column by comparing
        /// its DisplayName text has to use exactly the characters written here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [SortableAttribute(true)]
        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String PERSONLASTNAME { get; set; }
    
        /// <summary>
        /// This is the last of the four person fields without DataMemberAttribute. From SectionName
        /// onward, every property is also part of the data contract.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [SortableAttribute(true)]
        [DisplayName("نام و نام خانوادگی")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String FullEmployeeName { get; set; }
    
        /// <summary>
        /// SectionName holds the section's caption text, while DayWorkSection further down holds a
        /// code, also as a string. The class keeps the two side by side with no link. A filter on
        /// one and a display of the other agree only if the source fills both from the same record.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("قسمت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String SectionName { get; set; }
    
        /// <summary>
        /// WorkGrpName is text, but the matching code DayWorkWorkGroup is Nullable&lt;decimal&gt;,
        /// so the two cannot be compared directly. A filter on the code compares decimal values,
        /// and a filter on the name compares text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("گروه كاري")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String WorkGrpName { get; set; }
    
        /// <summary>
        /// This key date is held as String, not DateTime, so any comparison or ordering on its
        /// value is textual. For example "9" sorts after "10", and values fall in date order only
        /// when every one uses the same fixed-width layout. As a key member it is non-nullable in
        /// the model.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاريخ محاسبه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkDDATE { get; set; }
    
        /// <summary>
        /// Another string date, captioned as the full form of the calculation date, is also a key
        /// member. Two rows that match on DayWorkDDATE but differ here count as distinct entities,
        /// so both forms must be filled the same way for every row of one day.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاريخ کامل محاسبه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String FullDayWorkDDATE { get; set; }
    
        /// <summary>
        /// The weekday is in the key twice, as text here and as a number in DayOfWeekId. The class
        /// never checks that the two agree, and both take part in key equality.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("روز هفته")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayOfWeek { get; set; }
    
        /// <summary>
        /// This is Int32 rather than Nullable&lt;int&gt;, so a new instance reads 0 here, not null.
        /// A row built in code without setting it still has a complete key, with 0 as its weekday
        /// number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("شماره روز هفته")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.Int32 DayOfWeekId { get; set; }
    
        /// <summary>
        /// This is the first of the per-day measures stored as Nullable&lt;decimal&gt;. Null means
        /// no value was supplied, which differs from 0. Code that totals these columns must decide
        /// how to treat null; for example, LINQ Sum over decimal? skips nulls, so {2, null, 3}
        /// gives 5. The caption is phrased as a yes/no question, yet the type is decimal, so how
        /// yes and no are encoded is set by the data source, not by this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("غيبت روزانه؟")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkDAILYABSENCE { get; set; }
    
        /// <summary>
        /// Both this column and the next are captioned as a type, yet each holds a
        /// Nullable&lt;decimal&gt;. They carry numeric codes, and this class defines no mapping
        /// from code to meaning, so a report shows the raw number unless something else translates
        /// it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("نوع ماموريت روزانه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkDAILYMAMURIAT { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("نوع مرخصي روزانه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkDAILYMORKHASI { get; set; }
    
        /// <summary>
        /// The permitted early-leave and late-arrival columns come in first/last pairs. Each value
        /// of a pair is stored on its own, and nothing here relates a permitted amount to the
        /// actual amount in the DayWorkNW_ columns further down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعجيل مجاز اول")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEARLYPERMFIRST { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعجيل مجاز آخر")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEARLYPERMLAST { get; set; }
    
        /// <summary>
        /// The overtime columns split one kind of quantity by the categories named in their
        /// captions. DayWorkEXTRAWORKTOTAL further down is a separate stored value. This class
        /// neither adds the parts nor checks the total against them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري غير مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_HOLINOTPERM { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري مجاز تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_HOLIPERM { get; set; }
    
        /// <summary>
        /// Overtime during a mission appears here and again, split further, in
        /// DayWorkEW_HoliInMission and DayWorkEW_NormInMission near the end. All three are
        /// independent stored values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_INMISSION { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري عادي غير مجاز")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_NORMNOTPERM { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري عادي مجاز")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_NORMPERM { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار ويژه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_SPECIAL { get; set; }
    
        /// <summary>
        /// This total is stored, not derived. If a source fills the parts but leaves the total
        /// empty, it reads null even when the parts hold values. Summing the parts in a report can
        /// therefore differ from summing this column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEXTRAWORKTOTAL { get; set; }
    
        /// <summary>
        /// DayWorkHOLIDAY is a String, while DayWorkHOLIDAYType right after it is
        /// Nullable&lt;decimal&gt;. A holiday test reads text from one and a number from the other,
        /// and the class ties neither to the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعطيل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkHOLIDAY { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("نوع تعطیلی")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkHOLIDAYType { get; set; }
    
        /// <summary>
        /// This is another independent Nullable&lt;decimal&gt; amount. Null and 0 stay distinct
        /// here as in every measure column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كسر مرخصي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkKASRMOR { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاخير مجاز اول")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkLATEPERMFIRST { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاخير مجاز آخر")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkLATEPERMLAST { get; set; }
    
        /// <summary>
        /// Unpaid and paid leave are kept as two separate amounts, and DayWorkORDMOR below holds a
        /// further leave figure. No relation among them is enforced by this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي بدون حقوق")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkLEAVEOFABSNOPAY { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي با حقوق")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkLEAVEOFABSPAY { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كل ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkMISSION { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("ميزان شبكاري")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNIGHTWORK { get; set; }
    
        /// <summary>
        /// This is the stored total on the non-work side, like DayWorkEXTRAWORKTOTAL on the
        /// overtime side. The DayWorkNW_ columns that follow are its parts by caption only; nothing
        /// here sums them into it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كل كسر كار")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNONWORKTOTAL { get; set; }
    
        /// <summary>
        /// This absence amount is a Nullable&lt;decimal&gt; and is separate from the question-style
        /// DayWorkDAILYABSENCE above. A report showing both reads two independent values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("غيبت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNW_ABSENT { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعجيل اول")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNW_EARLY_FIRST { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعجيل آخر")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNW_EARLY_LAST { get; set; }
    
        /// <summary>
        /// Late arrival, like early leave above, is split into first and last values. Each is a
        /// separate nullable decimal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاخير اول")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNW_LATE_FIRST { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاخير آخر")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNW_LATE_LAST { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("خروج غير مجاز")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNW_LEAVENOTPERM { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كسر كار ويژه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkNW_SPECIAL { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("مرخصي سالانه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkORDMOR { get; set; }
    
        /// <summary>
        /// The two presence-during columns, for daily mission and for daily leave, are plain
        /// nullable amounts. They are not linked to the mission or leave type codes above.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("حضور در ماموريت روزانه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkPRESENCEINDMAM { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("حضور در مرخصي  روزانه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkPRESENCEINDMOR { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاخير سرويس")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkSERVICELATE { get; set; }
    
        /// <summary>
        /// The caption asks a yes/no question, but the value is Nullable&lt;decimal&gt;, as with
        /// DayWorkDAILYABSENCE and DayWorkEDITED. Its encoding comes from the source.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعليق؟")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkSUSPENDED { get; set; }
    
        /// <summary>
        /// This total work figure is stored. Compare DayWorkCalWork further down, captioned as the
        /// work due by calendar; the class holds both without relating them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كاركرد كل")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkWORKTOTAL { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("حضور در محدوده كاري")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkWWORK { get; set; }
    
        /// <summary>
        /// Cost amounts use decimal, so sums over many rows keep exact decimal fractions; for
        /// example 0.1m + 0.2m equals exactly 0.3m, where double would not.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("هزينه اياب و ذهاب")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkSERVICEPRICE { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("هزينه غذا")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkMEALPRICE { get; set; }
    
        /// <summary>
        /// This is a question-style flag held as Nullable&lt;decimal&gt;. Null, 0 and other values
        /// are all possible, and the class assigns no meaning to any of them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اصلاح شده؟")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEDITED { get; set; }
    
        /// <summary>
        /// The begin and end moments are each a single string, captioned as date and time together.
        /// Any parsing into DateTime happens outside this class, and a value in an unexpected
        /// layout reaches the report unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاريخ و ساعت ابتدا")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkBeginStr { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاريخ و ساعت انتها")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkEndStr { get; set; }
    
        /// <summary>
        /// The first entry and, below, the last exit are each split into separate date and time
        /// strings. Textual sorting on the time part orders correctly only with zero-padded,
        /// fixed-width values; for example "9:05" sorts after "10:00".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاريخ اولين ورود")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkFirstBeginDate { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("ساعت اولين ورود")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkFirstBeginTime { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تاريخ آخرين خروج")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkLastEndDate { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("ساعت آخرين خروج")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkLastEndTime { get; set; }
    
        /// <summary>
        /// This group code is numeric, while the section code DayWorkSection below is a String. A
        /// join or filter must match each code's own type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("کد گروه كاري")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkWorkGroup { get; set; }
    
        /// <summary>
        /// Like the other Nullable&lt;decimal&gt; settings captioned as rules, such as the
        /// holiday-adjustment and holidays-counted columns, this holds the value as loaded. The
        /// class applies no rule based on it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعطيل متعلقه را تعديل ميكند")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkReduceHoliday { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("تعطيلات بحساب آيد.")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkHolidaysCounted { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كد قسمت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public System.String DayWorkSection { get; set; }
    
        /// <summary>
        /// This calendar-based work figure sits alongside DayWorkWORKTOTAL. The class does not
        /// compare or reconcile the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كاركرد موظف طبق تقويم")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkCalWork { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_HoliInMission { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_NormInMission { get; set; }
    
        /// <summary>
        /// Overtime during breaks is split into permitted and not permitted, like the other
        /// overtime pairs. Neither part is added into DayWorkEXTRAWORKTOTAL by this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_BreakNotPerm { get; set; }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkEW_BreakPerm { get; set; }
    
        /// <summary>
        /// The caption names a shift-work type while the value is Nullable&lt;decimal&gt;. The
        /// class gives no mapping for its values, so it should be read by its caption and data, not
        /// by its property name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("نوع نوبتکاري")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkPPercent { get; set; }
    
        /// <summary>
        /// This is the last column. A new property added after it needs the same attribute stack,
        /// including DataMemberAttribute, to match the other columns in report listings and in
        /// data-contract output alike.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        [SortableAttribute(true)]
        [DisplayName("كد تقويم")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable=true, IsSystemProperty = true)]
        public Nullable<decimal> DayWorkCalCode { get; set; }
    }
}
