/*
 * Holds one row of a periodic staff work report: one person's identity, section and work group,
 * and a long set of attendance, leave, mission, overtime and cost totals for one work period, plus
 * links to related records. The class has no logic, and every member is an auto-property, so
 * whatever fills an instance supplies every value. Nothing here derives or checks one field
 * against another. Its effect on reporting comes entirely from attributes: Entity Framework scalar
 * metadata marks three members as the entity key, the ReportGenerator, Browsable and Sortable
 * attributes set what can be shown and ordered, and DisplayName gives a Persian caption to the
 * class and to each member. Serializable and DataContract decide which members take part in
 * serialization.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// DataContract with IsReference = true makes DataContractSerializer keep object identity, so
    /// one instance reached through several properties is written once and then referenced. Once
    /// DataContract is applied, that serializer writes only members marked DataMember; members
    /// without it are left out of that form. The class-level DisplayName is the caption for the
    /// whole record type.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [DisplayName("گزارش جامع کارکرد دوره ای پرسنل")]
	public class EntityZone36 : EntityObject
	{
		/// <summary>
		/// First of the three key members; the key is this person number together with
		/// PrdWorkPERIOD and PrdWorkPERIODName. IsNullable = false is metadata only, and the
		/// auto-property still accepts and starts as null. It carries no DataMember, so
		/// DataContractSerializer does not write it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
		[DisplayName("شماره پرسنلي")]
        [Sortable(true)]
		public string PersonPERNO
		{
            // Like every accessor in this class, this is a plain auto-property that does not call
            // ReportPropertyChanging or ReportPropertyChanged, so assigning it raises no change
            // notification through EntityObject.
            get;
            set;
        }

		/// <summary>
		/// Like the person number, this name and the two after it carry no DataMember, so they are
		/// left out of DataContract serialization while SectionName and the later fields are
		/// written.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
		[DisplayName("نام")]
        [Sortable(true)]
		public string PERSONFIRSTNAME
		{
            get;
            set;
        }

		/// <summary>
		/// Stored separately from the first name; nothing in the class joins the two.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
		[DisplayName("نام خانوادگي")]
        [Sortable(true)]
		public string PERSONLASTNAME
		{
            get;
            set;
        }

		/// <summary>
		/// A stored value, not a property computed from PERSONFIRSTNAME and PERSONLASTNAME, so it
		/// can differ from them if they are set independently.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
		[DisplayName("نام و نام خانوادگی")]
        [Sortable(true)]
		public string FullEmployeeName
		{
            get;
            set;
        }

		/// <summary>
		/// The display name of the section. Its code is kept separately in PrdWorkSection, and the
		/// class does not keep the two in step.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("قسمت")]
        [Sortable(true)]
		public string SectionName
		{
            get;
            set;
        }

		/// <summary>
		/// The display name of the work group. Its code is PrdWorkWorkGroup, which is a decimal,
		/// while the section code is a string, so any lookup or join must use the matching type for
		/// each.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("گروه كاري")]
        [Sortable(true)]
		public string WorkGrpName
		{
            get;
            set;
        }

		/// <summary>
		/// Second key member. As a non-nullable decimal it defaults to 0 when never set, so an
		/// unset period cannot be told apart from a period whose number is 0.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("دوره عددی")]
        [Sortable(true)]
		public decimal PrdWorkPERIOD
		{
            get;
            set;
        }

		/// <summary>
		/// Third key member, and the only member whose ReportGenerator flag has IsSystemProperty =
		/// false. Because the name text is part of the key, two rows with the same person number
		/// and numeric period but different period text have different keys.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = false)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("دوره")]
        [Sortable(true)]
		public string PrdWorkPERIODName
		{
            get;
            set;
        }

		/// <summary>
		/// The period totals from here on are Nullable&lt;decimal&gt;, where null means no value,
		/// not zero. C# lifted arithmetic carries null through, so 3m + null gives null, and any
		/// sum over these fields must decide how to treat null. Units are not defined in this
		/// class.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("روزهاي حضور")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkDAYSPRESENT
		{
            get;
            set;
        }

		/// <summary>
		/// Held apart from PrdWorkDAYSPRESENT; the class does not relate the days worked to the
		/// days present.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد روزهاي كاركرد")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkDAYSWORKED
		{
            get;
            set;
        }

		/// <summary>
		/// Opens an amount-and-count pair, a pattern that repeats below: the amount field holds a
		/// quantity and the matching COUNT or CNT field holds how many occurrences there were. Each
		/// pair is set independently.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار تعجيل هاي مجاز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEARLYPERMAMOUNT
		{
            get;
            set;
        }

		/// <summary>
		/// The count half of the pair above.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد تعجيل هاي مجاز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEARLYPERMCOUNT
		{
            get;
            set;
        }

		/// <summary>
		/// The first of several overtime components, prefixed EW_, split by holiday or normal day,
		/// by permitted or not, and by mission, break or special.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كار مجاز تعطيل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_HOLIPERM
		{
            get;
            set;
        }

		/// <summary>
		/// The unpermitted counterpart of PrdWorkEW_HOLIPERM.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كار غير مجاز تعطيل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_HOLINOTPERM
		{
            get;
            set;
        }

		/// <summary>
		/// Overtime during missions. Separate holiday and normal-day splits of mission overtime
		/// appear later as PrdWorkEW_HoliInMission and PrdWorkEW_NormInMission.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كاري در ماموريت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_INMISSION
		{
            get;
            set;
        }

		/// <summary>
		/// Permitted overtime on a normal day, paired with PrdWorkEW_NORMNOTPERM below.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كار مجاز عادي")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_NORMPERM
		{
            get;
            set;
        }

		/// <summary>
		/// The unpermitted counterpart of PrdWorkEW_NORMPERM.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كار غير مجاز عادي")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_NORMNOTPERM
		{
            get;
            set;
        }

		/// <summary>
		/// Special overtime, kept apart from the holiday and normal splits.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كاري ويژه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_SPECIAL
		{
            get;
            set;
        }

		/// <summary>
		/// A stored total. The class does not sum the EW_ components into it, so it matches them
		/// only if whatever fills the entity makes it so.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كل اضافه كار")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEXTRAWORKTOTAL
		{
            get;
            set;
        }

		/// <summary>
		/// Opens the forgiven pair, an amount followed by its count in PrdWorkFORGIVEN_LATECOUNT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد تعجيل هاي بخشيده شده")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkFORGIVEN_LATEAMOUNT
		{
            get;
            set;
        }

		/// <summary>
		/// The count half of the forgiven pair above.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد تاخير هاي بخشيده شده")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkFORGIVEN_LATECOUNT
		{
            get;
            set;
        }

		/// <summary>
		/// By its name this value is in minutes, and PrdWorkHG_DAYS below holds the same category
		/// in days. They are two stored values, not a conversion of one into the other.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعطيلات متعلقه به ساعت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkHG_MINUTES
		{
            get;
            set;
        }

		/// <summary>
		/// The day-based counterpart of PrdWorkHG_MINUTES.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعطيلات متعلقه به روز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkHG_DAYS
		{
            get;
            set;
        }

		/// <summary>
		/// Same minutes/days split as the HG pair above, for the deduction counterpart.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كسر تعطيلات متعلقه به ساعت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkHT_MINUTES
		{
            get;
            set;
        }

		/// <summary>
		/// The day-based counterpart of PrdWorkHT_MINUTES.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كسر تعطيلات متعلقه به روز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkHT_DAYS
		{
            get;
            set;
        }

		/// <summary>
		/// Leave deduction. PrdWorkKasrMorSpecial later holds a separate special variant.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كسر مرخصي")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkKASRMOR
		{
            get;
            set;
        }

		/// <summary>
		/// Amount half of the permitted-lateness pair; the count follows in PrdWorkLATEPERMCOUNT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار تاخير هاي مجاز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkLATEPERMAMOUNT
		{
            get;
            set;
        }

		/// <summary>
		/// The count half of the permitted-lateness pair.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد تاخير هاي مجاز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkLATEPERMCOUNT
		{
            get;
            set;
        }

		/// <summary>
		/// The first of three leave-of-absence fields: allotted, unpaid and paid. They are stored
		/// separately, not derived from one another.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مرخصي استحقاقي")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkLEAVEOFABSALLOTED
		{
            get;
            set;
        }

		/// <summary>
		/// Unpaid leave. It is not subtracted from or added to the allotted leave anywhere in this
		/// class.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مرخصي بدون حقوق")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkLEAVEOFABSNOPAY
		{
            get;
            set;
        }

		/// <summary>
		/// Paid leave, the third of the leave-of-absence fields.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مرخصي با حقوق")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkLEAVEOFABSPAY
		{
            get;
            set;
        }

		/// <summary>
		/// Mission total for the period. The holiday and workday breakdowns appear near the end as
		/// PrdWorkTotalAmountMission… fields.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("ماموريت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkMISSION
		{
            get;
            set;
        }

		/// <summary>
		/// Remaining leave is stored as given, not computed from PrdWorkMORKHASIRATION minus the
		/// leave used.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مانده مرخصي")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkMORKHASILEFT
		{
            get;
            set;
        }

		/// <summary>
		/// The leave quota, held next to the remaining balance above.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("سهميه مرخصي")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkMORKHASIRATION
		{
            get;
            set;
        }

		/// <summary>
		/// Night-work total for the period.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("شبكاري")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNIGHTWORK
		{
            get;
            set;
        }

		/// <summary>
		/// A stored non-work total that stands beside the NW_ components below. The class does not
		/// sum those components into it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كسر كار كل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNONWORKTOTAL
		{
            get;
            set;
        }

		/// <summary>
		/// Absence amount; its count is PrdWorkNW_ABSENTCNT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("غيبت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_ABSENT
		{
            get;
            set;
        }

		/// <summary>
		/// Even though it is a count, it is typed as Nullable&lt;decimal&gt; like the amounts, so
		/// it can hold fractions or null.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد غيبت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_ABSENTCNT
		{
            get;
            set;
        }

		/// <summary>
		/// Early-leave amount; its count follows in PrdWorkNW_EARLYCNT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعجيل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_EARLY
		{
            get;
            set;
        }

		/// <summary>
		/// Count half of the early-leave pair.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد تعجيل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_EARLYCNT
		{
            get;
            set;
        }

		/// <summary>
		/// Total lateness amount; its count follows in PrdWorkNW_LATECNT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تاخير كل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_LATE
		{
            get;
            set;
        }

		/// <summary>
		/// Count half of the lateness pair.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد تأخير")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_LATECNT
		{
            get;
            set;
        }

		/// <summary>
		/// Unpermitted-leaving amount; its count follows in PrdWorkNW_LEAVENOTPERMCNT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("خروج غير مجاز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_LEAVENOTPERM
		{
            get;
            set;
        }

		/// <summary>
		/// Count half of the unpermitted-leaving pair.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد خروج غير مجاز")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_LEAVENOTPERMCNT
		{
            get;
            set;
        }

		/// <summary>
		/// A special non-work amount, held outside the amount/count pairs.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كسر كار ويژه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkNW_SPECIAL
		{
            get;
            set;
        }

		/// <summary>
		/// Annual leave. A separate holiday-used variant is PrdWorkUseHoliday.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مرخصي سالانه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkORDMOR
		{
            get;
            set;
        }

		/// <summary>
		/// Paid days, stored independently of PrdWorkDAYSWORKED and PrdWorkDAYSPRESENT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("روزهاي با حقوق")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPAYINGDAYS
		{
            get;
            set;
        }

		/// <summary>
		/// Daily presence during missions; the leave counterpart follows in PrdWorkPRESENCEINDMOR.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("حضور در ماموريت روزانه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPRESENCEINDMAM
		{
            get;
            set;
        }

		/// <summary>
		/// Daily presence during leave. Its caption contains a double space, so match on the
		/// property name rather than the caption.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("حضور در مرخصي  روزانه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPRESENCEINDMOR
		{
            get;
            set;
        }

		/// <summary>
		/// Service lateness, kept apart from the NW_LATE figures.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تاخير سرويس")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkSERVICELATE
		{
            get;
            set;
        }

		/// <summary>
		/// A stored overall work total. The class does not compute it from the presence, overtime
		/// or non-work fields.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كل كاركرد")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkWORKTOTAL
		{
            get;
            set;
        }

		/// <summary>
		/// Presence within the work range, a separate figure from PrdWorkWORKTOTAL.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("حضور در محدوده كاري")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkWWORK
		{
            get;
            set;
        }

		/// <summary>
		/// A money amount. Decimal keeps base-10 values exact, so 0.1m + 0.2m equals 0.3m; the
		/// currency is not stated here.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("هزينه اياب و ذهاب")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkSERVICEPRICE
		{
            get;
            set;
        }
		
		/// <summary>
		/// A second money amount with the same decimal handling as PrdWorkSERVICEPRICE.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("هزينه غذا")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkMEALPRICE
		{
            get;
            set;
        }
		
		/// <summary>
		/// Its caption is a yes/no question, but the type is Nullable&lt;decimal&gt;, not bool, so
		/// filters must compare against the numeric values the source stores, with null as a third
		/// state.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اصلاح شده؟")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEDITED
		{
            get;
            set;
        }

		/// <summary>
		/// Annual leave that fell on holidays and was used.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مرخصي سالانه تعطيل استفاده شده")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkUseHoliday
		{
            get;
            set;
        }

		/// <summary>
		/// Special leave deduction, separate from PrdWorkKASRMOR.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كسر مرخصي ويژه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkKasrMorSpecial
		{
            get;
            set;
        }

		/// <summary>
		/// Special extra leave, the counterpart of PrdWorkKasrMorSpecial.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه مرخصي ويژه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkExtraMorSpecial
		{
            get;
            set;
        }

		/// <summary>
		/// The work group code, typed as decimal. WorkGrpName holds the matching name.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
		[DataMember()]
        [Browsable(true)]
		[DisplayName("کد گروه كاري")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkWorkGroup
		{
            get;
            set;
        }

		/// <summary>
		/// The section code, typed as string unlike the decimal work group code. SectionName holds
		/// the matching name.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
		[DataMember()]
        [Browsable(true)]
		[DisplayName("كد قسمت")]
        [Sortable(true)]
		public string PrdWorkSection
		{
            get;
            set;
        }

		/// <summary>
		/// Required work according to the calendar. PrdWorkWorkBound further down is a separate
		/// required-work value, and PrdWorkCalCode holds the calendar code.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
		[DataMember()]
        [Browsable(true)]
		[DisplayName("كاركرد موظف طبق تقويم")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkCalWork
		{
            get;
            set;
        }

		/// <summary>
		/// Mission overtime on holidays; the normal-day split is PrdWorkEW_NormInMission.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كار تعطيل در ماموريت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_HoliInMission
		{
            get;
            set;
        }

		/// <summary>
		/// Mission overtime on non-holidays, the other half of the mission split.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كار غير تعطيل در ماموريت")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_NormInMission
		{
            get;
            set;
        }

		/// <summary>
		/// Unpermitted overtime during breaks; the permitted counterpart follows.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كاري غير مجاز در وقفه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_BreakNotPerm
		{
            get;
            set;
        }

		/// <summary>
		/// Permitted overtime during breaks, the counterpart of PrdWorkEW_BreakNotPerm.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("اضافه كاري مجاز در وقفه")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkEW_BreakPerm
		{
            get;
            set;
        }

		/// <summary>
		/// Over-work; the under-work counterpart is PrdWorkWork_Less. Both are stored, and neither
		/// is derived from the required-work fields.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("بيش كاري")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkWork_Over
		{
            get;
            set;
        }

		/// <summary>
		/// Under-work, the counterpart of PrdWorkWork_Over.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كم كاري")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkWork_Less
		{
            get;
            set;
        }

		/// <summary>
		/// Required work, held alongside the calendar-based PrdWorkCalWork without being tied to
		/// it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كاركرد موظف")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkWorkBound
		{
            get;
            set;
        }

		/// <summary>
		/// Leave used from the balance carried over from the previous year.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار استفاده شده از مرخصي مانده از سال قبل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPYMorLeftUsed
		{
            get;
            set;
        }

		/// <summary>
		/// The first of four counters whose names differ only by the index 1 to 4. Their captions
		/// carry the percentages 10, 15, 22/5 and 35 in index order, so the caption is the only
		/// thing that tells the bands apart.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("درصد نوبتکاري 10")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPPERCENT1Cnt
		{
            get;
            set;
        }

		/// <summary>
		/// Second band counter; see PrdWorkPPERCENT1Cnt.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("درصد نوبتکاري 15")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPPERCENT2Cnt
		{
            get;
            set;
        }

		/// <summary>
		/// Third band counter. Its caption writes the percentage with a slash.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("درصد نوبتکاري 22/5")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPPERCENT3Cnt
		{
            get;
            set;
        }

		/// <summary>
		/// Fourth and last band counter.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("درصد نوبتکاري 35")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkPPERCENT4Cnt
		{
            get;
            set;
        }

		/// <summary>
		/// The calendar code, typed as decimal.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("كد تقويم")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkCalCode
		{
            get;
            set;
        }

		/// <summary>
		/// The code of the last editing user, held as text.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("کاربر ويرايش کننده")]
        [Sortable(true)]
		public string PrdWorkLastEditUserCode
		{
            get;
            set;
        }

		/// <summary>
		/// The last edit date is a string, not a DateTime, so sorting and comparison work on the
		/// text, and no date parsing happens in this class.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تاريخ آخرين ويرايش")]
        [Sortable(true)]
		public string PrdWorkLastEditDate
		{
            get;
            set;
        }

		/// <summary>
		/// The first of four Friday-working fields: this amount, a total amount, a day count and a
		/// total day count, all set independently.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار کارکرد جمعه کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkFridayWorkingAmount
		{
            get;
            set;
        }

		/// <summary>
		/// Total Friday presence amount, alongside the worked amount above.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار کل حضور جمعه کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalAmountFridayWorking
		{
            get;
            set;
        }

		/// <summary>
		/// Friday-working day count, the count counterpart of PrdWorkFridayWorkingAmount.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد کارکرد جمعه کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkFridayWorkingDays
		{
            get;
            set;
        }

		/// <summary>
		/// Total Friday presence day count, the last of the Friday group.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد کل حضور جمعه کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalDaysFridayWorking
		{
            get;
            set;
        }

		/// <summary>
		/// Holiday-working fields mirror the Friday group: amount, total amount, days and total
		/// days.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار کارکرد تعطیل کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkHolidayWorkingAmount
		{
            get;
            set;
        }

		/// <summary>
		/// Total holiday presence amount, next to the worked amount above.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار کل حضور تعطیل کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalAmountHolidayWorking
		{
            get;
            set;
        }

		/// <summary>
		/// Holiday-working day count.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد کارکرد تعطیل کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkHolidayWorkingDays
		{
            get;
            set;
        }

		/// <summary>
		/// Total holiday presence day count, the last of the holiday group.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد کل حضور تعطیل کاری")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalDaysHolidayWorking
		{
            get;
            set;
        }

		/// <summary>
		/// Employment start date as text. A JobInfo object is also exposed below, and the class
		/// does not keep these flat copies in step with it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تاریخ استخدام")]
        [Sortable(true)]
		public string JobInfoBeginDate
		{
            get;
            set;
        }

		/// <summary>
		/// Employment end date as text. It may be null where the source has no end date.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تاریخ خاتمه خدمت")]
        [Sortable(true)]
		public string JobInfoEndDate
		{
            get;
            set;
        }

		/// <summary>
		/// The first of four mission totals split by holiday or workday and by amount or day count.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار کل ماموریت روزهای تعطیل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalAmountMissionInHoliday
		{
            get;
            set;
        }

		/// <summary>
		/// Mission amount on workdays, the workday half of the amount split.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار کل ماموریت روزهای عادی")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalAmountMissionInWorkday
		{
            get;
            set;
        }

		/// <summary>
		/// Count of daily missions on holidays.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد کل ماموریت های روزانه تعطیل")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalDaysMissionInHoliday
		{
            get;
            set;
        }

		/// <summary>
		/// Count of daily missions on workdays, the last of the mission split.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("تعداد کل ماموریت های روزانه عادی")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalDaysMissionInWorkday
		{
            get;
            set;
        }

		/// <summary>
		/// Suffix 1 and suffix 2 are told apart only by caption: 1 is for official holidays and 2
		/// for agreed holidays, each with a permitted and an unpermitted field. These are separate
		/// from PrdWorkEW_HOLIPERM and PrdWorkEW_HOLINOTPERM.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار اضافه کاری مجاز تعطیل رسمی")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalEwHoliPerm1
		{
            get;
            set;
        }

		/// <summary>
		/// Unpermitted overtime on official holidays.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار اضافه کاری غیرمجاز تعطیل رسمی")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalEwHoliNotPerm1
		{
            get;
            set;
        }

		/// <summary>
		/// Permitted overtime on agreed holidays.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار اضافه کاری مجاز تعطیل توافقی")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalEwHoliPerm2
		{
            get;
            set;
        }

		/// <summary>
		/// Unpermitted overtime on agreed holidays, closing the suffix-2 pair.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DataMember()]
        [Browsable(true)]
		[DisplayName("مقدار اضافه کاری غیرمجاز تعطیل توافقی")]
        [Sortable(true)]
		public Nullable<decimal> PrdWorkTotalEwHoliNotPerm2
		{
            get;
            set;
        }
        #region Navigation Properties
    
        /// <summary>
        /// The members in this region hold related objects, not scalars, yet they carry the same
        /// EdmScalarProperty attribute. As auto-properties they load nothing by themselves and stay
        /// null until assigned. This is the only member marked Sortable(false).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        [DataMember()]
        [DisplayName("اطلاعات شغلی")]
        [Sortable(false)]
        public JobInfo JobInfo
        {
            get;
            set;
        }
    
        /// <summary>
        /// IsNullable = false is metadata only. The reference still starts as null and accepts
        /// null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        [DataMember()]
        [DisplayName("مرخصی های استفاده شده روزانه")]
        [Sortable(true)]
        public TotalDaysVacationUsed TotalDaysVacationUsed
        {
            get;
            set;
        }
    
        /// <summary>
        /// Same null behavior as TotalDaysVacationUsed above; the amount counterpart of the
        /// vacation-days object.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        [DataMember()]
        [DisplayName("مقدار مرخصی های استفاده شده")]
        [Sortable(true)]
        public TotalAmountVacationUsed TotalAmountVacationUsed
        {
            get;
            set;
        }
    
        /// <summary>
        /// The mission counterpart of TotalDaysVacationUsed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        [DataMember()]
        [DisplayName("ماموریت های استفاده شده روزانه")]
        [Sortable(true)]
        public TotalDaysMissionUsed TotalDaysMissionUsed
        {
            get;
            set;
        }
    
        /// <summary>
        /// The mission counterpart of TotalAmountVacationUsed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        [DataMember()]
        [DisplayName("مقدار ماموریت های استفاده شده")]
        [Sortable(true)]
        public TotalAmountMissionUsed TotalAmountMissionUsed
        {
            get;
            set;
        }
    
        /// <summary>
        /// Unlike its siblings, the property name differs from its type, EntityZone25. Under
        /// IsReference, an instance shared with other rows is written once in DataContract
        /// serialization.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        [DataMember()]
        [DisplayName("کارکرد روزانه")]
        [Sortable(true)]
        public EntityZone25 DayWork
        {
            get;
            set;
        }
    
        /// <summary>
        /// The last related record, named after its type. It stays null until assigned, like every
        /// member in this region.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Browsable(true)]
        [DataMember()]
        [DisplayName("ورود و خروج")]
        [Sortable(true)]
        public IoRecords IoRecords
        {
            get;
            set;
        }
        #endregion
    }
}
