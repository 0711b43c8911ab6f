/*
 * Describes one row of a periodic personnel-work report: employee identity, section and work
 * group, then a long run of per-period figures. The figures cover attendance, overtime, lateness,
 * leave, missions and shift percentages. The class has no logic of its own. Every member is an
 * auto-property whose attributes carry the metadata: Persian display labels, browsability and
 * sortability flags, Entity Framework scalar mapping, and the ReportGenerator flag for system
 * properties. Three properties are marked EntityKeyProperty = true and IsNullable = false:
 * PersonPERNO, PrdWorkPERIOD and PrdWorkPERIODName. Together they form the row key, so one row
 * stands for one person in one period. Most measures are Nullable<decimal>, so a missing figure
 * stays null rather than becoming zero. The section code, last-edit user and last-edit date are
 * kept as strings.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System.ComponentModel;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// The class derives from EntityObject and is marked both [Serializable] and [DataContract].
    /// Under the data contract, only members tagged [DataMember] take part in contract
    /// serialization, and the first four properties (personnel number, first name, last name and
    /// full name) carry no such tag. IsReference = true makes the serializer keep object identity,
    /// so a row reached twice is written once and then referenced. The class-level DisplayName
    /// gives the Persian title for this report source. PrdWorkPERIODName is the only property whose
    /// ReportGenerator attribute has IsSystemProperty = false; every other property sets it to
    /// true.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("کارکرد پرسنل - دوره ای...")]
    public class EntityZone27 : EntityObject
    {
        /// <summary>
        /// شماره پرسنلي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Sortable(true)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        public string PersonPERNO { get; set; }

        /// <summary>
        /// نام
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        [DisplayName("نام")]
        [Browsable(true)]
        public string PERSONFIRSTNAME { get; set; }

        /// <summary>
        /// نام خانوادگي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        public string PERSONLASTNAME { get; set; }

        /// <summary>
        /// نام و نام خانوادگی
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Sortable(true)]
        [DisplayName("نام و نام خانوادگی")]
        [Browsable(true)]
        public string FullEmployeeName { get; set; }

        /// <summary>
        /// قسمت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("قسمت")]
        [Browsable(true)]
        public string SectionName { get; set; }

        /// <summary>
        /// گروه كاري
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("گروه كاري")]
        [Browsable(true)]
        public string WorkGrpName { get; set; }

        /// <summary>
        /// دوره عددی
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("دوره عددی")]
        [Browsable(true)]
        public decimal PrdWorkPERIOD { get; set; }

        /// <summary>
        /// دوره
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = false)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("دوره")]
        [Browsable(true)]
        public string PrdWorkPERIODName { get; set; }

        /// <summary>
        /// روزهاي حضور
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("روزهاي حضور")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkDAYSPRESENT { get; set; }

        /// <summary>
        /// تعداد روزهاي كاركرد
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد روزهاي كاركرد")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkDAYSWORKED { get; set; }

        /// <summary>
        /// مقدار تعجيل هاي مجاز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مقدار تعجيل هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEARLYPERMAMOUNT { get; set; }

        /// <summary>
        /// تعداد تعجيل هاي مجاز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد تعجيل هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEARLYPERMCOUNT { get; set; }

        /// <summary>
        /// اضافه كار مجاز تعطيل
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كار مجاز تعطيل")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_HOLIPERM { get; set; }

        /// <summary>
        /// اضافه كار غير مجاز تعطيل
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_HOLINOTPERM { get; set; }

        /// <summary>
        /// اضافه كاري در ماموريت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_INMISSION { get; set; }

        /// <summary>
        /// اضافه كار مجاز عادي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كار مجاز عادي")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_NORMPERM { get; set; }

        /// <summary>
        /// اضافه كار غير مجاز عادي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كار غير مجاز عادي")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_NORMNOTPERM { get; set; }

        /// <summary>
        /// اضافه كاري ويژه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كاري ويژه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_SPECIAL { get; set; }

        /// <summary>
        /// كل اضافه كار
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEXTRAWORKTOTAL { get; set; }

        /// <summary>
        /// تعداد تعجيل هاي بخشيده شده
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد تعجيل هاي بخشيده شده")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkFORGIVEN_LATEAMOUNT { get; set; }

        /// <summary>
        /// تعداد تاخير هاي بخشيده شده
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد تاخير هاي بخشيده شده")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkFORGIVEN_LATECOUNT { get; set; }

        /// <summary>
        /// تعطيلات متعلقه به ساعت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkHG_MINUTES { get; set; }

        /// <summary>
        /// تعطيلات متعلقه به روز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعطيلات متعلقه به روز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkHG_DAYS { get; set; }

        /// <summary>
        /// كسر تعطيلات متعلقه به ساعت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كسر تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkHT_MINUTES { get; set; }

        /// <summary>
        /// كسر تعطيلات متعلقه به روز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كسر تعطيلات متعلقه به روز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkHT_DAYS { get; set; }

        /// <summary>
        /// كسر مرخصي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كسر مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkKASRMOR { get; set; }

        /// <summary>
        /// مقدار تاخير هاي مجاز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مقدار تاخير هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkLATEPERMAMOUNT { get; set; }

        /// <summary>
        /// تعداد تاخير هاي مجاز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد تاخير هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkLATEPERMCOUNT { get; set; }

        /// <summary>
        /// مرخصي استحقاقي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مرخصي استحقاقي")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkLEAVEOFABSALLOTED { get; set; }

        /// <summary>
        /// مرخصي بدون حقوق
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مرخصي بدون حقوق")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkLEAVEOFABSNOPAY { get; set; }

        /// <summary>
        /// مرخصي با حقوق
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مرخصي با حقوق")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkLEAVEOFABSPAY { get; set; }

        /// <summary>
        /// ماموريت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkMISSION { get; set; }

        /// <summary>
        /// مانده مرخصي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مانده مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkMORKHASILEFT { get; set; }

        /// <summary>
        /// سهميه مرخصي
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("سهميه مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkMORKHASIRATION { get; set; }

        /// <summary>
        /// شبكاري
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("شبكاري")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNIGHTWORK { get; set; }

        /// <summary>
        /// كسر كار كل
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كسر كار كل")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNONWORKTOTAL { get; set; }

        /// <summary>
        /// غيبت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("غيبت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_ABSENT { get; set; }

        /// <summary>
        /// تعداد غيبت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد غيبت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_ABSENTCNT { get; set; }

        /// <summary>
        /// تعجيل
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعجيل")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_EARLY { get; set; }

        /// <summary>
        /// تعداد تعجيل
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد تعجيل")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_EARLYCNT { get; set; }

        /// <summary>
        /// تاخير كل
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تاخير كل")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_LATE { get; set; }

        /// <summary>
        /// تعداد تأخير
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد تأخير")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_LATECNT { get; set; }

        /// <summary>
        /// خروج غير مجاز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("خروج غير مجاز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_LEAVENOTPERM { get; set; }

        /// <summary>
        /// تعداد خروج غير مجاز
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تعداد خروج غير مجاز")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_LEAVENOTPERMCNT { get; set; }

        /// <summary>
        /// كسر كار ويژه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كسر كار ويژه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkNW_SPECIAL { get; set; }

        /// <summary>
        /// مرخصي سالانه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مرخصي سالانه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkORDMOR { get; set; }

        /// <summary>
        /// روزهاي با حقوق
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("روزهاي با حقوق")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPAYINGDAYS { get; set; }

        /// <summary>
        /// حضور در ماموريت روزانه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("حضور در ماموريت روزانه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPRESENCEINDMAM { get; set; }

        /// <summary>
        /// حضور در مرخصي  روزانه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("حضور در مرخصي  روزانه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPRESENCEINDMOR { get; set; }

        /// <summary>
        /// تاخير سرويس
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تاخير سرويس")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkSERVICELATE { get; set; }

        /// <summary>
        /// كل كاركرد
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كل كاركرد")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkWORKTOTAL { get; set; }

        /// <summary>
        /// حضور در محدوده كاري
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("حضور در محدوده كاري")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkWWORK { get; set; }

        /// <summary>
        /// هزينه اياب و ذهاب
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("هزينه اياب و ذهاب")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkSERVICEPRICE { get; set; }

        /// <summary>
        /// هزينه غذا
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("هزينه غذا")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkMEALPRICE { get; set; }

        /// <summary>
        /// اصلاح شده؟
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اصلاح شده؟")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEDITED { get; set; }

        /// <summary>
        /// مرخصي سالانه تعطيل استفاده شده
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مرخصي سالانه تعطيل استفاده شده")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkUseHoliday { get; set; }

        /// <summary>
        /// كسر مرخصي ويژه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كسر مرخصي ويژه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkKasrMorSpecial { get; set; }

        /// <summary>
        /// اضافه مرخصي ويژه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه مرخصي ويژه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkExtraMorSpecial { get; set; }
        
        /// <summary>
        /// کد گروه كاري
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("کد گروه كاري")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkWorkGroup { get; set; }

        /// <summary>
        /// كد قسمت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كد قسمت")]
        [Browsable(true)]
        public string PrdWorkSection { get; set; }

        /// <summary>
        /// كاركرد موظف طبق تقويم
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كاركرد موظف طبق تقويم")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkCalWork { get; set; }

        /// <summary>
        /// اضافه كار تعطيل در ماموريت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_HoliInMission { get; set; }

        /// <summary>
        /// اضافه كار غير تعطيل در ماموريت
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_NormInMission { get; set; }

        /// <summary>
        /// اضافه كاري غير مجاز در وقفه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_BreakNotPerm { get; set; }

        /// <summary>
        /// اضافه كاري مجاز در وقفه
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkEW_BreakPerm { get; set; }

        /// <summary>
        /// بيش كاري
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("بيش كاري")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkWork_Over { get; set; }

        /// <summary>
        /// كم كاري
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كم كاري")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkWork_Less { get; set; }

        /// <summary>
        /// كاركرد موظف
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كاركرد موظف")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkWorkBound { get; set; }

        /// <summary>
        /// مقدار استفاده شده از مرخصي مانده از سال قبل
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("مقدار استفاده شده از مرخصي مانده از سال قبل")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPYMorLeftUsed { get; set; }

        /// <summary>
        /// درصد نوبتکاري 10
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("درصد نوبتکاري 10")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPPERCENT1Cnt { get; set; }

        /// <summary>
        /// درصد نوبتکاري 15
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("درصد نوبتکاري 15")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPPERCENT2Cnt { get; set; }

        /// <summary>
        /// درصد نوبتکاري 22/5
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("درصد نوبتکاري 22/5")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPPERCENT3Cnt { get; set; }

        /// <summary>
        /// درصد نوبتکاري 35
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("درصد نوبتکاري 35")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkPPERCENT4Cnt { get; set; }

        /// <summary>
        /// كد تقويم
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("كد تقويم")]
        [Browsable(true)]
        public Nullable<decimal> PrdWorkCalCode { get; set; }

        /// <summary>
        /// کاربر ويرايش کننده
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("کاربر ويرايش کننده")]
        [Browsable(true)]
        public string PrdWorkLastEditUserCode { get; set; }

        /// <summary>
        /// تاريخ آخرين ويرايش
        /// </summary>
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [Sortable(true)]
        [DisplayName("تاريخ آخرين ويرايش")]
        [Browsable(true)]
        public string PrdWorkLastEditDate { get; set; }

    }
}
