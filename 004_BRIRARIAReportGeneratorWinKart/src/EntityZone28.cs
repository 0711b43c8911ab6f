/*
 * Holds one row of a per-person work summary for a date range: the person's identity and names,
 * their section and work group, the period's start and end dates, and the period's totals as
 * nullable decimals. The class derives from the Entity Framework EntityObject base and has no
 * logic, only auto-properties, so its values are whatever a query or caller assigns. Every
 * property carries the same set of attributes: an EDM scalar mapping, a sortable flag, the
 * report-generator flags, a localized DisplayName caption and Browsable(true). Together these let
 * TypeDescriptor-driven views and report builders list, label and sort each column by reflection.
 * The only order the code needs is that an instance is created through the parameterless
 * constructor before its properties are set.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
	/// <summary>
	/// The class-level DisplayName supplies the caption a picker or designer can show for this row
	/// type. DataContract with IsReference = true makes the data-contract serializer write each
	/// instance once and emit references for repeats, which keeps object identity across a graph.
	/// Under a DataContract only members marked DataMember are written, and that leaves out the
	/// four properties above SectionName. Serializable separately allows binary serialization,
	/// which covers every property's stored value.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[DisplayName("کارکرد پرسنل - طی تاریخ...")]
	public class EntityZone28 : EntityObject
	{
        /// <summary>
        /// This is the only member flagged as the entity key and the only one mapped as
        /// non-nullable, so it alone identifies a row. Within one tracking object context, rows
        /// with the same value resolve to the same instance. It has no DataMember, so data-contract
        /// serialization leaves it out even though the class is a DataContract.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شماره پرسنلي")]
		[Browsable(true)]
		public string PersonPERNO
		{
			// A plain auto-property. The setter only stores the value and calls none of the
			// EntityObject change-reporting methods, so assignment raises no property-change
			// notification. Every property in the class follows this same pattern.
			get;
			set;
		}

        /// <summary>
        /// The given name as raw text. It is mapped as nullable, so a row can carry null here, and
        /// it has no DataMember.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام")]
		[Browsable(true)]
		public string PERSONFIRSTNAME
		{
			get;
			set;
		}

        /// <summary>
        /// The family name, with the same nullable mapping and the same missing DataMember as
        /// PERSONFIRSTNAME.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام خانوادگي")]
		[Browsable(true)]
		public string PERSONLASTNAME
		{
			get;
			set;
		}

        /// <summary>
        /// A separately stored combined name. Nothing in the class builds it from PERSONFIRSTNAME
        /// and PERSONLASTNAME, so it keeps whatever was assigned and can drift from them if only
        /// one side is updated.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام و نام خانوادگی")]
		[Browsable(true)]
		public string FullEmployeeName
		{
			get;
			set;
		}

        /// <summary>
        /// The section name as text, with its code held separately in IntrWorkSection. The class
        /// does not tie the name and code together. From here to the end, every property carries
        /// DataMember and so travels with data-contract serialization.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("قسمت")]
		[Browsable(true)]
		[DataMember()]
		public string SectionName
		{
			get;
			set;
		}

        /// <summary>
        /// The work-group name. Its matching code is IntrWorkWorkGroup, which is a nullable decimal
        /// rather than text.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("گروه كاري")]
		[Browsable(true)]
		[DataMember()]
		public string WorkGrpName
		{
			get;
			set;
		}

        /// <summary>
        /// The period start is kept as a string, not a DateTime, so any comparison or sort on it
        /// compares text. That matches calendar order only if all values share one fixed-width,
        /// largest-unit-first format. The class parses and validates nothing here.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ شروع")]
		[Browsable(true)]
		[DataMember()]
		public string IntrWorkBEGINDATE
		{
			get;
			set;
		}

        /// <summary>
        /// From here on, counts and totals are Decimal?, so null is distinct from zero: null means
        /// no value was supplied, while 0 is a real zero. Code that adds them must decide how to
        /// treat null, because in C# an arithmetic operation with a null operand gives null; for
        /// example, 3m + null yields null, not 3.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("روزهاي حضور")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkDAYSPRESENT
		{
			get;
			set;
		}

        /// <summary>
        /// Stored independently of IntrWorkDAYSPRESENT and IntrWorkPAYINGDAYS. The class enforces
        /// no relation such as worked days never exceeding present days.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد روزهاي كاركرد")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkDAYSWORKED
		{
			get;
			set;
		}

        /// <summary>
        /// Uses the same text form as IntrWorkBEGINDATE. Nothing here checks that the end date does
        /// not come before the start date.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ خاتمه")]
		[Browsable(true)]
		[DataMember()]
		public string IntrWorkENDDATE
		{
			get;
			set;
		}

        /// <summary>
        /// Paired with IntrWorkEARLYPERMCOUNT below. An amount and its count are separate values,
        /// so a zero count next to a nonzero amount is not rejected.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مقدار تعجيل هاي مجاز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEARLYPERMAMOUNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد تعجيل هاي مجاز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEARLYPERMCOUNT
		{
			get;
			set;
		}

        /// <summary>
        /// The overtime breakdown starts here. Each part is stored on its own, and the class never
        /// sums the parts into IntrWorkEXTRAWORKTOTAL.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_HOLINOTPERM
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كار مجاز تعطيل")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_HOLIPERM
		{
			get;
			set;
		}

        /// <summary>
        /// Kept apart from IntrWorkEW_HoliInMission and IntrWorkEW_NormInMission further down.
        /// Nothing here states or enforces whether this value equals their sum.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كاري در ماموريت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_INMISSION
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كار مجاز عادي")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_NORMPERM
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كار غير مجاز عادي")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_NORMNOTPERM
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كاري ويژه")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_SPECIAL
		{
			get;
			set;
		}

        /// <summary>
        /// An assigned value, not a computed one. If the overtime parts above change, this total
        /// stays as it was until it is set again.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كل اضافه كار")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEXTRAWORKTOTAL
		{
			get;
			set;
		}

        /// <summary>
        /// This property and IntrWorkFORGIVEN_LATECOUNT are set independently. Neither is derived
        /// from the other or from the late-arrival fields further down.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد تعجيل هاي بخشيده شده")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkFORGIVEN_LATEAMOUNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد تاخير هاي بخشيده شده")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkFORGIVEN_LATECOUNT
		{
			get;
			set;
		}

        /// <summary>
        /// The day part of this pair. The minute part is IntrWorkHG_MINUTES, and no conversion
        /// between days and minutes happens in this class.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعطيلات متعلقه به روز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkHG_DAYS
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعطيلات متعلقه به ساعت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkHG_MINUTES
		{
			get;
			set;
		}

        /// <summary>
        /// A separate day/minute pair that mirrors the IntrWorkHG pair. It is stored independently
        /// and is not subtracted from or linked to that pair here.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كسرتعطيلات متعلقه به روز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkHT_DAYS
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كسر تعطيلات متعلقه به ساعت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkHT_MINUTES
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كسر مرخصي")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkKASRMOR
		{
			get;
			set;
		}

        /// <summary>
        /// The leave fields that follow (allotted, unpaid, paid, remaining balance and quota) are
        /// stored as given. The class does not compute the balance from the quota and the leave
        /// taken.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مرخصي استحقاقي")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkLEAVEOFABSALLOTED
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مرخصي بدون حقوق")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkLEAVEOFABSNOPAY
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مرخصي با حقوق")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkLEAVEOFABSPAY
		{
			get;
			set;
		}

        /// <summary>
        /// Paired with IntrWorkLATEPERMCOUNT. Like the early-leave pair above, the amount and the
        /// count are assigned separately.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مقدار تاخير هاي مجاز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkLATEPERMAMOUNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد تاخير هاي مجاز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkLATEPERMCOUNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ماموريت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkMISSION
		{
			get;
			set;
		}

        /// <summary>
        /// The remaining leave balance is taken as supplied. It is not recomputed from
        /// IntrWorkMORKHASIRATION or from the leave fields, and it may be negative or null.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مانده مرخصي")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkMORKHASILEFT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("سهميه مرخصي")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkMORKHASIRATION
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شبكاري")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNIGHTWORK
		{
			get;
			set;
		}

        /// <summary>
        /// An assigned total. It is not derived from the IntrWorkNW_ parts that follow, so a change
        /// to one of those parts does not reach this value.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كسر كار كل")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNONWORKTOTAL
		{
			get;
			set;
		}

        /// <summary>
        /// The IntrWorkNW_ parts come in pairs of a value and a matching CNT count. Each member of
        /// a pair is set on its own, with no check that they agree.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعجيل")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_EARLY
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("غيبت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_ABSENT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد غيبت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_ABSENTCNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد تعجيل")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_EARLYCNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاخير كل")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_LATE
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد تأخير")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_LATECNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("خروج غير مجاز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_LEAVENOTPERM
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تعداد خروج غير مجاز")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_LEAVENOTPERMCNT
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كسر كار ويژه")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkNW_SPECIAL
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مرخصي سالانه")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkORDMOR
		{
			get;
			set;
		}

        /// <summary>
        /// Stored independently of the days-present and days-worked fields, with no range or
        /// ordering rule applied to it.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("روزهاي با حقوق")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkPAYINGDAYS
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("حضور در ماموريت روزانه")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkPRESENCEINDMAM
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("حضور در مرخصي  روزانه")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkPRESENCEINDMOR
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاخير سرويس")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkSERVICELATE
		{
			get;
			set;
		}

        /// <summary>
        /// An assigned total. Nothing here recomputes it from the other work fields or compares it
        /// with IntrWorkCalWork.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كل كاركرد")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkWORKTOTAL
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("حضور در محدوده كاري")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkWWORK
		{
			get;
			set;
		}

        /// <summary>
        /// The two cost fields, this one and IntrWorkMEALPRICE, hold plain decimal amounts. Any
        /// rounding or currency handling is left to whatever fills or displays them.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("هزينه  اياب و ذهاب")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkSERVICEPRICE
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("هزينه غذا")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkMEALPRICE
		{
			get;
			set;
		}

        /// <summary>
        /// The caption poses a yes/no question, but the type is Decimal?, so the flag is numeric.
        /// The class gives no meaning to particular values, and null stays distinct from 0.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اصلاح شده ؟")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEDITED
		{
			get;
			set;
		}

        /// <summary>
        /// The work-group code is numeric, while the section code in IntrWorkSection is text. Code
        /// that matches rows on both must compare each with its own type.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("کد گروه كاري")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkWorkGroup
		{
			get;
			set;
		}

        /// <summary>
        /// The section code is held as text, unlike the numeric work-group code above. Comparisons
        /// on it are therefore string comparisons, so "010" and "10" count as different values.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كد قسمت")]
		[Browsable(true)]
		[DataMember()]
		public string IntrWorkSection
		{
			get;
			set;
		}

        /// <summary>
        /// Sits beside IntrWorkWORKTOTAL. The class only stores both and never derives one from the
        /// other.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كاركرد موظف طبق تقويم")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkCalWork
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_HoliInMission
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_NormInMission
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كاري مجاز در وقفه")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_BreakPerm
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkEW_BreakNotPerm
		{
			get;
			set;
		}

        /// <summary>
        /// The four IntrWorkPPERCENT properties are numbered 1 to 4, while their captions carry the
        /// figures. Renaming a property leaves its on-screen caption unchanged, and editing a
        /// caption does not affect code that refers to the property name.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("درصد نوبتکاري 10")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkPPERCENT1Cnt
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("درصد نوبتکاري 15")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkPPERCENT2Cnt
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("درصد نوبتکاري 22/5")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkPPERCENT3Cnt
		{
			get;
			set;
		}

        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("درصد نوبتکاري 35")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkPPERCENT4Cnt
		{
			get;
			set;
		}

        /// <summary>
        /// The calendar code is numeric and nullable. Nothing in this class links it to
        /// IntrWorkCalWork.
        /// </summary>
        [SortableAttribute(true)]
		[EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("كد تقويم")]
		[Browsable(true)]
		[DataMember()]
		public Decimal? IntrWorkCalCode
		{
			get;
			set;
		}


        /// <summary>
        /// The constructor is parameterless and empty, which is the form Entity Framework
        /// materialization and object initializers rely on. Every property is a string or a
        /// Decimal?, so every property starts as null.
        /// </summary>
        public EntityZone28()
        {
        }
	}
}
