/*
 * Describes one row of a monthly personnel work report: a person, a numeric month and a month
 * name, plus many monthly totals for presence, overtime, lateness, leave, missions and costs, and
 * a few linked objects. The class holds no logic: each property is a plain get/set, so values
 * arrive from whatever fills the entity and leave unchanged. Attributes carry all the behavior:
 * Entity Framework scalar metadata, data contract membership, designer browsability and display
 * captions, sortability, and the report generator's own browsable and system-property flags. A
 * report front end can therefore build columns and sort options by reflecting over these
 * attributes rather than over code.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    #region Namespaces

    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;

    #endregion
    /// <summary>
    /// IsReference = true makes the data contract serializer write each instance once and refer
    /// back to it by id, so shared or cyclic graphs through the linked objects below round-trip
    /// without duplication. Serializable lets formatters that ignore data contracts still handle
    /// the type. The class caption reads "comprehensive monthly personnel work report".
    /// </summary>
    [DataContract(IsReference = true), Serializable]
    [DisplayName("گزارش جامع کارکرد ماهانه پرسنل")]
    public class EntityZone35 : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// Part of the entity key together with MahWorkMMONTH and MahWorkMMONTHName, since all
        /// three carry EntityKeyProperty = true. Two rows with ID 7, month 3 and the same month
        /// name would therefore count as one entity. It is the only property whose report generator
        /// attribute sets IsBrowsable to false, even though the component model Browsable attribute
        /// is true. It has no DataMember, so data contract serialization omits it.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = false, IsSystemProperty = false)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("شناسه")]
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Personnel number, shown under the caption "personnel number". The mapping declares it
        /// non-nullable, but the string property accepts null here, so any null check has to happen
        /// in the code that fills it. It has no DataMember, so data contract serialization does not
        /// write it.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [Browsable(true)]
        [DisplayName("شماره پرسنلي")]
        public string PersonPERNO
        {
            get;
            set;
        }

        /// <summary>
        /// First name, nullable in the mapping, and also left out of data contract serialization
        /// because it lacks DataMember.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [DisplayName("نام")]
        public string PERSONFIRSTNAME
        {
            get;
            set;
        }

        /// <summary>
        /// Last name, nullable in the mapping and, like the first name, not a data member.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [DisplayName("نام خانوادگي")]
        public string PERSONLASTNAME
        {
            get;
            set;
        }

        /// <summary>
        /// Full name caption ("first and last name"); nothing here builds it from the two name
        /// parts above, so it holds whatever value the loader sets and can differ from them.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [Browsable(true)]
        [DisplayName("نام و نام خانوادگی")]
        public string FullEmployeeName
        {
            get;
            set;
        }

        /// <summary>
        /// Section name text. This is the first property marked DataMember, so it and every
        /// property after it go into data contract output.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("قسمت")]
        public string SectionName
        {
            get;
            set;
        }

        /// <summary>
        /// Work group name as text; the numeric work group code is kept separately in
        /// MahWorkWorkGroup.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("گروه كاري")]
        public string WorkGrpName
        {
            get;
            set;
        }

        /// <summary>
        /// Numeric month, held as a non-nullable decimal and part of the three-property entity key
        /// with ID and MahWorkMMONTHName.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("ماه عددی")]
        public decimal MahWorkMMONTH
        {
            get;
            set;
        }

        /// <summary>
        /// Month name, also a key member; its report generator attribute sets IsSystemProperty to
        /// false, unlike most properties. Because the name is part of the key, two rows with the
        /// same ID and month number but differently spelled names are separate entities.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = false)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("ماه")]
        public string MahWorkMMONTHName
        {
            get;
            set;
        }

        /// <summary>
        /// Days of presence for the month; null means the source supplied no value, which is
        /// different from zero.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("روزهاي حضور")]
        public Nullable<decimal> MahWorkDAYSPRESENT
        {
            get;
            set;
        }

        /// <summary>
        /// Number of working days; a nullable decimal, so fractional day counts are possible.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد روزهاي كاركرد")]
        public Nullable<decimal> MahWorkDAYSWORKED
        {
            get;
            set;
        }

        /// <summary>
        /// Amount of permitted early departures, paired with the count in the next property.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار تعجيل هاي مجاز")]
        public Nullable<decimal> MahWorkEARLYPERMAMOUNT
        {
            get;
            set;
        }

        /// <summary>
        /// Count of permitted early departures; the count and the amount are stored independently
        /// and nothing here keeps them consistent.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد تعجيل هاي مجاز")]
        public Nullable<decimal> MahWorkEARLYPERMCOUNT
        {
            get;
            set;
        }

        /// <summary>
        /// Unauthorized overtime on holidays, the counterpart of MahWorkEW_HOLIPERM.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        public Nullable<decimal> MahWorkEW_HOLINOTPERM
        {
            get;
            set;
        }

        /// <summary>
        /// Authorized overtime on holidays. The official and agreed holiday splits appear later as
        /// MahWorkTotalEwHoliPerm1 and MahWorkTotalEwHoliPerm2.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كار مجاز تعطيل")]
        public Nullable<decimal> MahWorkEW_HOLIPERM
        {
            get;
            set;
        }

        /// <summary>
        /// Overtime during a mission; the holiday and non-holiday mission parts are stored later as
        /// MahWorkEW_HoliInMission and MahWorkEW_NormInMission.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كاري در ماموريت")]
        public Nullable<decimal> MahWorkEW_INMISSION
        {
            get;
            set;
        }

        /// <summary>
        /// Unauthorized overtime on normal days, the counterpart of MahWorkEW_NORMPERM.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كار غير مجاز عادي")]
        public Nullable<decimal> MahWorkEW_NORMNOTPERM
        {
            get;
            set;
        }

        /// <summary>
        /// Authorized overtime on normal days.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كار مجاز عادي")]
        public Nullable<decimal> MahWorkEW_NORMPERM
        {
            get;
            set;
        }

        /// <summary>
        /// Special overtime, stored apart from the holiday and normal categories.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كاري ويژه")]
        public Nullable<decimal> MahWorkEW_SPECIAL
        {
            get;
            set;
        }

        /// <summary>
        /// Total overtime. It is stored as given; no code here sums the separate overtime
        /// properties into it.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كل اضافه كار")]
        public Nullable<decimal> MahWorkEXTRAWORKTOTAL
        {
            get;
            set;
        }

        /// <summary>
        /// Its caption reads "number of forgiven early departures" even though the property name
        /// says late amount; the caption is what users see in the report.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد تعجيل هاي بخشيده شده")]
        public Nullable<decimal> MahWorkFORGIVEN_LATEAMOUNT
        {
            get;
            set;
        }

        /// <summary>
        /// Count of forgiven lateness, per its caption.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد تاخير هاي بخشيده شده")]
        public Nullable<decimal> MahWorkFORGIVEN_LATECOUNT
        {
            get;
            set;
        }

        /// <summary>
        /// Holidays attributed by day, the day half of a pair with MahWorkHG_MINUTES.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعطيلات متعلقه به روز")]
        public Nullable<decimal> MahWorkHG_DAYS
        {
            get;
            set;
        }

        /// <summary>
        /// Holidays attributed by time; the caption says hours while the name says minutes, and the
        /// class records no unit, so the unit comes from the data source.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعطيلات متعلقه به ساعت")]
        public Nullable<decimal> MahWorkHG_MINUTES
        {
            get;
            set;
        }

        /// <summary>
        /// Deduction of holidays counted by day, paired with MahWorkHT_MINUTES.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كسر تعطيلات متعلقه به روز")]
        public Nullable<decimal> MahWorkHT_DAYS
        {
            get;
            set;
        }

        /// <summary>
        /// Deduction of holidays counted by time, with the same caption and name difference in unit
        /// as MahWorkHG_MINUTES.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كسر تعطيلات متعلقه به ساعت")]
        public Nullable<decimal> MahWorkHT_MINUTES
        {
            get;
            set;
        }

        /// <summary>
        /// Leave deduction; the special variant is kept separately in MahWorkKasrMorSpecial.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كسر مرخصي")]
        public Nullable<decimal> MahWorkKASRMOR
        {
            get;
            set;
        }

        /// <summary>
        /// Amount of permitted lateness, paired with the count that follows.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار تاخير هاي مجاز")]
        public Nullable<decimal> MahWorkLATEPERMAMOUNT
        {
            get;
            set;
        }

        /// <summary>
        /// Count of permitted lateness.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد تاخير هاي مجاز")]
        public Nullable<decimal> MahWorkLATEPERMCOUNT
        {
            get;
            set;
        }

        /// <summary>
        /// Entitled leave for the month.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مرخصي استحقاقي")]
        public Nullable<decimal> MahWorkLEAVEOFABSALLOTED
        {
            get;
            set;
        }

        /// <summary>
        /// Unpaid leave.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مرخصي بدون حقوق")]
        public Nullable<decimal> MahWorkLEAVEOFABSNOPAY
        {
            get;
            set;
        }

        /// <summary>
        /// Paid leave.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مرخصي با حقوق")]
        public Nullable<decimal> MahWorkLEAVEOFABSPAY
        {
            get;
            set;
        }

        /// <summary>
        /// Mission total; the holiday and workday breakdowns appear in the
        /// MahWorkTotalAmountMission properties further down.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("ماموريت")]
        public Nullable<decimal> MahWorkMISSION
        {
            get;
            set;
        }

        /// <summary>
        /// Remaining leave balance, per the caption "leave remaining".
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مانده مرخصي")]
        public Nullable<decimal> MahWorkMORKHASILEFT
        {
            get;
            set;
        }

        /// <summary>
        /// Leave quota; stored alongside the remaining balance, with no relation enforced between
        /// them.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("سهميه مرخصي")]
        public Nullable<decimal> MahWorkMORKHASIRATION
        {
            get;
            set;
        }

        /// <summary>
        /// Night work.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("شبكاري")]
        public Nullable<decimal> MahWorkNIGHTWORK
        {
            get;
            set;
        }

        /// <summary>
        /// Total work shortfall; the NW_ properties below hold its parts, but nothing here adds
        /// them up.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كسر كار كل")]
        public Nullable<decimal> MahWorkNONWORKTOTAL
        {
            get;
            set;
        }

        /// <summary>
        /// Absence amount, paired with MahWorkNW_ABSENTCNT for the number of occurrences.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("غيبت")]
        public Nullable<decimal> MahWorkNW_ABSENT
        {
            get;
            set;
        }

        /// <summary>
        /// Number of absences.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد غيبت")]
        public Nullable<decimal> MahWorkNW_ABSENTCNT
        {
            get;
            set;
        }

        /// <summary>
        /// Early departure amount, paired with MahWorkNW_EARLYCNT.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعجيل")]
        public Nullable<decimal> MahWorkNW_EARLY
        {
            get;
            set;
        }

        /// <summary>
        /// Number of early departures.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد تعجيل")]
        public Nullable<decimal> MahWorkNW_EARLYCNT
        {
            get;
            set;
        }

        /// <summary>
        /// Unauthorized exit amount; its count is MahWorkNW_LEAVENOTPERMCNT, declared two
        /// properties later.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("خروج غير مجاز")]
        public Nullable<decimal> MahWorkNW_LEAVENOTPERM
        {
            get;
            set;
        }

        /// <summary>
        /// Total lateness, per the caption "total lateness".
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تاخير كل")]
        public Nullable<decimal> MahWorkNW_LATE
        {
            get;
            set;
        }

        /// <summary>
        /// Number of late arrivals.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد تأخير")]
        public Nullable<decimal> MahWorkNW_LATECNT
        {
            get;
            set;
        }

        /// <summary>
        /// Number of unauthorized exits.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد خروج غير مجاز")]
        public Nullable<decimal> MahWorkNW_LEAVENOTPERMCNT
        {
            get;
            set;
        }

        /// <summary>
        /// Special work shortfall.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كسر كار ويژه")]
        public Nullable<decimal> MahWorkNW_SPECIAL
        {
            get;
            set;
        }

        /// <summary>
        /// Annual leave; the part used on holidays is stored in MahWorkUseHoliday.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مرخصي سالانه")]
        public Nullable<decimal> MahWorkORDMOR
        {
            get;
            set;
        }

        /// <summary>
        /// Paid days.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("روزهاي با حقوق")]
        public Nullable<decimal> MahWorkPAYINGDAYS
        {
            get;
            set;
        }

        /// <summary>
        /// Presence during a daily mission.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("حضور در ماموريت روزانه")]
        public Nullable<decimal> MahWorkPRESENCEINDMAM
        {
            get;
            set;
        }

        /// <summary>
        /// Presence during daily leave; the caption text contains a double space, which is shown as
        /// written.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("حضور در مرخصي  روزانه")]
        public Nullable<decimal> MahWorkPRESENCEINDMOR
        {
            get;
            set;
        }

        /// <summary>
        /// Lateness caused by the service, per the caption "service lateness".
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تاخير سرويس")]
        public Nullable<decimal> MahWorkSERVICELATE
        {
            get;
            set;
        }

        /// <summary>
        /// Total work for the month.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كل كاركرد")]
        public Nullable<decimal> MahWorkWORKTOTAL
        {
            get;
            set;
        }

        /// <summary>
        /// Presence within the working time range.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("حضور در محدوده كاري")]
        public Nullable<decimal> MahWorkWWORK
        {
            get;
            set;
        }

        /// <summary>
        /// Commuting cost, a monetary value held as a nullable decimal.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("هزينه  اياب و ذهاب")]
        public Nullable<decimal> MahWorkSERVICEPRICE
        {
            get;
            set;
        }

        /// <summary>
        /// Meal cost, also monetary.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("هزينه غذا")]
        public Nullable<decimal> MahWorkMEALPRICE
        {
            get;
            set;
        }

        /// <summary>
        /// Caption asks "edited?", but the value is a nullable decimal rather than a bool, so
        /// whatever reads it has to decide what each number means.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اصلاح شده؟")]
        public Nullable<decimal> MahWorkEDITED
        {
            get;
            set;
        }

        /// <summary>
        /// Annual leave used on holidays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مرخصي سالانه تعطيل استفاده شده")]
        public Nullable<decimal> MahWorkUseHoliday
        {
            get;
            set;
        }

        /// <summary>
        /// Special extra leave.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه مرخصي ويژه")]
        public Nullable<decimal> MahWorkExtraMorSpecial
        {
            get;
            set;
        }

        /// <summary>
        /// Special leave deduction.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كسر مرخصي ويژه")]
        public Nullable<decimal> MahWorkKasrMorSpecial
        {
            get;
            set;
        }

        /// <summary>
        /// Work group code as a nullable decimal; the readable name is in WorkGrpName.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("کد گروه كاري")]
        public Nullable<decimal> MahWorkWorkGroup
        {
            get;
            set;
        }

        /// <summary>
        /// Section code kept as a string, unlike the numeric work group code; the readable name is
        /// in SectionName.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كد قسمت")]
        public string MahWorkSection
        {
            get;
            set;
        }

        /// <summary>
        /// Required work according to the calendar; the calendar is identified by MahWorkCalCode.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كاركرد موظف طبق تقويم")]
        public Nullable<decimal> MahWorkCalWork
        {
            get;
            set;
        }

        /// <summary>
        /// Holiday overtime during a mission.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        public Nullable<decimal> MahWorkEW_HoliInMission
        {
            get;
            set;
        }

        /// <summary>
        /// Non-holiday overtime during a mission.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        public Nullable<decimal> MahWorkEW_NormInMission
        {
            get;
            set;
        }

        /// <summary>
        /// Unauthorized overtime during a break.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        public Nullable<decimal> MahWorkEW_BreakNotPerm
        {
            get;
            set;
        }

        /// <summary>
        /// Authorized overtime during a break.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        public Nullable<decimal> MahWorkEW_BreakPerm
        {
            get;
            set;
        }

        /// <summary>
        /// Over-work, paired with MahWorkWork_Less for under-work.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("بيش كاري")]
        public Nullable<decimal> MahWorkWork_Over
        {
            get;
            set;
        }

        /// <summary>
        /// Under-work.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كم كاري")]
        public Nullable<decimal> MahWorkWork_Less
        {
            get;
            set;
        }

        /// <summary>
        /// Required work ("required work"), stored separately from the calendar-based figure in
        /// MahWorkCalWork.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كاركرد موظف")]
        public Nullable<decimal> MahWorkWorkBound
        {
            get;
            set;
        }

        /// <summary>
        /// Amount used from leave carried over from the previous year.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار استفاده شده از مرخصي مانده از سال قبل")]
        public Nullable<decimal> MahWorkPYMorLeftUsed
        {
            get;
            set;
        }

        /// <summary>
        /// The first of four shift-work percentage counters; the four captions carry the
        /// percentages 10, 15, 22/5 and 35, in that order, across MahWorkPPERCENT1Cnt through
        /// MahWorkPPERCENT4Cnt.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("درصد نوبتکاري 10")]
        public Nullable<decimal> MahWorkPPERCENT1Cnt
        {
            get;
            set;
        }

        /// <summary>
        /// Second shift-work percentage counter, caption percentage 15.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("درصد نوبتکاري 15")]
        public Nullable<decimal> MahWorkPPERCENT2Cnt
        {
            get;
            set;
        }

        /// <summary>
        /// Third shift-work percentage counter; the caption writes its percentage as 22/5.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("درصد نوبتکاري 22/5")]
        public Nullable<decimal> MahWorkPPERCENT3Cnt
        {
            get;
            set;
        }

        /// <summary>
        /// Fourth shift-work percentage counter, caption percentage 35.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("درصد نوبتکاري 35")]
        public Nullable<decimal> MahWorkPPERCENT4Cnt
        {
            get;
            set;
        }

        /// <summary>
        /// Calendar code as a nullable decimal.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("كد تقويم")]
        public Nullable<decimal> MahWorkCalCode
        {
            get;
            set;
        }

        /// <summary>
        /// Code of the user who last edited the record, kept as text.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("کاربر ويرايش کننده")]
        public string MahWorkLastEditUserCode
        {
            get;
            set;
        }

        /// <summary>
        /// Last edit date kept as a string; nothing here parses or validates its format.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تاريخ آخرين ويرايش")]
        public string MahWorkLastEditDate
        {
            get;
            set;
        }

        /// <summary>
        /// Friday work amount. The four Friday properties split into amount or count, and into
        /// working or total presence.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار کارکرد جمعه کاری")]
        public Nullable<decimal> MahWorkFridayWorkingAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Total amount of Friday presence.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار کل حضور جمعه کاری")]
        public Nullable<decimal> MahWorkTotalAmountFridayWorking
        {
            get;
            set;
        }

        /// <summary>
        /// Number of Friday working days.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد کارکرد جمعه کاری")]
        public Nullable<decimal> MahWorkFridayWorkingDays
        {
            get;
            set;
        }

        /// <summary>
        /// Total number of Friday presence days.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد کل حضور جمعه کاری")]
        public Nullable<decimal> MahWorkTotalDaysFridayWorking
        {
            get;
            set;
        }

        /// <summary>
        /// Holiday work amount, laid out in the same four-way split as the Friday properties.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار کارکرد تعطیل کاری")]
        public Nullable<decimal> MahWorkHolidayWorkingAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Total amount of holiday presence.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار کل حضور تعطیل کاری")]
        public Nullable<decimal> MahWorkTotalAmountHolidayWorking
        {
            get;
            set;
        }

        /// <summary>
        /// Number of holiday working days.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد کارکرد تعطیل کاری")]
        public Nullable<decimal> MahWorkHolidayWorkingDays
        {
            get;
            set;
        }

        /// <summary>
        /// Total number of holiday presence days.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد کل حضور تعطیل کاری")]
        public Nullable<decimal> MahWorkTotalDaysHolidayWorking
        {
            get;
            set;
        }

        /// <summary>
        /// Hire date as text; the JobInfo object below is a separate property and is not read to
        /// fill this value.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تاریخ استخدام")]
        public string JobInfoBeginDate
        {
            get;
            set;
        }

        /// <summary>
        /// End-of-service date as text; for a current employee it is likely null or empty, and
        /// nothing here checks it.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تاریخ خاتمه خدمت")]
        public string JobInfoEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Total mission amount on holidays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار کل ماموریت روزهای تعطیل")]
        public Nullable<decimal> MahWorkTotalAmountMissionInHoliday
        {
            get;
            set;
        }

        /// <summary>
        /// Total mission amount on normal workdays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار کل ماموریت روزهای عادی")]
        public Nullable<decimal> MahWorkTotalAmountMissionInWorkday
        {
            get;
            set;
        }

        /// <summary>
        /// Total number of daily missions on holidays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد کل ماموریت های روزانه تعطیل")]
        public Nullable<decimal> MahWorkTotalDaysMissionInHoliday
        {
            get;
            set;
        }

        /// <summary>
        /// Total number of daily missions on normal workdays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("تعداد کل ماموریت های روزانه عادی")]
        public Nullable<decimal> MahWorkTotalDaysMissionInWorkday
        {
            get;
            set;
        }

        /// <summary>
        /// Authorized overtime on official holidays; suffix 1 is the official-holiday variant and
        /// suffix 2 the agreed-holiday variant, per the captions.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار اضافه کاری مجاز تعطیل رسمی")]
        public Nullable<decimal> MahWorkTotalEwHoliPerm1
        {
            get;
            set;
        }

        /// <summary>
        /// Unauthorized overtime on official holidays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار اضافه کاری غیرمجاز تعطیل رسمی")]
        public Nullable<decimal> MahWorkTotalEwHoliNotPerm1
        {
            get;
            set;
        }

        /// <summary>
        /// Authorized overtime on agreed holidays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار اضافه کاری مجاز تعطیل توافقی")]
        public Nullable<decimal> MahWorkTotalEwHoliPerm2
        {
            get;
            set;
        }

        /// <summary>
        /// Unauthorized overtime on agreed holidays.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار اضافه کاری غیرمجاز تعطیل توافقی")]
        public Nullable<decimal> MahWorkTotalEwHoliNotPerm2
        {
            get;
            set;
        }

        /// <summary>
        /// Job information object. It is the only property marked SortableAttribute(false), so sort
        /// options built from that attribute leave it out. It still carries scalar property
        /// metadata even though its type is a class.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(false)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("اطلاعات شغلی")]
        public JobInfo JobInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Daily leaves used, held as a TotalDaysVacationUsed object. The mapping says
        /// non-nullable, but the reference property accepts null here. With IsReference on the
        /// contract, one instance shared by several rows is serialized once.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مرخصی های استفاده شده روزانه")]
        public TotalDaysVacationUsed TotalDaysVacationUsed
        {
            get;
            set;
        }

        /// <summary>
        /// Amount of leaves used, held as a TotalAmountVacationUsed object; the same non-nullable
        /// metadata and null acceptance apply.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار مرخصی های استفاده شده")]
        public TotalAmountVacationUsed TotalAmountVacationUsed
        {
            get;
            set;
        }

        /// <summary>
        /// Daily missions used, held as a TotalDaysMissionUsed object.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("ماموریت های استفاده شده روزانه")]
        public TotalDaysMissionUsed TotalDaysMissionUsed
        {
            get;
            set;
        }

        /// <summary>
        /// Amount of missions used, held as a TotalAmountMissionUsed object.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("مقدار ماموریت های استفاده شده")]
        public TotalAmountMissionUsed TotalAmountMissionUsed
        {
            get;
            set;
        }

        /// <summary>
        /// Daily work record, typed as EntityZone25 and captioned "daily work"; the property name
        /// DayWork differs from its type name.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("کارکرد روزانه")]
        public EntityZone25 DayWork
        {
            get;
            set;
        }

        /// <summary>
        /// Entry and exit records, per the caption, held in an IoRecords object; like the other
        /// linked objects it is a plain settable reference with no loading logic in this class.
        /// </summary>
        [ReportGenerator.Data.CustomAttribute.ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        [Browsable(true)]
        [DisplayName("ورود و خروج")]
        public IoRecords IoRecords
        {
            get;
            set;
        }

        #endregion

    }
}
