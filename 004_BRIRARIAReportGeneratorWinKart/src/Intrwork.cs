/*
 * Defines one entity row of per-person attendance figures for the report generator, keyed only by
 * PERNO and otherwise made of nullable decimal and string columns. Each property follows the same
 * pattern: a private backing field, a getter that returns it and a setter that stores the new
 * value with no checks or side effects. Persistence mapping comes from the Entity Framework
 * attributes, data-contract and binary serialization from the DataContract, DataMember and
 * Serializable attributes, and on-screen labels from DisplayName. No method reads another
 * property, so values can be set in any order, and no total is computed here.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    /// <summary>
    /// Serializable allows binary serialization of the fields, while DataContract with
    /// IsReference=true makes the data-contract serializer write each shared instance once and
    /// refer back to it by id. The DisplayName label reads roughly as work record over a period.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("كاركرد طي تاريخ")]
    public class Intrwork : EntityObject
    {
        #region Primitive Properties
        
        /// <summary>
        /// PERNO is the only property marked EntityKeyProperty=true and the only one with
        /// IsNullable=false, so it alone forms the entity key. Two rows with the same PERNO but
        /// different dates would therefore carry the same key. Its label reads as personnel number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public string PERNO
        {
            get
            {
                return _PERNO;
            }
            set
            {
                // String inequality here compares text, not references. Assigning text equal to
                // the stored value leaves the field as it was, and null compared with null also
                // skips the assignment.
                if (_PERNO != value)
                {
                    _PERNO = value;
                }
            }
        }
        /// <summary>
        /// This field is the key's storage and starts as null until the setter runs.
        /// </summary>
        private string _PERNO;

        /// <summary>
        /// The start date is kept as plain text, not as a DateTime. Nothing parses or validates it,
        /// so its format is whatever the data source supplies.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تاريخ شروع")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public string BEGINDATE
        {
            get
            {
                return _BEGINDATE;
            }
            set
            {
                // Unlike PERNO, this setter and every later one assign without comparing first.
                _BEGINDATE = value;
            }
        }
        private string _BEGINDATE;
    
        /// <summary>
        /// Days present, as a nullable decimal. A null value means no figure was supplied and stays
        /// distinct from zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("روزهاي حضور")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> DAYSPRESENT
        {
            get
            {
                return _DAYSPRESENT;
            }
            set
            {
                _DAYSPRESENT = value;
            }
        }
        private Nullable<decimal> _DAYSPRESENT;
    
        /// <summary>
        /// Labelled as the number of days worked. Its decimal type allows fractional days, and
        /// nothing here ties it to DAYSPRESENT.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد روزهاي كاركرد")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> DAYSWORKED
        {
            get
            {
                return _DAYSWORKED;
            }
            set
            {
                _DAYSWORKED = value;
            }
        }
        private Nullable<decimal> _DAYSWORKED;
    
        /// <summary>
        /// End date, stored as text just like BEGINDATE. Nothing here checks that it falls after
        /// BEGINDATE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تاريخ خاتمه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public string ENDDATE
        {
            get
            {
                return _ENDDATE;
            }
            set
            {
                _ENDDATE = value;
            }
        }
        private string _ENDDATE;
    
        /// <summary>
        /// Labelled as the amount of permitted early departures. It pairs with EARLYPERMCOUNT,
        /// which holds the count rather than the amount.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مقدار تعجيل هاي مجاز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EARLYPERMAMOUNT
        {
            get
            {
                return _EARLYPERMAMOUNT;
            }
            set
            {
                _EARLYPERMAMOUNT = value;
            }
        }
        private Nullable<decimal> _EARLYPERMAMOUNT;
    
        /// <summary>
        /// Count of permitted early departures, kept as a decimal even though it is labelled as a
        /// count.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تعجيل هاي مجاز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EARLYPERMCOUNT
        {
            get
            {
                return _EARLYPERMCOUNT;
            }
            set
            {
                _EARLYPERMCOUNT = value;
            }
        }
        private Nullable<decimal> _EARLYPERMCOUNT;
    
        /// <summary>
        /// Holiday overtime that is labelled as not permitted. It is the counterpart of
        /// EW_HOLIPERM.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_HOLINOTPERM
        {
            get
            {
                return _EW_HOLINOTPERM;
            }
            set
            {
                _EW_HOLINOTPERM = value;
            }
        }
        private Nullable<decimal> _EW_HOLINOTPERM;
    
        /// <summary>
        /// Holiday overtime that is labelled as permitted. Neither holiday figure is summed into
        /// EXTRAWORKTOTAL by this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار مجاز تعطيل")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_HOLIPERM
        {
            get
            {
                return _EW_HOLIPERM;
            }
            set
            {
                _EW_HOLIPERM = value;
            }
        }
        private Nullable<decimal> _EW_HOLIPERM;
    
        /// <summary>
        /// Overtime during a mission. It is separate from the EW_HoliInMission and EW_NormInMission
        /// split declared further down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_INMISSION
        {
            get
            {
                return _EW_INMISSION;
            }
            set
            {
                _EW_INMISSION = value;
            }
        }
        private Nullable<decimal> _EW_INMISSION;
    
        /// <summary>
        /// Permitted overtime on normal, non-holiday days. The setter stores the value it is given
        /// and does not alter it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار مجاز عادي")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_NORMPERM
        {
            get
            {
                return _EW_NORMPERM;
            }
            set
            {
                _EW_NORMPERM = value;
            }
        }
        private Nullable<decimal> _EW_NORMPERM;
    
        /// <summary>
        /// Overtime on normal days that is labelled as not permitted. It pairs with EW_NORMPERM.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار غير مجاز عادي")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_NORMNOTPERM
        {
            get
            {
                return _EW_NORMNOTPERM;
            }
            set
            {
                _EW_NORMNOTPERM = value;
            }
        }
        private Nullable<decimal> _EW_NORMNOTPERM;
    
        /// <summary>
        /// Special overtime, kept as its own nullable column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري ويژه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_SPECIAL
        {
            get
            {
                return _EW_SPECIAL;
            }
            set
            {
                _EW_SPECIAL = value;
            }
        }
        private Nullable<decimal> _EW_SPECIAL;
    
        /// <summary>
        /// Total overtime. The value is stored as given; the class never derives it from the EW_
        /// columns.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EXTRAWORKTOTAL
        {
            get
            {
                return _EXTRAWORKTOTAL;
            }
            set
            {
                _EXTRAWORKTOTAL = value;
            }
        }
        private Nullable<decimal> _EXTRAWORKTOTAL;
    
        /// <summary>
        /// The label speaks of the number of forgiven early departures, although the property name
        /// says LATEAMOUNT. Reports show the label, while serialization and mapping use the
        /// property name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تعجيل هاي بخشيده شده")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> FORGIVEN_LATEAMOUNT
        {
            get
            {
                return _FORGIVEN_LATEAMOUNT;
            }
            set
            {
                _FORGIVEN_LATEAMOUNT = value;
            }
        }
        private Nullable<decimal> _FORGIVEN_LATEAMOUNT;
    
        /// <summary>
        /// Labelled as the number of forgiven lates. It pairs with FORGIVEN_LATEAMOUNT.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تاخير هاي بخشيده شده")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> FORGIVEN_LATECOUNT
        {
            get
            {
                return _FORGIVEN_LATECOUNT;
            }
            set
            {
                _FORGIVEN_LATECOUNT = value;
            }
        }
        private Nullable<decimal> _FORGIVEN_LATECOUNT;
    
        /// <summary>
        /// Holidays counted in days. HG_MINUTES holds the time-based counterpart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعطيلات متعلقه به روز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> HG_DAYS
        {
            get
            {
                return _HG_DAYS;
            }
            set
            {
                _HG_DAYS = value;
            }
        }
        private Nullable<decimal> _HG_DAYS;
    
        /// <summary>
        /// The label says holidays by hour while the name says minutes. Whatever unit the source
        /// uses passes through unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> HG_MINUTES
        {
            get
            {
                return _HG_MINUTES;
            }
            set
            {
                _HG_MINUTES = value;
            }
        }
        private Nullable<decimal> _HG_MINUTES;
    
        /// <summary>
        /// Holiday deduction counted in days. It mirrors HG_DAYS.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسرتعطيلات متعلقه به روز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> HT_DAYS
        {
            get
            {
                return _HT_DAYS;
            }
            set
            {
                _HT_DAYS = value;
            }
        }
        private Nullable<decimal> _HT_DAYS;
    
        /// <summary>
        /// Holiday deduction by time, the time-based counterpart of HT_DAYS.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> HT_MINUTES
        {
            get
            {
                return _HT_MINUTES;
            }
            set
            {
                _HT_MINUTES = value;
            }
        }
        private Nullable<decimal> _HT_MINUTES;
    
        /// <summary>
        /// Labelled as leave deduction. The value is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر مرخصي")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> KASRMOR
        {
            get
            {
                return _KASRMOR;
            }
            set
            {
                _KASRMOR = value;
            }
        }
        private Nullable<decimal> _KASRMOR;
    
        /// <summary>
        /// Entitled leave. It is one of three leave columns, together with LEAVEOFABSNOPAY and
        /// LEAVEOFABSPAY.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي استحقاقي")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> LEAVEOFABSALLOTED
        {
            get
            {
                return _LEAVEOFABSALLOTED;
            }
            set
            {
                _LEAVEOFABSALLOTED = value;
            }
        }
        private Nullable<decimal> _LEAVEOFABSALLOTED;
    
        /// <summary>
        /// Unpaid leave, held as a nullable decimal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي بدون حقوق")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> LEAVEOFABSNOPAY
        {
            get
            {
                return _LEAVEOFABSNOPAY;
            }
            set
            {
                _LEAVEOFABSNOPAY = value;
            }
        }
        private Nullable<decimal> _LEAVEOFABSNOPAY;
    
        /// <summary>
        /// Paid leave. No relation between the three leave columns is enforced here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي با حقوق")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> LEAVEOFABSPAY
        {
            get
            {
                return _LEAVEOFABSPAY;
            }
            set
            {
                _LEAVEOFABSPAY = value;
            }
        }
        private Nullable<decimal> _LEAVEOFABSPAY;
    
        /// <summary>
        /// Amount of permitted lates. LATEPERMCOUNT holds the matching count.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مقدار تاخير هاي مجاز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> LATEPERMAMOUNT
        {
            get
            {
                return _LATEPERMAMOUNT;
            }
            set
            {
                _LATEPERMAMOUNT = value;
            }
        }
        private Nullable<decimal> _LATEPERMAMOUNT;
    
        /// <summary>
        /// Count of permitted lates.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تاخير هاي مجاز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> LATEPERMCOUNT
        {
            get
            {
                return _LATEPERMCOUNT;
            }
            set
            {
                _LATEPERMCOUNT = value;
            }
        }
        private Nullable<decimal> _LATEPERMCOUNT;
    
        /// <summary>
        /// Mission time, stored without conversion.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("ماموريت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> MISSION
        {
            get
            {
                return _MISSION;
            }
            set
            {
                _MISSION = value;
            }
        }
        private Nullable<decimal> _MISSION;
    
        /// <summary>
        /// Remaining leave. Its decimal type allows a fractional or negative balance, and this
        /// class sets no range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مانده مرخصي")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> MORKHASILEFT
        {
            get
            {
                return _MORKHASILEFT;
            }
            set
            {
                _MORKHASILEFT = value;
            }
        }
        private Nullable<decimal> _MORKHASILEFT;
    
        /// <summary>
        /// Leave quota. No check ties it to MORKHASILEFT.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("سهميه مرخصي")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> MORKHASIRATION
        {
            get
            {
                return _MORKHASIRATION;
            }
            set
            {
                _MORKHASIRATION = value;
            }
        }
        private Nullable<decimal> _MORKHASIRATION;
    
        /// <summary>
        /// Night work, held as a nullable decimal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("شبكاري")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NIGHTWORK
        {
            get
            {
                return _NIGHTWORK;
            }
            set
            {
                _NIGHTWORK = value;
            }
        }
        private Nullable<decimal> _NIGHTWORK;
    
        /// <summary>
        /// Total work shortfall. Like the other totals, it is stored as given and never derived
        /// from the NW_ columns.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر كار كل")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NONWORKTOTAL
        {
            get
            {
                return _NONWORKTOTAL;
            }
            set
            {
                _NONWORKTOTAL = value;
            }
        }
        private Nullable<decimal> _NONWORKTOTAL;
    
        /// <summary>
        /// Early departure time. NW_EARLYCNT holds the matching number of occurrences.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعجيل")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_EARLY
        {
            get
            {
                return _NW_EARLY;
            }
            set
            {
                _NW_EARLY = value;
            }
        }
        private Nullable<decimal> _NW_EARLY;
    
        /// <summary>
        /// Absence time. NW_ABSENTCNT holds the matching count.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("غيبت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_ABSENT
        {
            get
            {
                return _NW_ABSENT;
            }
            set
            {
                _NW_ABSENT = value;
            }
        }
        private Nullable<decimal> _NW_ABSENT;
    
        /// <summary>
        /// Absence count, kept as a decimal like the other counts.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد غيبت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_ABSENTCNT
        {
            get
            {
                return _NW_ABSENTCNT;
            }
            set
            {
                _NW_ABSENTCNT = value;
            }
        }
        private Nullable<decimal> _NW_ABSENTCNT;
    
        /// <summary>
        /// Number of early departures.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تعجيل")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_EARLYCNT
        {
            get
            {
                return _NW_EARLYCNT;
            }
            set
            {
                _NW_EARLYCNT = value;
            }
        }
        private Nullable<decimal> _NW_EARLYCNT;
    
        /// <summary>
        /// Total lateness time. NW_LATECNT holds the count.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تاخير كل")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_LATE
        {
            get
            {
                return _NW_LATE;
            }
            set
            {
                _NW_LATE = value;
            }
        }
        private Nullable<decimal> _NW_LATE;
    
        /// <summary>
        /// Number of lates.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تأخير")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_LATECNT
        {
            get
            {
                return _NW_LATECNT;
            }
            set
            {
                _NW_LATECNT = value;
            }
        }
        private Nullable<decimal> _NW_LATECNT;
    
        /// <summary>
        /// Unauthorized exit time. NW_LEAVENOTPERMCNT holds the count.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("خروج غير مجاز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_LEAVENOTPERM
        {
            get
            {
                return _NW_LEAVENOTPERM;
            }
            set
            {
                _NW_LEAVENOTPERM = value;
            }
        }
        private Nullable<decimal> _NW_LEAVENOTPERM;
    
        /// <summary>
        /// Number of unauthorized exits.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد خروج غير مجاز")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_LEAVENOTPERMCNT
        {
            get
            {
                return _NW_LEAVENOTPERMCNT;
            }
            set
            {
                _NW_LEAVENOTPERMCNT = value;
            }
        }
        private Nullable<decimal> _NW_LEAVENOTPERMCNT;
    
        /// <summary>
        /// Special work shortfall. It pairs by name with EW_SPECIAL.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر كار ويژه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> NW_SPECIAL
        {
            get
            {
                return _NW_SPECIAL;
            }
            set
            {
                _NW_SPECIAL = value;
            }
        }
        private Nullable<decimal> _NW_SPECIAL;
    
        /// <summary>
        /// Annual leave, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي سالانه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> ORDMOR
        {
            get
            {
                return _ORDMOR;
            }
            set
            {
                _ORDMOR = value;
            }
        }
        private Nullable<decimal> _ORDMOR;
    
        /// <summary>
        /// Paid days, kept apart from the days-present and days-worked figures.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("روزهاي با حقوق")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> PAYINGDAYS
        {
            get
            {
                return _PAYINGDAYS;
            }
            set
            {
                _PAYINGDAYS = value;
            }
        }
        private Nullable<decimal> _PAYINGDAYS;
    
        /// <summary>
        /// Presence during a daily mission.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("حضور در ماموريت روزانه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> PRESENCEINDMAM
        {
            get
            {
                return _PRESENCEINDMAM;
            }
            set
            {
                _PRESENCEINDMAM = value;
            }
        }
        private Nullable<decimal> _PRESENCEINDMAM;
    
        /// <summary>
        /// Presence during daily leave. The label contains a double space, and it is shown to users
        /// exactly as written.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("حضور در مرخصي  روزانه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> PRESENCEINDMOR
        {
            get
            {
                return _PRESENCEINDMOR;
            }
            set
            {
                _PRESENCEINDMOR = value;
            }
        }
        private Nullable<decimal> _PRESENCEINDMOR;
    
        /// <summary>
        /// Lateness labelled as due to the service, held as a nullable decimal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تاخير سرويس")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> SERVICELATE
        {
            get
            {
                return _SERVICELATE;
            }
            set
            {
                _SERVICELATE = value;
            }
        }
        private Nullable<decimal> _SERVICELATE;
    
        /// <summary>
        /// Total work, stored rather than computed from other columns.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كل كاركرد")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> WORKTOTAL
        {
            get
            {
                return _WORKTOTAL;
            }
            set
            {
                _WORKTOTAL = value;
            }
        }
        private Nullable<decimal> _WORKTOTAL;
    
        /// <summary>
        /// Presence within the working range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("حضور در محدوده كاري")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> WWORK
        {
            get
            {
                return _WWORK;
            }
            set
            {
                _WWORK = value;
            }
        }
        private Nullable<decimal> _WWORK;
    
        /// <summary>
        /// Commuting cost. The property is named SERVICEPRICE but is backed by _SERVICE_PRICE;
        /// serialization and the data mapping see the property name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("هزينه  اياب و ذهاب")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> SERVICEPRICE
        {
            get
            {
                return _SERVICE_PRICE;
            }
            set
            {
                _SERVICE_PRICE = value;
            }
        }
        /// <summary>
        /// Only the SERVICEPRICE getter and setter touch this field, so renaming it affects nothing
        /// outside the class.
        /// </summary>
        private Nullable<decimal> _SERVICE_PRICE;
    
        /// <summary>
        /// Meal cost, held as a nullable decimal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("هزينه غذا")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> MEALPRICE
        {
            get
            {
                return _MEALPRICE;
            }
            set
            {
                _MEALPRICE = value;
            }
        }
        private Nullable<decimal> _MEALPRICE;
    
        /// <summary>
        /// The label asks whether the row was edited, but the value is a nullable decimal rather
        /// than a bool. Which numbers mean yes is not defined in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اصلاح شده ؟")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EDITED
        {
            get
            {
                return _EDITED;
            }
            set
            {
                _EDITED = value;
            }
        }
        private Nullable<decimal> _EDITED;
    
        /// <summary>
        /// Work group code, stored as a number. Section, by contrast, is a string.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("کد گروه كاري")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> WorkGroup
        {
            get
            {
                return _WorkGroup;
            }
            set
            {
                _WorkGroup = value;
            }
        }
        private Nullable<decimal> _WorkGroup;
    
        /// <summary>
        /// Section code, kept as text. Codes with leading zeros or letters therefore stay as
        /// written.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كد قسمت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public string Section
        {
            get
            {
                return _Section;
            }
            set
            {
                _Section = value;
            }
        }
        private string _Section;
    
        /// <summary>
        /// Work required by the calendar. CalCode near the end of the class identifies which
        /// calendar.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كاركرد موظف طبق تقويم")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> CalWork
        {
            get
            {
                return _CalWork;
            }
            set
            {
                _CalWork = value;
            }
        }
        private Nullable<decimal> _CalWork;

        #endregion

        /// <summary>
        /// This property and those after it sit outside the Primitive Properties region. They carry
        /// the same mapping, serialization and display attributes, so they behave exactly like the
        /// ones inside it. This one holds holiday overtime during a mission.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_HoliInMission
        {
            get
            {
                return _EW_HoliInMission;
            }
            set
            {
                _EW_HoliInMission = value;
            }
        }
        private Nullable<decimal> _EW_HoliInMission;

        /// <summary>
        /// Overtime during a mission on non-holiday days. It is the counterpart of
        /// EW_HoliInMission.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_NormInMission
        {
           get
            {
                return _EW_NormInMission;
            }
            set
            {
                _EW_NormInMission = value;
            }
        }
        private Nullable<decimal> _EW_NormInMission;

        /// <summary>
        /// Permitted overtime during a break.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_BreakPerm
        {
            get
            {
                return _EW_BreakPerm;
            }
            set
            {
                _EW_BreakPerm = value;
            }
        }
        private Nullable<decimal> _EW_BreakPerm;

        /// <summary>
        /// Overtime during a break that is labelled as not permitted. It pairs with EW_BreakPerm.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> EW_BreakNotPerm
        {
            get
            {
                return _EW_BreakNotPerm;
            }
            set
            {
                _EW_BreakNotPerm = value;
            }
        }
        private Nullable<decimal> _EW_BreakNotPerm;

        /// <summary>
        /// Shift-work percentage figure whose label carries 10. The property is named PPERCENT1Cnt
        /// but is backed by _PPERCENT1, and the same pattern holds for the next three properties.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 10")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> PPERCENT1Cnt
        {
            get
            {
                return _PPERCENT1;
            }
            set
            {
                _PPERCENT1 = value;
            }
        }
        private Nullable<decimal> _PPERCENT1;

        /// <summary>
        /// Shift-work percentage figure whose label carries 15, backed by _PPERCENT2.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 15")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> PPERCENT2Cnt
        {
            get
            {
                return _PPERCENT2;
            }
            set
            {
                _PPERCENT2 = value;
            }
        }
        private Nullable<decimal> _PPERCENT2;

        /// <summary>
        /// Shift-work percentage figure whose label carries 22/5, backed by _PPERCENT3.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 22/5")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> PPERCENT3Cnt
        {
            get
            {
                return _PPERCENT3;
            }
            set
            {
                _PPERCENT3 = value;
            }
        }
        private Nullable<decimal> _PPERCENT3;

        /// <summary>
        /// Shift-work percentage figure whose label carries 35, backed by _PPERCENT4.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 35")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> PPERCENT4Cnt
        {
            get
            {
                return _PPERCENT4;
            }
            set
            {
                _PPERCENT4 = value;
            }
        }
        private Nullable<decimal> _PPERCENT4;

        /// <summary>
        /// Calendar code, a nullable decimal and the last column of the row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كد تقويم")]
        [Browsable(true)]
        [ReportGeneratorAttribute(IsSystemProperty=true, IsBrowsable=true)]
        [Sortable(true)]
        public Nullable<decimal> CalCode
        {
            get
            {
                return _CalCode;
            }
            set
            {
                _CalCode = value;
            }
        }
        private Nullable<decimal> _CalCode;

    }
}
