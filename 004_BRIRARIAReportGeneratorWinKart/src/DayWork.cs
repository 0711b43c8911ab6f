/*
 * Holds one flat daily attendance row per employee and calculated date as an Entity Framework
 * EntityObject, with every column exposed as a plain auto-property. Each property carries the same
 * stack of attributes: standard component-model browsability and a Persian display caption for
 * grids, DataMember for data-contract serialization, EDM scalar mapping with key and nullability
 * flags, and the project's ReportGenerator and Sortable markers, which this class only declares
 * and never reads. Five properties (ID, PERNO, DDATE, DayOfWeek and DayOfWeekId) are flagged as
 * entity-key members, forming a composite key. No member holds logic, validation or
 * change-notification calls, so values can be assigned in any order and are kept exactly as given.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using BRIRARIA.ReportGenerator.Data;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// كاركرد روزانه
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("كاركرد روزانه")]
    public class DayWork : EntityObject
    {
        #region Primitive Properties
        
        /// <summary>
        /// First of the five composite-key members. It is the only column hidden from the report
        /// generator (IsBrowsable=false, IsSystemProperty=false) and the only one marked not
        /// sortable, yet Browsable(true) still shows it in standard property grids. As a
        /// non-nullable decimal it reads 0 until assigned, so an unset ID and an explicit 0 look
        /// the same.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=false, IsSystemProperty=false)]
        [Data.CustomAttribute.Sortable(false)]
        [DataMember()]
        [DisplayName("شناسه")]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public decimal ID
        {
            get;
            set;
        }
        
        /// <summary>
        /// The personnel number is a key column stored as text. IsNullable=false only describes the
        /// mapping. Nothing in this class rejects a null or empty string, so code that builds or
        /// compares keys must set it itself.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("شماره پرسنلي")]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string PERNO
        {
            get;
            set;
        }
        
        /// <summary>
        /// The calculation date is kept as a string rather than a DateTime, so this class never
        /// parses or validates it. Any ordering on it compares characters, which matches calendar
        /// order only when every value uses the same fixed-width layout.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاريخ محاسبه")]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string DDATE
        {
            get;
            set;
        }
        
        /// <summary>
        /// Inside DayWork the simple name DayOfWeek binds to this string property, so code in this
        /// class that needs the enum must write System.DayOfWeek. Apart from ID, it is the only
        /// column with IsSystemProperty=false. Nothing ties its text to DayOfWeekId, and the two
        /// are assigned independently.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=false)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("روز هفته")]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string DayOfWeek
        {
            get;
            set;
        }

        /// <summary>
        /// This is the numeric partner of DayOfWeek and is also part of the key. Being a
        /// non-nullable int, it defaults to 0 when unset, and no range is enforced here.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("شماره روز هفته")]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int DayOfWeekId
        {
            get;
            set;
        }

        
        /// <summary>
        /// The caption ends in a question mark, marking a yes/no flag, but the type is a nullable
        /// decimal. Null, 0 and any other number can all be stored, and no conversion to bool
        /// happens here. HOLIDAY, SUSPENDED and EDITED follow the same pattern.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("غيبت روزانه؟")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> DAILYABSENCE
        {
            get;
            set;
        }
        
        /// <summary>
        /// The caption calls this the daily mission type, so the value is a code held in a nullable
        /// decimal. The meaning of each code is not defined in this class.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("نوع ماموريت روزانه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> DAILYMAMURIAT
        {
            get;
            set;
        }
        
        /// <summary>
        /// The caption calls this the daily leave type, a code stored the same way as
        /// DAILYMAMURIAT. Null means no value was supplied, which is distinct from a code of 0.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("نوع مرخصي روزانه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> DAILYMORKHASI
        {
            get;
            set;
        }
        
        /// <summary>
        /// This is the permitted early-leave amount for the first interval, paired with
        /// EARLYPERMLAST. LATEPERMFIRST and LATEPERMLAST form the matching permitted-lateness pair.
        /// The unit is not fixed here; the class stores whatever number it is given.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعجيل مجاز اول")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EARLYPERMFIRST
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعجيل مجاز آخر")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EARLYPERMLAST
        {
            get;
            set;
        }
        
        /// <summary>
        /// The EW_ prefix groups the extra-work columns: holiday and normal overtime, each split
        /// into permitted and not permitted, plus mission, special and break variants further down.
        /// Each is an independent nullable decimal, and no relation between them is enforced.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كاري غير مجاز تعطيل")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_HOLINOTPERM
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كاري مجاز تعطيل")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_HOLIPERM
        {
            get;
            set;
        }
        
        /// <summary>
        /// Mission overtime is stored here as one value, while EW_HoliInMission and
        /// EW_NormInMission further down split mission overtime by holiday and non-holiday. This
        /// class does not check that the split adds up to this column.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كاري در ماموريت")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_INMISSION
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كاري عادي غير مجاز")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_NORMNOTPERM
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كاري عادي مجاز")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_NORMPERM
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كار ويژه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_SPECIAL
        {
            get;
            set;
        }
        
        /// <summary>
        /// The overall extra-work total is stored exactly as loaded. This class never sums the EW_
        /// columns into it, so changing an EW_ value on an instance leaves this total unchanged.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كل اضافه كار")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EXTRAWORKTOTAL
        {
            get;
            set;
        }
        
        /// <summary>
        /// This is a holiday flag by its caption, stored as a nullable decimal like DAILYABSENCE.
        /// Compare its value explicitly rather than relying on truthiness.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعطيل؟")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> HOLIDAY
        {
            get;
            set;
        }
        
        /// <summary>
        /// The leave-deduction amount is stored independently of the leave columns below. Nothing
        /// here derives it from ORDMOR or the paid and unpaid leave values.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كسر مرخصي")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> KASRMOR
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاخير مجاز اول")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> LATEPERMFIRST
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاخير مجاز آخر")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> LATEPERMLAST
        {
            get;
            set;
        }
        
        /// <summary>
        /// Unpaid and paid leave are kept in separate columns, LEAVEOFABSNOPAY and LEAVEOFABSPAY.
        /// Null means the source supplied nothing for that kind.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("مرخصي بدون حقوق")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> LEAVEOFABSNOPAY
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("مرخصي با حقوق")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> LEAVEOFABSPAY
        {
            get;
            set;
        }
        
        /// <summary>
        /// Total mission time for the day. Like the other totals, it is not computed from the daily
        /// mission type or the mission overtime columns.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كل ماموريت")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> MISSION
        {
            get;
            set;
        }
        
        /// <summary>
        /// The night-work amount is a single nullable decimal. The unit is not shown here.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("ميزان شبكاري")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NIGHTWORK
        {
            get;
            set;
        }
        
        /// <summary>
        /// The total non-work (deduction) figure is stored as given. It is not recomputed from the
        /// NW_ columns that follow, so editing one of them does not change this value.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كل كسر كار")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NONWORKTOTAL
        {
            get;
            set;
        }
        
        /// <summary>
        /// The NW_ prefix groups deduction parts: absence, early leave and lateness each for the
        /// first and last interval, unpermitted exit, and a special deduction. These sit alongside
        /// the permitted EARLYPERM and LATEPERM columns, which hold the allowed amounts rather than
        /// the deducted ones.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("غيبت")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NW_ABSENT
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعجيل اول")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NW_EARLY_FIRST
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعجيل آخر")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NW_EARLY_LAST
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاخير اول")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NW_LATE_FIRST
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاخير آخر")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NW_LATE_LAST
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("خروج غير مجاز")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NW_LEAVENOTPERM
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كسر كار ويژه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> NW_SPECIAL
        {
            get;
            set;
        }
        
        /// <summary>
        /// Annual leave taken for the day, one of several separately stored leave figures. No
        /// cross-check against the paid-leave column is made here.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("مرخصي سالانه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> ORDMOR
        {
            get;
            set;
        }
        
        /// <summary>
        /// Presence recorded while on a daily mission (this column) and while on daily leave
        /// (PRESENCEINDMOR) are kept apart. Each is null when absent from the source data.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("حضور در ماموريت روزانه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> PRESENCEINDMAM
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("حضور در مرخصي  روزانه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> PRESENCEINDMOR
        {
            get;
            set;
        }
        
        /// <summary>
        /// Lateness attributed to the transport service is kept apart from the NW_ lateness
        /// columns. Nothing here shows whether it is included in them.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاخير سرويس")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> SERVICELATE
        {
            get;
            set;
        }
        
        /// <summary>
        /// The suspension flag is stored as a nullable decimal, like the other captioned yes/no
        /// columns.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعليق؟")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> SUSPENDED
        {
            get;
            set;
        }
        
        /// <summary>
        /// The total work figure is stored as given and is not derived from WWORK, CalWork or any
        /// other column in this class.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كاركرد كل")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> WORKTOTAL
        {
            get;
            set;
        }
        
        /// <summary>
        /// Presence within the working-time range for the day. It is a separate value from
        /// WORKTOTAL.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("حضور در محدوده كاري")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> WWORK
        {
            get;
            set;
        }

        
        /// <summary>
        /// Transport cost and meal cost are money amounts stored as nullable decimal. Decimal keeps
        /// base-10 amounts exact rather than approximating them in binary.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("هزينه اياب و ذهاب")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> SERVICEPRICE
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("هزينه غذا")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> MEALPRICE
        {
            get;
            set;
        }
        
        /// <summary>
        /// The edited flag is stored as a nullable decimal like the other captioned flags. It is a
        /// plain value, and nothing in this class sets it when a property changes.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اصلاح شده؟")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EDITED
        {
            get;
            set;
        }
        
        /// <summary>
        /// The start of the record's span is held as one combined date-and-time string, with EndStr
        /// as its counterpart. FirstBeginDate/FirstBeginTime and LastEndDate/LastEndTime instead
        /// split date and time into separate strings. None of these strings is parsed or checked
        /// against the others.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاريخ و ساعت ابتدا")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string BeginStr
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاريخ و ساعت انتها")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string EndStr
        {
            get;
            set;
        }
        
        /// <summary>
        /// The date and time of the first entry are stored as two separate strings, so reading them
        /// as one moment needs both fields. This class offers no combined accessor.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاريخ اولين ورود")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string FirstBeginDate
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("ساعت اولين ورود")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string FirstBeginTime
        {
            get;
            set;
        }
        
        /// <summary>
        /// The last exit is stored as separate date and time strings, mirroring FirstBeginDate and
        /// FirstBeginTime.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تاريخ آخرين خروج")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string LastEndDate
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("ساعت آخرين خروج")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string LastEndTime
        {
            get;
            set;
        }
        
        /// <summary>
        /// The work-group code is a nullable decimal, while the Section code further down is a
        /// string. Matching codes across these two columns or other data therefore needs an
        /// explicit conversion.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("کد گروه كاري")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> WorkGroup
        {
            get;
            set;
        }
        
        /// <summary>
        /// The caption states that this value adjusts the related holiday. HolidaysCounted is a
        /// second holiday-handling value. Both are nullable decimals with no defined encoding here.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعطيل متعلقه را تعديل ميكند")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> ReduceHoliday
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("تعطيلات بحساب آيد.")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> HolidaysCounted
        {
            get;
            set;
        }
        /// <summary>
        /// The section code is kept as text and may be null, since the mapping allows it. String
        /// comparison on it is case- and culture-sensitive depending on the comparer the caller
        /// picks.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كد قسمت")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Section
        {
            get;
            set;
        }
        
        /// <summary>
        /// The employee's required work according to the calendar is stored independently of
        /// CalCode, which identifies that calendar. Nothing here links the two.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كاركرد موظف طبق تقويم")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> CalWork
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_HoliInMission
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_NormInMission
        {
            get;
            set;
        }
        
        /// <summary>
        /// Overtime during breaks is split into permitted and not permitted, mirroring the holiday
        /// and normal pairs above. These values are not folded into EXTRAWORKTOTAL by this class.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_BreakNotPerm
        {
            get;
            set;
        }
        
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> EW_BreakPerm
        {
            get;
            set;
        }
        
        /// <summary>
        /// The caption describes this as the shift-work type. The value is stored as a nullable
        /// decimal code with no range check.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("نوع نوبتکاري")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> PPercent
        {
            get;
            set;
        }

        /// <summary>
        /// The calendar code is a nullable decimal. Null means no calendar was supplied for the
        /// row.
        /// </summary>
        [Browsable(true)]
        [Data.CustomAttribute.ReportGenerator(IsBrowsable=true, IsSystemProperty=true)]
        [Data.CustomAttribute.Sortable(true)]
        [DataMember()]
        [DisplayName("كد تقويم")]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> CalCode
        {
            get;
            set;
        }

        #endregion

    }
}
