/*
 * Holds one employee's attendance summary for one period as an Entity Framework entity that the
 * report generator reads; personnel number and period together form its key. Each getter returns a
 * private backing field. Each setter calls a partial Changing hook, reports the pending change to
 * the EntityObject base, stores the value through StructuralObject.SetValidValue, reports the
 * completed change, then calls a partial Changed hook. That order lets the base class's change
 * tracker record each edit and raise property-change events around the write. Only the two key
 * setters skip all this when the value is unchanged. Warning 1591 is silenced for the file and
 * restored after it.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("كاركرد دوره اي")]
    public partial class PrdWork : EntityObject
    {
        #region Primitive Properties

        /// <summary>
        /// PERNO and PERIOD are the two members flagged as the entity key, so one instance stands
        /// for one personnel number in one period. An object context cannot track two instances
        /// that share both values, so attaching a second one with the same pair fails rather than
        /// merging into the first.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        public string PERNO
        {
            // The getter has no side effects and makes no tracking call, so reading PERNO never
            // marks the entity as changed.
            get
            {
                return _PERNO;
            }
            set
            {
                // Assigning the current number again does nothing here: no hook runs and nothing
                // is reported. String inequality is ordinal and case-sensitive, so writing "a12"
                // over "A12" passes this test and goes through the full sequence below.
                if (_PERNO != value)
                {
                    // The Changing hook receives the incoming value while the field still holds
                    // the old one. If a body supplied for it throws, the setter stops before any
                    // report and the entity keeps its previous number.
                    OnPERNOChanging(value);
                    // This report must come before the write, and the matching Changed report must
                    // come after it. The base class passes both to its change tracker and raises
                    // PropertyChanging and PropertyChanged. Entity Framework refuses a change to a
                    // key member of an entity it already tracks as unchanged or modified, and the
                    // guard above keeps equal assignments from reaching this call.
                    ReportPropertyChanging("PERNO");
                    _PERNO = StructuralObject.SetValidValue(value, true, "PERNO");
                    // This literal must spell the member exactly as declared, because the tracker
                    // looks the member up by that text. Renaming the property means changing this
                    // literal and the one on the Changing report together.
                    ReportPropertyChanged("PERNO");
                    // The Changed hook runs last, after listeners have been told, so a body for it
                    // reads the new PERNO through the property.
                    OnPERNOChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for PERNO. A direct write to it from another part of this partial class
        /// bypasses both reports, so the tracker would not record the change and no events would
        /// fire.
        /// </summary>
        private string _PERNO;
        /// <summary>
        /// Partial hook pair. When another part of the class gives a body, it runs at the two
        /// points where the setter calls it; without one, those calls have no effect.
        /// </summary>
        partial void OnPERNOChanging(string value);
        partial void OnPERNOChanged();
        #endregion

        /// <summary>
        /// PERIOD is the second key member and a non-nullable decimal, so unlike the other numeric
        /// columns it never reads as null. The key members are the only ones whose setters carry an
        /// equality guard.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [DisplayName("دوره")]
        [Browsable(true)]
        public decimal PERIOD
        {
            get
            {
                return _PERIOD;
            }
            set
            {
                // Decimal equality ignores scale. With _PERIOD at 5, assigning 5.0 fails this test
                // and nothing runs. Assigning 6 reports a key change, which the framework rejects
                // on an entity the context already tracks as unchanged.
                if (_PERIOD != value)
                {
                    // In that example a Changing hook body sees 6 here while the field still reads
                    // 5.
                    OnPERIODChanging(value);
                    ReportPropertyChanging("PERIOD");
                    // The decimal overload has no null case to check, so it returns the value as
                    // given. No range check is applied, and zero or negative periods are stored
                    // unchanged.
                    _PERIOD = StructuralObject.SetValidValue(value, "PERIOD");
                    ReportPropertyChanged("PERIOD");
                    OnPERIODChanged();
                }
            }
        }
        /// <summary>
        /// Before any assignment or load this field holds decimal's default of 0, so a freshly
        /// constructed instance reports period 0 as half of its key.
        /// </summary>
        private decimal _PERIOD;
        partial void OnPERIODChanging(decimal value);
        partial void OnPERIODChanged();

        /// <summary>
        /// From here on, each numeric column is nullable both in the mapping attribute and in its
        /// Nullable&lt;decimal&gt; type. A store value of null therefore reads back as null rather
        /// than 0.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("روزهاي حضور")]
        [Browsable(true)]
        public Nullable<decimal> DAYSPRESENT
        {
            // Nothing is computed on read: DAYSPRESENT returns exactly what the last assignment or
            // load stored.
            get
            {
                return _DAYSPRESENT;
            }
            set
            {
                // No equality check comes before the hooks. Assigning the value DAYSPRESENT
                // already holds still runs both hooks and raises both change events.
                OnDAYSPRESENTChanging(value);
                ReportPropertyChanging("DAYSPRESENT");
                // The nullable decimal overload returns its argument unchanged, null included.
                // Code that adds these columns gets lifted arithmetic: DAYSPRESENT null plus 3
                // gives null, not 3, unless it is read with GetValueOrDefault(), which turns null
                // into 0.
                _DAYSPRESENT = StructuralObject.SetValidValue(value, "DAYSPRESENT");
                ReportPropertyChanged("DAYSPRESENT");
                OnDAYSPRESENTChanged();
            }
        }
        private Nullable<decimal> _DAYSPRESENT;
        partial void OnDAYSPRESENTChanging(Nullable<decimal> value);
        partial void OnDAYSPRESENTChanged();

        /// <summary>
        /// DAYSWORKED and DAYSPRESENT are stored separately. Neither setter touches the other, so
        /// changing one leaves the other as it was.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد روزهاي كاركرد")]
        [Browsable(true)]
        public Nullable<decimal> DAYSWORKED
        {
            get
            {
                return _DAYSWORKED;
            }
            // Each assignment to a column runs one full hook-and-report cycle. Setting ten columns
            // in code therefore raises ten PropertyChanging and ten PropertyChanged events.
            set
            {
                OnDAYSWORKEDChanging(value);
                ReportPropertyChanging("DAYSWORKED");
                _DAYSWORKED = StructuralObject.SetValidValue(value, "DAYSWORKED");
                ReportPropertyChanged("DAYSWORKED");
                OnDAYSWORKEDChanged();
            }
        }
        private Nullable<decimal> _DAYSWORKED;
        partial void OnDAYSWORKEDChanging(Nullable<decimal> value);
        partial void OnDAYSWORKEDChanged();

        /// <summary>
        /// EARLYPERMAMOUNT and EARLYPERMCOUNT form an amount-and-count pair that the class keeps
        /// independent; setting the count to 0 does not clear the amount.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مقدار تعجيل هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> EARLYPERMAMOUNT
        {
            get
            {
                return _EARLYPERMAMOUNT;
            }
            set
            {
                OnEARLYPERMAMOUNTChanging(value);
                ReportPropertyChanging("EARLYPERMAMOUNT");
                _EARLYPERMAMOUNT = StructuralObject.SetValidValue(value, "EARLYPERMAMOUNT");
                ReportPropertyChanged("EARLYPERMAMOUNT");
                OnEARLYPERMAMOUNTChanged();
            }
        }
        private Nullable<decimal> _EARLYPERMAMOUNT;
        partial void OnEARLYPERMAMOUNTChanging(Nullable<decimal> value);
        partial void OnEARLYPERMAMOUNTChanged();

        /// <summary>
        /// Counts are held as decimal, like the amounts. A caller that needs an integer must
        /// convert: an explicit cast to int truncates toward zero, so 2.5 becomes 2, and reading
        /// .Value on a null count throws InvalidOperationException.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تعجيل هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> EARLYPERMCOUNT
        {
            get
            {
                return _EARLYPERMCOUNT;
            }
            set
            {
                OnEARLYPERMCOUNTChanging(value);
                ReportPropertyChanging("EARLYPERMCOUNT");
                _EARLYPERMCOUNT = StructuralObject.SetValidValue(value, "EARLYPERMCOUNT");
                ReportPropertyChanged("EARLYPERMCOUNT");
                OnEARLYPERMCOUNTChanged();
            }
        }
        private Nullable<decimal> _EARLYPERMCOUNT;
        partial void OnEARLYPERMCOUNTChanging(Nullable<decimal> value);
        partial void OnEARLYPERMCOUNTChanged();

        /// <summary>
        /// Holiday overtime is split into this permitted column and the non-permitted one below.
        /// The class adds neither into EXTRAWORKTOTAL.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار مجاز تعطيل")]
        [Browsable(true)]
        public Nullable<decimal> EW_HOLIPERM
        {
            get
            {
                return _EW_HOLIPERM;
            }
            set
            {
                OnEW_HOLIPERMChanging(value);
                ReportPropertyChanging("EW_HOLIPERM");
                _EW_HOLIPERM = StructuralObject.SetValidValue(value, "EW_HOLIPERM");
                ReportPropertyChanged("EW_HOLIPERM");
                OnEW_HOLIPERMChanged();
            }
        }
        private Nullable<decimal> _EW_HOLIPERM;
        partial void OnEW_HOLIPERMChanging(Nullable<decimal> value);
        partial void OnEW_HOLIPERMChanged();

        /// <summary>
        /// Lifted comparisons treat null as neither large nor small. EW_HOLINOTPERM &gt; 0 is false
        /// for null, so a filter for positive values drops unfilled rows together with zeros.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار غير مجاز تعطيل")]
        [Browsable(true)]
        public Nullable<decimal> EW_HOLINOTPERM
        {
            get
            {
                return _EW_HOLINOTPERM;
            }
            set
            {
                OnEW_HOLINOTPERMChanging(value);
                ReportPropertyChanging("EW_HOLINOTPERM");
                _EW_HOLINOTPERM = StructuralObject.SetValidValue(value, "EW_HOLINOTPERM");
                ReportPropertyChanged("EW_HOLINOTPERM");
                OnEW_HOLINOTPERMChanged();
            }
        }
        private Nullable<decimal> _EW_HOLINOTPERM;
        partial void OnEW_HOLINOTPERMChanging(Nullable<decimal> value);
        partial void OnEW_HOLINOTPERMChanged();

        /// <summary>
        /// TypeDescriptor-based grids and property editors show this DisplayName text, not the
        /// member name, as the caption for EW_INMISSION, and Browsable(true) keeps the property in
        /// those views.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري در ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> EW_INMISSION
        {
            get
            {
                return _EW_INMISSION;
            }
            set
            {
                OnEW_INMISSIONChanging(value);
                ReportPropertyChanging("EW_INMISSION");
                _EW_INMISSION = StructuralObject.SetValidValue(value, "EW_INMISSION");
                ReportPropertyChanged("EW_INMISSION");
                OnEW_INMISSIONChanged();
            }
        }
        private Nullable<decimal> _EW_INMISSION;
        partial void OnEW_INMISSIONChanging(Nullable<decimal> value);
        partial void OnEW_INMISSIONChanged();

        /// <summary>
        /// Normal-day overtime mirrors the holiday pair above, again as two independent columns,
        /// permitted and non-permitted.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار مجاز عادي")]
        [Browsable(true)]
        public Nullable<decimal> EW_NORMPERM
        {
            get
            {
                return _EW_NORMPERM;
            }
            set
            {
                OnEW_NORMPERMChanging(value);
                ReportPropertyChanging("EW_NORMPERM");
                _EW_NORMPERM = StructuralObject.SetValidValue(value, "EW_NORMPERM");
                ReportPropertyChanged("EW_NORMPERM");
                OnEW_NORMPERMChanged();
            }
        }
        private Nullable<decimal> _EW_NORMPERM;
        partial void OnEW_NORMPERMChanging(Nullable<decimal> value);
        partial void OnEW_NORMPERMChanged();

        /// <summary>
        /// Lifted equality behaves differently from lifted comparison. EW_NORMNOTPERM == null is
        /// true for an empty column and two nulls compare equal, whereas null &lt; 0 and null &gt;=
        /// 0 are both false.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار غير مجاز عادي")]
        [Browsable(true)]
        public Nullable<decimal> EW_NORMNOTPERM
        {
            get
            {
                return _EW_NORMNOTPERM;
            }
            set
            {
                OnEW_NORMNOTPERMChanging(value);
                ReportPropertyChanging("EW_NORMNOTPERM");
                _EW_NORMNOTPERM = StructuralObject.SetValidValue(value, "EW_NORMNOTPERM");
                ReportPropertyChanged("EW_NORMNOTPERM");
                OnEW_NORMNOTPERMChanged();
            }
        }
        private Nullable<decimal> _EW_NORMNOTPERM;
        partial void OnEW_NORMNOTPERMChanging(Nullable<decimal> value);
        partial void OnEW_NORMNOTPERMChanged();

        /// <summary>
        /// This class folds EW_SPECIAL into no total; it reads back exactly as stored.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري ويژه")]
        [Browsable(true)]
        public Nullable<decimal> EW_SPECIAL
        {
            get
            {
                return _EW_SPECIAL;
            }
            set
            {
                OnEW_SPECIALChanging(value);
                ReportPropertyChanging("EW_SPECIAL");
                _EW_SPECIAL = StructuralObject.SetValidValue(value, "EW_SPECIAL");
                ReportPropertyChanged("EW_SPECIAL");
                OnEW_SPECIALChanged();
            }
        }
        private Nullable<decimal> _EW_SPECIAL;
        partial void OnEW_SPECIALChanging(Nullable<decimal> value);
        partial void OnEW_SPECIALChanged();

        /// <summary>
        /// EXTRAWORKTOTAL is stored, not derived: the getter does not add up the EW_ columns. With
        /// EW_NORMPERM at 2 and EW_HOLIPERM at 3, it still holds whatever was assigned or loaded,
        /// which may differ from 5.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كل اضافه كار")]
        [Browsable(true)]
        public Nullable<decimal> EXTRAWORKTOTAL
        {
            get
            {
                return _EXTRAWORKTOTAL;
            }
            set
            {
                OnEXTRAWORKTOTALChanging(value);
                ReportPropertyChanging("EXTRAWORKTOTAL");
                _EXTRAWORKTOTAL = StructuralObject.SetValidValue(value, "EXTRAWORKTOTAL");
                ReportPropertyChanged("EXTRAWORKTOTAL");
                OnEXTRAWORKTOTALChanged();
            }
        }
        private Nullable<decimal> _EXTRAWORKTOTAL;
        partial void OnEXTRAWORKTOTALChanging(Nullable<decimal> value);
        partial void OnEXTRAWORKTOTALChanged();

        /// <summary>
        /// DataMember sits on the property rather than the field. The data contract serializer
        /// therefore reads through this getter and, when deserializing, writes through this setter,
        /// running the hooks and change reports for each member it restores.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تعجيل هاي بخشيده شده")]
        [Browsable(true)]
        public Nullable<decimal> FORGIVEN_LATEAMOUNT
        {
            get
            {
                return _FORGIVEN_LATEAMOUNT;
            }
            set
            {
                OnFORGIVEN_LATEAMOUNTChanging(value);
                ReportPropertyChanging("FORGIVEN_LATEAMOUNT");
                _FORGIVEN_LATEAMOUNT = StructuralObject.SetValidValue(value, "FORGIVEN_LATEAMOUNT");
                ReportPropertyChanged("FORGIVEN_LATEAMOUNT");
                OnFORGIVEN_LATEAMOUNTChanged();
            }
        }
        private Nullable<decimal> _FORGIVEN_LATEAMOUNT;
        partial void OnFORGIVEN_LATEAMOUNTChanging(Nullable<decimal> value);
        partial void OnFORGIVEN_LATEAMOUNTChanged();

        /// <summary>
        /// Because the class is also marked Serializable, binary formatting copies the private
        /// backing fields directly and bypasses these setters, unlike the data contract path.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تاخير هاي بخشيده شده")]
        [Browsable(true)]
        public Nullable<decimal> FORGIVEN_LATECOUNT
        {
            get
            {
                return _FORGIVEN_LATECOUNT;
            }
            set
            {
                OnFORGIVEN_LATECOUNTChanging(value);
                ReportPropertyChanging("FORGIVEN_LATECOUNT");
                _FORGIVEN_LATECOUNT = StructuralObject.SetValidValue(value, "FORGIVEN_LATECOUNT");
                ReportPropertyChanged("FORGIVEN_LATECOUNT");
                OnFORGIVEN_LATECOUNTChanged();
            }
        }
        private Nullable<decimal> _FORGIVEN_LATECOUNT;
        partial void OnFORGIVEN_LATECOUNTChanging(Nullable<decimal> value);
        partial void OnFORGIVEN_LATECOUNTChanged();

        /// <summary>
        /// The HG pair, like the HT pair below it, has one caption tied to hours and one tied to
        /// days. The class converts neither value into the other.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        public Nullable<decimal> HG_MINUTES
        {
            get
            {
                return _HG_MINUTES;
            }
            set
            {
                OnHG_MINUTESChanging(value);
                ReportPropertyChanging("HG_MINUTES");
                _HG_MINUTES = StructuralObject.SetValidValue(value, "HG_MINUTES");
                ReportPropertyChanged("HG_MINUTES");
                OnHG_MINUTESChanged();
            }
        }
        private Nullable<decimal> _HG_MINUTES;
        partial void OnHG_MINUTESChanging(Nullable<decimal> value);
        partial void OnHG_MINUTESChanged();

        /// <summary>
        /// DataContract with IsReference=true on the class means a graph that holds the same
        /// PrdWork twice is written once with a reference back to it, so object identity survives a
        /// round trip.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعطيلات متعلقه به روز")]
        [Browsable(true)]
        public Nullable<decimal> HG_DAYS
        {
            get
            {
                return _HG_DAYS;
            }
            set
            {
                OnHG_DAYSChanging(value);
                ReportPropertyChanging("HG_DAYS");
                _HG_DAYS = StructuralObject.SetValidValue(value, "HG_DAYS");
                ReportPropertyChanged("HG_DAYS");
                OnHG_DAYSChanged();
            }
        }
        private Nullable<decimal> _HG_DAYS;
        partial void OnHG_DAYSChanging(Nullable<decimal> value);
        partial void OnHG_DAYSChanged();

        /// <summary>
        /// Setting HT_MINUTES to null and later to 0 raises a change each time. For this type those
        /// are two different states, and only the key setters would skip a repeated value.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر تعطيلات متعلقه به ساعت")]
        [Browsable(true)]
        public Nullable<decimal> HT_MINUTES
        {
            get
            {
                return _HT_MINUTES;
            }
            set
            {
                OnHT_MINUTESChanging(value);
                ReportPropertyChanging("HT_MINUTES");
                _HT_MINUTES = StructuralObject.SetValidValue(value, "HT_MINUTES");
                ReportPropertyChanged("HT_MINUTES");
                OnHT_MINUTESChanged();
            }
        }
        private Nullable<decimal> _HT_MINUTES;
        partial void OnHT_MINUTESChanging(Nullable<decimal> value);
        partial void OnHT_MINUTESChanged();

        /// <summary>
        /// A negative figure such as -1 is stored as given; this setter checks neither sign nor
        /// scale.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر تعطيلات متعلقه به روز")]
        [Browsable(true)]
        public Nullable<decimal> HT_DAYS
        {
            get
            {
                return _HT_DAYS;
            }
            set
            {
                OnHT_DAYSChanging(value);
                ReportPropertyChanging("HT_DAYS");
                _HT_DAYS = StructuralObject.SetValidValue(value, "HT_DAYS");
                ReportPropertyChanged("HT_DAYS");
                OnHT_DAYSChanged();
            }
        }
        private Nullable<decimal> _HT_DAYS;
        partial void OnHT_DAYSChanging(Nullable<decimal> value);
        partial void OnHT_DAYSChanged();

        /// <summary>
        /// KASRMOR and KasrMorSpecial further down are separate columns. A total of ordinary and
        /// special leave deduction has to be added up by the reader, with nulls handled explicitly.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> KASRMOR
        {
            get
            {
                return _KASRMOR;
            }
            set
            {
                OnKASRMORChanging(value);
                ReportPropertyChanging("KASRMOR");
                _KASRMOR = StructuralObject.SetValidValue(value, "KASRMOR");
                ReportPropertyChanged("KASRMOR");
                OnKASRMORChanged();
            }
        }
        private Nullable<decimal> _KASRMOR;
        partial void OnKASRMORChanging(Nullable<decimal> value);
        partial void OnKASRMORChanged();

        /// <summary>
        /// The late-arrival allowance comes as an amount and a count, mirroring the early-leave
        /// pair above; neither setter updates its partner.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مقدار تاخير هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> LATEPERMAMOUNT
        {
            get
            {
                return _LATEPERMAMOUNT;
            }
            set
            {
                OnLATEPERMAMOUNTChanging(value);
                ReportPropertyChanging("LATEPERMAMOUNT");
                _LATEPERMAMOUNT = StructuralObject.SetValidValue(value, "LATEPERMAMOUNT");
                ReportPropertyChanged("LATEPERMAMOUNT");
                OnLATEPERMAMOUNTChanged();
            }
        }
        private Nullable<decimal> _LATEPERMAMOUNT;
        partial void OnLATEPERMAMOUNTChanging(Nullable<decimal> value);
        partial void OnLATEPERMAMOUNTChanged();

        /// <summary>
        /// If a sort uses the property value, decimals order numerically, so a count of 9 comes
        /// before 10, unlike the text columns at the end of the class.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تاخير هاي مجاز")]
        [Browsable(true)]
        public Nullable<decimal> LATEPERMCOUNT
        {
            get
            {
                return _LATEPERMCOUNT;
            }
            set
            {
                OnLATEPERMCOUNTChanging(value);
                ReportPropertyChanging("LATEPERMCOUNT");
                _LATEPERMCOUNT = StructuralObject.SetValidValue(value, "LATEPERMCOUNT");
                ReportPropertyChanged("LATEPERMCOUNT");
                OnLATEPERMCOUNTChanged();
            }
        }
        private Nullable<decimal> _LATEPERMCOUNT;
        partial void OnLATEPERMCOUNTChanging(Nullable<decimal> value);
        partial void OnLATEPERMCOUNTChanged();

        /// <summary>
        /// Entitled, unpaid and paid leave sit in three adjacent columns that are stored
        /// independently; LEAVEOFABSPAY is not reduced when LEAVEOFABSNOPAY changes.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي استحقاقي")]
        [Browsable(true)]
        public Nullable<decimal> LEAVEOFABSALLOTED
        {
            get
            {
                return _LEAVEOFABSALLOTED;
            }
            set
            {
                OnLEAVEOFABSALLOTEDChanging(value);
                ReportPropertyChanging("LEAVEOFABSALLOTED");
                _LEAVEOFABSALLOTED = StructuralObject.SetValidValue(value, "LEAVEOFABSALLOTED");
                ReportPropertyChanged("LEAVEOFABSALLOTED");
                OnLEAVEOFABSALLOTEDChanged();
            }
        }
        private Nullable<decimal> _LEAVEOFABSALLOTED;
        partial void OnLEAVEOFABSALLOTEDChanging(Nullable<decimal> value);
        partial void OnLEAVEOFABSALLOTEDChanged();

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي بدون حقوق")]
        [Browsable(true)]
        public Nullable<decimal> LEAVEOFABSNOPAY
        {
            get
            {
                return _LEAVEOFABSNOPAY;
            }
            set
            {
                OnLEAVEOFABSNOPAYChanging(value);
                ReportPropertyChanging("LEAVEOFABSNOPAY");
                // PropertyChanging listeners run before this write and still read the old value;
                // only PropertyChanged listeners see the new one.
                _LEAVEOFABSNOPAY = StructuralObject.SetValidValue(value, "LEAVEOFABSNOPAY");
                ReportPropertyChanged("LEAVEOFABSNOPAY");
                OnLEAVEOFABSNOPAYChanged();
            }
        }
        private Nullable<decimal> _LEAVEOFABSNOPAY;
        partial void OnLEAVEOFABSNOPAYChanging(Nullable<decimal> value);
        partial void OnLEAVEOFABSNOPAYChanged();

        /// <summary>
        /// Decimal keeps decimal fractions exact: 0.1 and 0.2 add to exactly 0.3, which a double
        /// would not give.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي با حقوق")]
        [Browsable(true)]
        public Nullable<decimal> LEAVEOFABSPAY
        {
            get
            {
                return _LEAVEOFABSPAY;
            }
            set
            {
                OnLEAVEOFABSPAYChanging(value);
                ReportPropertyChanging("LEAVEOFABSPAY");
                _LEAVEOFABSPAY = StructuralObject.SetValidValue(value, "LEAVEOFABSPAY");
                ReportPropertyChanged("LEAVEOFABSPAY");
                OnLEAVEOFABSPAYChanged();
            }
        }
        private Nullable<decimal> _LEAVEOFABSPAY;
        partial void OnLEAVEOFABSPAYChanging(Nullable<decimal> value);
        partial void OnLEAVEOFABSPAYChanged();

        /// <summary>
        /// MISSION stands apart from PRESENCEINDMAM and the EW_ mission overtime columns. Each is
        /// set on its own, and none is derived from MISSION.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> MISSION
        {
            get
            {
                return _MISSION;
            }
            set
            {
                OnMISSIONChanging(value);
                ReportPropertyChanging("MISSION");
                _MISSION = StructuralObject.SetValidValue(value, "MISSION");
                ReportPropertyChanged("MISSION");
                OnMISSIONChanged();
            }
        }
        private Nullable<decimal> _MISSION;
        partial void OnMISSIONChanging(Nullable<decimal> value);
        partial void OnMISSIONChanged();

        /// <summary>
        /// The remaining-leave column is stored, not computed as MORKHASIRATION minus leave used.
        /// With a quota of 20 and 5 used, it reads 15 only if 15 was assigned or loaded.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مانده مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> MORKHASILEFT
        {
            get
            {
                return _MORKHASILEFT;
            }
            set
            {
                OnMORKHASILEFTChanging(value);
                ReportPropertyChanging("MORKHASILEFT");
                _MORKHASILEFT = StructuralObject.SetValidValue(value, "MORKHASILEFT");
                ReportPropertyChanged("MORKHASILEFT");
                OnMORKHASILEFTChanged();
            }
        }
        private Nullable<decimal> _MORKHASILEFT;
        partial void OnMORKHASILEFTChanging(Nullable<decimal> value);
        partial void OnMORKHASILEFTChanged();

        /// <summary>
        /// A Changing hook body is the place to refuse a value, because it runs before any report.
        /// Throwing from the Changed hook instead would leave the new value already stored and
        /// announced.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("سهميه مرخصي")]
        [Browsable(true)]
        public Nullable<decimal> MORKHASIRATION
        {
            get
            {
                return _MORKHASIRATION;
            }
            set
            {
                OnMORKHASIRATIONChanging(value);
                ReportPropertyChanging("MORKHASIRATION");
                _MORKHASIRATION = StructuralObject.SetValidValue(value, "MORKHASIRATION");
                ReportPropertyChanged("MORKHASIRATION");
                OnMORKHASIRATIONChanged();
            }
        }
        private Nullable<decimal> _MORKHASIRATION;
        partial void OnMORKHASIRATIONChanging(Nullable<decimal> value);
        partial void OnMORKHASIRATIONChanged();

        /// <summary>
        /// A null Nullable&lt;decimal&gt; boxes to a null reference. Code reading NIGHTWORK through
        /// a property descriptor therefore gets null, not 0, for an empty row.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("شبكاري")]
        [Browsable(true)]
        public Nullable<decimal> NIGHTWORK
        {
            get
            {
                return _NIGHTWORK;
            }
            set
            {
                OnNIGHTWORKChanging(value);
                ReportPropertyChanging("NIGHTWORK");
                _NIGHTWORK = StructuralObject.SetValidValue(value, "NIGHTWORK");
                ReportPropertyChanged("NIGHTWORK");
                OnNIGHTWORKChanged();
            }
        }
        private Nullable<decimal> _NIGHTWORK;
        partial void OnNIGHTWORKChanging(Nullable<decimal> value);
        partial void OnNIGHTWORKChanged();

        /// <summary>
        /// NONWORKTOTAL is stored, not summed from the NW_ columns below. It can disagree with
        /// their total, and the class never reconciles them.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر كار كل")]
        [Browsable(true)]
        public Nullable<decimal> NONWORKTOTAL
        {
            get
            {
                return _NONWORKTOTAL;
            }
            set
            {
                OnNONWORKTOTALChanging(value);
                ReportPropertyChanging("NONWORKTOTAL");
                _NONWORKTOTAL = StructuralObject.SetValidValue(value, "NONWORKTOTAL");
                ReportPropertyChanged("NONWORKTOTAL");
                OnNONWORKTOTALChanged();
            }
        }
        private Nullable<decimal> _NONWORKTOTAL;
        partial void OnNONWORKTOTALChanging(Nullable<decimal> value);
        partial void OnNONWORKTOTALChanged();

        /// <summary>
        /// Absence is held here as an amount and in NW_ABSENTCNT as a count. The same
        /// amount-and-count split repeats below for early leave, lateness and unpermitted exit,
        /// each pair stored independently.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("غيبت")]
        [Browsable(true)]
        public Nullable<decimal> NW_ABSENT
        {
            get
            {
                return _NW_ABSENT;
            }
            set
            {
                OnNW_ABSENTChanging(value);
                ReportPropertyChanging("NW_ABSENT");
                _NW_ABSENT = StructuralObject.SetValidValue(value, "NW_ABSENT");
                ReportPropertyChanged("NW_ABSENT");
                OnNW_ABSENTChanged();
            }
        }
        private Nullable<decimal> _NW_ABSENT;
        partial void OnNW_ABSENTChanging(Nullable<decimal> value);
        partial void OnNW_ABSENTChanged();

        /// <summary>
        /// A count of 0 and a null count are different values here. Reports that treat empty as
        /// zero need GetValueOrDefault() or ?? 0; for example, null ?? 0 gives 0 while 2 ?? 0 gives
        /// 2.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد غيبت")]
        [Browsable(true)]
        public Nullable<decimal> NW_ABSENTCNT
        {
            get
            {
                return _NW_ABSENTCNT;
            }
            set
            {
                OnNW_ABSENTCNTChanging(value);
                ReportPropertyChanging("NW_ABSENTCNT");
                _NW_ABSENTCNT = StructuralObject.SetValidValue(value, "NW_ABSENTCNT");
                ReportPropertyChanged("NW_ABSENTCNT");
                OnNW_ABSENTCNTChanged();
            }
        }
        private Nullable<decimal> _NW_ABSENTCNT;
        partial void OnNW_ABSENTCNTChanging(Nullable<decimal> value);
        partial void OnNW_ABSENTCNTChanged();

        /// <summary>
        /// EntityKeyProperty=false leaves NW_EARLY free to change on a tracked entity, unlike PERNO
        /// and PERIOD, whose key flag is true.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعجيل")]
        [Browsable(true)]
        public Nullable<decimal> NW_EARLY
        {
            get
            {
                return _NW_EARLY;
            }
            set
            {
                OnNW_EARLYChanging(value);
                ReportPropertyChanging("NW_EARLY");
                _NW_EARLY = StructuralObject.SetValidValue(value, "NW_EARLY");
                ReportPropertyChanged("NW_EARLY");
                OnNW_EARLYChanged();
            }
        }
        private Nullable<decimal> _NW_EARLY;
        partial void OnNW_EARLYChanging(Nullable<decimal> value);
        partial void OnNW_EARLYChanged();

        /// <summary>
        /// The hook names follow one rule: On, then the exact property name, then Changing or
        /// Changed. A body in another part of the class must match that name and the parameter type
        /// to bind to these calls.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تعجيل")]
        [Browsable(true)]
        public Nullable<decimal> NW_EARLYCNT
        {
            get
            {
                return _NW_EARLYCNT;
            }
            set
            {
                OnNW_EARLYCNTChanging(value);
                ReportPropertyChanging("NW_EARLYCNT");
                _NW_EARLYCNT = StructuralObject.SetValidValue(value, "NW_EARLYCNT");
                ReportPropertyChanged("NW_EARLYCNT");
                OnNW_EARLYCNTChanged();
            }
        }
        private Nullable<decimal> _NW_EARLYCNT;
        partial void OnNW_EARLYCNTChanging(Nullable<decimal> value);
        partial void OnNW_EARLYCNTChanged();

        /// <summary>
        /// NW_LATE and SERVICELATE are separate lateness columns, and neither includes the other in
        /// this class.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تاخير كل")]
        [Browsable(true)]
        public Nullable<decimal> NW_LATE
        {
            get
            {
                return _NW_LATE;
            }
            set
            {
                OnNW_LATEChanging(value);
                ReportPropertyChanging("NW_LATE");
                _NW_LATE = StructuralObject.SetValidValue(value, "NW_LATE");
                ReportPropertyChanged("NW_LATE");
                OnNW_LATEChanged();
            }
        }
        private Nullable<decimal> _NW_LATE;
        partial void OnNW_LATEChanging(Nullable<decimal> value);
        partial void OnNW_LATEChanged();

        /// <summary>
        /// The getter hands back the nullable struct by value. Changing the returned copy does not
        /// alter the stored count; only an assignment through the setter does.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد تأخير")]
        [Browsable(true)]
        public Nullable<decimal> NW_LATECNT
        {
            get
            {
                return _NW_LATECNT;
            }
            set
            {
                OnNW_LATECNTChanging(value);
                ReportPropertyChanging("NW_LATECNT");
                _NW_LATECNT = StructuralObject.SetValidValue(value, "NW_LATECNT");
                ReportPropertyChanged("NW_LATECNT");
                OnNW_LATECNTChanged();
            }
        }
        private Nullable<decimal> _NW_LATECNT;
        partial void OnNW_LATECNTChanging(Nullable<decimal> value);
        partial void OnNW_LATECNTChanged();

        /// <summary>
        /// Unauthorized exit is stored as an amount here and as a count on the next property. The
        /// two setters share no state beyond the base class's tracker.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("خروج غير مجاز")]
        [Browsable(true)]
        public Nullable<decimal> NW_LEAVENOTPERM
        {
            get
            {
                return _NW_LEAVENOTPERM;
            }
            set
            {
                OnNW_LEAVENOTPERMChanging(value);
                ReportPropertyChanging("NW_LEAVENOTPERM");
                _NW_LEAVENOTPERM = StructuralObject.SetValidValue(value, "NW_LEAVENOTPERM");
                ReportPropertyChanged("NW_LEAVENOTPERM");
                OnNW_LEAVENOTPERMChanged();
            }
        }
        private Nullable<decimal> _NW_LEAVENOTPERM;
        partial void OnNW_LEAVENOTPERMChanging(Nullable<decimal> value);
        partial void OnNW_LEAVENOTPERMChanged();

        /// <summary>
        /// Once reported as changed, this count belongs to the entity's pending changes and is
        /// written back when the context saves a tracked instance.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تعداد خروج غير مجاز")]
        [Browsable(true)]
        public Nullable<decimal> NW_LEAVENOTPERMCNT
        {
            get
            {
                return _NW_LEAVENOTPERMCNT;
            }
            set
            {
                OnNW_LEAVENOTPERMCNTChanging(value);
                ReportPropertyChanging("NW_LEAVENOTPERMCNT");
                _NW_LEAVENOTPERMCNT = StructuralObject.SetValidValue(value, "NW_LEAVENOTPERMCNT");
                ReportPropertyChanged("NW_LEAVENOTPERMCNT");
                OnNW_LEAVENOTPERMCNTChanged();
            }
        }
        private Nullable<decimal> _NW_LEAVENOTPERMCNT;
        partial void OnNW_LEAVENOTPERMCNTChanging(Nullable<decimal> value);
        partial void OnNW_LEAVENOTPERMCNTChanged();

        /// <summary>
        /// NW_SPECIAL and EW_SPECIAL hold a special shortfall and a special overtime figure. The
        /// class keeps them apart and does not net one against the other.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر كار ويژه")]
        [Browsable(true)]
        public Nullable<decimal> NW_SPECIAL
        {
            get
            {
                return _NW_SPECIAL;
            }
            set
            {
                OnNW_SPECIALChanging(value);
                ReportPropertyChanging("NW_SPECIAL");
                _NW_SPECIAL = StructuralObject.SetValidValue(value, "NW_SPECIAL");
                ReportPropertyChanged("NW_SPECIAL");
                OnNW_SPECIALChanged();
            }
        }
        private Nullable<decimal> _NW_SPECIAL;
        partial void OnNW_SPECIALChanging(Nullable<decimal> value);
        partial void OnNW_SPECIALChanged();

        /// <summary>
        /// Annual leave here is separate from UseHoliday, whose caption is annual leave used on
        /// holidays; an update to one does not adjust the other.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي سالانه")]
        [Browsable(true)]
        public Nullable<decimal> ORDMOR
        {
            get
            {
                return _ORDMOR;
            }
            set
            {
                OnORDMORChanging(value);
                ReportPropertyChanging("ORDMOR");
                _ORDMOR = StructuralObject.SetValidValue(value, "ORDMOR");
                ReportPropertyChanged("ORDMOR");
                OnORDMORChanged();
            }
        }
        private Nullable<decimal> _ORDMOR;
        partial void OnORDMORChanging(Nullable<decimal> value);
        partial void OnORDMORChanged();

        /// <summary>
        /// PAYINGDAYS is not derived from DAYSWORKED or the leave columns. With 28 worked days and
        /// 2 paid leave days, it still holds only what was assigned, not 30.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("روزهاي با حقوق")]
        [Browsable(true)]
        public Nullable<decimal> PAYINGDAYS
        {
            get
            {
                return _PAYINGDAYS;
            }
            set
            {
                OnPAYINGDAYSChanging(value);
                ReportPropertyChanging("PAYINGDAYS");
                _PAYINGDAYS = StructuralObject.SetValidValue(value, "PAYINGDAYS");
                ReportPropertyChanged("PAYINGDAYS");
                OnPAYINGDAYSChanged();
            }
        }
        private Nullable<decimal> _PAYINGDAYS;
        partial void OnPAYINGDAYSChanging(Nullable<decimal> value);
        partial void OnPAYINGDAYSChanged();

        /// <summary>
        /// PRESENCEINDMAM and PRESENCEINDMOR differ only in their last three letters. Each has its
        /// own hooks, field and name literals, so an edit to one pattern must not be copied to the
        /// other with the wrong name.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("حضور در ماموريت روزانه")]
        [Browsable(true)]
        public Nullable<decimal> PRESENCEINDMAM
        {
            get
            {
                return _PRESENCEINDMAM;
            }
            set
            {
                OnPRESENCEINDMAMChanging(value);
                ReportPropertyChanging("PRESENCEINDMAM");
                _PRESENCEINDMAM = StructuralObject.SetValidValue(value, "PRESENCEINDMAM");
                ReportPropertyChanged("PRESENCEINDMAM");
                OnPRESENCEINDMAMChanged();
            }
        }
        private Nullable<decimal> _PRESENCEINDMAM;
        partial void OnPRESENCEINDMAMChanging(Nullable<decimal> value);
        partial void OnPRESENCEINDMAMChanged();

        /// <summary>
        /// Assigning null here is accepted and reported like any other value, because the nullable
        /// overload has no null check that could fail.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("حضور در مرخصي  روزانه")]
        [Browsable(true)]
        public Nullable<decimal> PRESENCEINDMOR
        {
            get
            {
                return _PRESENCEINDMOR;
            }
            set
            {
                OnPRESENCEINDMORChanging(value);
                ReportPropertyChanging("PRESENCEINDMOR");
                _PRESENCEINDMOR = StructuralObject.SetValidValue(value, "PRESENCEINDMOR");
                ReportPropertyChanged("PRESENCEINDMOR");
                OnPRESENCEINDMORChanged();
            }
        }
        private Nullable<decimal> _PRESENCEINDMOR;
        partial void OnPRESENCEINDMORChanging(Nullable<decimal> value);
        partial void OnPRESENCEINDMORChanged();

        /// <summary>
        /// Every property in the class carries ReportGeneratorAttribute with IsBrowsable and
        /// IsSystemProperty both true, plus SortableAttribute(true), and SERVICELATE follows that
        /// set.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تاخير سرويس")]
        [Browsable(true)]
        public Nullable<decimal> SERVICELATE
        {
            get
            {
                return _SERVICELATE;
            }
            set
            {
                OnSERVICELATEChanging(value);
                ReportPropertyChanging("SERVICELATE");
                _SERVICELATE = StructuralObject.SetValidValue(value, "SERVICELATE");
                ReportPropertyChanged("SERVICELATE");
                OnSERVICELATEChanged();
            }
        }
        private Nullable<decimal> _SERVICELATE;
        partial void OnSERVICELATEChanging(Nullable<decimal> value);
        partial void OnSERVICELATEChanged();

        /// <summary>
        /// WORKTOTAL, CalWork and WorkBound are separate stored figures. With WorkBound at 176 and
        /// WORKTOTAL at 170, the class records no gap of 6 anywhere, and Work_Less is not set from
        /// them.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كل كاركرد")]
        [Browsable(true)]
        public Nullable<decimal> WORKTOTAL
        {
            get
            {
                return _WORKTOTAL;
            }
            set
            {
                OnWORKTOTALChanging(value);
                ReportPropertyChanging("WORKTOTAL");
                _WORKTOTAL = StructuralObject.SetValidValue(value, "WORKTOTAL");
                ReportPropertyChanged("WORKTOTAL");
                OnWORKTOTALChanged();
            }
        }
        private Nullable<decimal> _WORKTOTAL;
        partial void OnWORKTOTALChanging(Nullable<decimal> value);
        partial void OnWORKTOTALChanged();

        /// <summary>
        /// WWORK is a scalar, not a navigation property, so the getter returns the field directly
        /// and no lazy loading applies.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("حضور در محدوده كاري")]
        [Browsable(true)]
        public Nullable<decimal> WWORK
        {
            get
            {
                return _WWORK;
            }
            set
            {
                OnWWORKChanging(value);
                ReportPropertyChanging("WWORK");
                _WWORK = StructuralObject.SetValidValue(value, "WWORK");
                ReportPropertyChanged("WWORK");
                OnWWORKChanged();
            }
        }
        private Nullable<decimal> _WWORK;
        partial void OnWWORKChanging(Nullable<decimal> value);
        partial void OnWWORKChanged();
        

        /// <summary>
        /// SERVICEPRICE and MEALPRICE list their attributes in a different order from the other
        /// columns. Attribute order has no effect on reflection lookups, so they behave the same.
        /// </summary>
        [DisplayName("هزينه اياب و ذهاب")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        public Nullable<decimal> SERVICEPRICE
        {
            get
            {
                return _SERVICEPRICE;
            }
            set
            {
                OnSERVICEPRICEChanging(value);
                ReportPropertyChanging("SERVICEPRICE");
                // Decimal keeps the scale it was given, so a price assigned as 12500.50 prints
                // with its trailing zero and keeps both decimal places.
                _SERVICEPRICE = StructuralObject.SetValidValue(value, "SERVICEPRICE");
                ReportPropertyChanged("SERVICEPRICE");
                OnSERVICEPRICEChanged();
            }
        }
        private Nullable<decimal> _SERVICEPRICE;
        partial void OnSERVICEPRICEChanging(Nullable<decimal> value);
        partial void OnSERVICEPRICEChanged();

        /// <summary>
        /// Adding MEALPRICE and SERVICEPRICE yields null if either one is null. With 30 and null
        /// the sum is null, so a cost total needs both values or an explicit default.
        /// </summary>
        [DisplayName("هزينه غذا")]
        [Browsable(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        public Nullable<decimal> MEALPRICE
        {
            get
            {
                return _MEALPRICE;
            }
            set
            {
                OnMEALPRICEChanging(value);
                ReportPropertyChanging("MEALPRICE");
                _MEALPRICE = StructuralObject.SetValidValue(value, "MEALPRICE");
                ReportPropertyChanged("MEALPRICE");
                OnMEALPRICEChanged();
            }
        }
        private Nullable<decimal> _MEALPRICE;
        partial void OnMEALPRICEChanging(Nullable<decimal> value);
        partial void OnMEALPRICEChanged();

        /// <summary>
        /// The caption asks a yes-or-no question, but the type is a nullable decimal and the setter
        /// applies no range, so any number or null can be stored. Readers decide which values count
        /// as edited.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اصلاح شده؟")]
        [Browsable(true)]
        public Nullable<decimal> EDITED
        {
            get
            {
                return _EDITED;
            }
            set
            {
                OnEDITEDChanging(value);
                ReportPropertyChanging("EDITED");
                _EDITED = StructuralObject.SetValidValue(value, "EDITED");
                ReportPropertyChanged("EDITED");
                OnEDITEDChanged();
            }
        }
        private Nullable<decimal> _EDITED;
        partial void OnEDITEDChanging(Nullable<decimal> value);
        partial void OnEDITEDChanged();

        /// <summary>
        /// Member names switch to mixed case from here on. Each Report literal repeats that same
        /// casing, which the tracker's lookup by name depends on.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مرخصي سالانه تعطيل استفاده شده")]
        [Browsable(true)]
        public Nullable<decimal> UseHoliday
        {
            get
            {
                return _UseHoliday;
            }
            set
            {
                OnUseHolidayChanging(value);
                ReportPropertyChanging("UseHoliday");
                _UseHoliday = StructuralObject.SetValidValue(value, "UseHoliday");
                ReportPropertyChanged("UseHoliday");
                OnUseHolidayChanged();
            }
        }
        private Nullable<decimal> _UseHoliday;
        partial void OnUseHolidayChanging(Nullable<decimal> value);
        partial void OnUseHolidayChanged();

        /// <summary>
        /// Special leave has a deduction column here and an addition column next. A net figure, for
        /// example 2 added and 0.5 deducted giving 1.5, is left for the reader to compute.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كسر مرخصي ويژه")]
        [Browsable(true)]
        public Nullable<decimal> KasrMorSpecial
        {
            get
            {
                return _KasrMorSpecial;
            }
            set
            {
                OnKasrMorSpecialChanging(value);
                ReportPropertyChanging("KasrMorSpecial");
                _KasrMorSpecial = StructuralObject.SetValidValue(value, "KasrMorSpecial");
                ReportPropertyChanged("KasrMorSpecial");
                OnKasrMorSpecialChanged();
            }
        }
        private Nullable<decimal> _KasrMorSpecial;
        partial void OnKasrMorSpecialChanging(Nullable<decimal> value);
        partial void OnKasrMorSpecialChanged();

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه مرخصي ويژه")]
        [Browsable(true)]
        public Nullable<decimal> ExtraMorSpecial
        {
            get
            {
                return _ExtraMorSpecial;
            }
            set
            {
                OnExtraMorSpecialChanging(value);
                ReportPropertyChanging("ExtraMorSpecial");
                _ExtraMorSpecial = StructuralObject.SetValidValue(value, "ExtraMorSpecial");
                ReportPropertyChanged("ExtraMorSpecial");
                OnExtraMorSpecialChanged();
            }
        }
        private Nullable<decimal> _ExtraMorSpecial;
        partial void OnExtraMorSpecialChanging(Nullable<decimal> value);
        partial void OnExtraMorSpecialChanged();

        /// <summary>
        /// The work group code is a number, so leading zeros are lost: a code entered as 007 is
        /// stored and shown as 7.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("کد گروه كاري")]
        [Browsable(true)]
        public Nullable<decimal> WorkGroup
        {
            get
            {
                return _WorkGroup;
            }
            set
            {
                OnWorkGroupChanging(value);
                ReportPropertyChanging("WorkGroup");
                _WorkGroup = StructuralObject.SetValidValue(value, "WorkGroup");
                ReportPropertyChanged("WorkGroup");
                OnWorkGroupChanged();
            }
        }
        private Nullable<decimal> _WorkGroup;
        partial void OnWorkGroupChanging(Nullable<decimal> value);
        partial void OnWorkGroupChanged();

        /// <summary>
        /// The section code is a string, unlike WorkGroup and CalCode, so leading zeros survive and
        /// 007 and 7 are different values here.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كد قسمت")]
        [Browsable(true)]
        public string Section
        {
            get
            {
                return _Section;
            }
            set
            {
                OnSectionChanging(value);
                ReportPropertyChanging("Section");
                // The true argument lets a null string through, matching the nullable column in
                // the mapping attribute.
                _Section = StructuralObject.SetValidValue(value, true, "Section");
                ReportPropertyChanged("Section");
                OnSectionChanged();
            }
        }
        private string _Section;
        partial void OnSectionChanging(string value);
        partial void OnSectionChanged();

        /// <summary>
        /// CalWork and WorkBound both carry required-work captions, with CalWork's tied to the
        /// calendar. They are stored separately, and CalCode further down is not used to fill
        /// CalWork.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كاركرد موظف طبق تقويم")]
        [Browsable(true)]
        public Nullable<decimal> CalWork
        {
            get
            {
                return _CalWork;
            }
            set
            {
                OnCalWorkChanging(value);
                ReportPropertyChanging("CalWork");
                _CalWork = StructuralObject.SetValidValue(value, "CalWork");
                ReportPropertyChanged("CalWork");
                OnCalWorkChanged();
            }
        }
        private Nullable<decimal> _CalWork;
        partial void OnCalWorkChanging(Nullable<decimal> value);
        partial void OnCalWorkChanged();

        /// <summary>
        /// Mission overtime is split here into holiday and non-holiday columns, alongside
        /// EW_INMISSION. All three are stored independently, and none is the sum of the others.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار تعطيل در ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> EW_HoliInMission
        {
            get
            {
                return _EW_HoliInMission;
            }
            set
            {
                OnEW_HoliInMissionChanging(value);
                ReportPropertyChanging("EW_HoliInMission");
                _EW_HoliInMission = StructuralObject.SetValidValue(value, "EW_HoliInMission");
                ReportPropertyChanged("EW_HoliInMission");
                OnEW_HoliInMissionChanged();
            }
        }
        private Nullable<decimal> _EW_HoliInMission;
        partial void OnEW_HoliInMissionChanging(Nullable<decimal> value);
        partial void OnEW_HoliInMissionChanged();

        /// <summary>
        /// Lifted addition over the split: EW_HoliInMission at 2 plus EW_NormInMission at null
        /// gives null. Applying ?? 0 to each before adding gives 2.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كار غير تعطيل در ماموريت")]
        [Browsable(true)]
        public Nullable<decimal> EW_NormInMission
        {
            get
            {
                return _EW_NormInMission;
            }
            set
            {
                OnEW_NormInMissionChanging(value);
                ReportPropertyChanging("EW_NormInMission");
                _EW_NormInMission = StructuralObject.SetValidValue(value, "EW_NormInMission");
                ReportPropertyChanged("EW_NormInMission");
                OnEW_NormInMissionChanged();
            }
        }
        private Nullable<decimal> _EW_NormInMission;
        partial void OnEW_NormInMissionChanging(Nullable<decimal> value);
        partial void OnEW_NormInMissionChanged();

        /// <summary>
        /// Break-time overtime again splits into not-permitted and permitted columns. Here the
        /// not-permitted one comes first, the reverse of the holiday and normal pairs above.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري غير مجاز در وقفه")]
        [Browsable(true)]
        public Nullable<decimal> EW_BreakNotPerm
        {
            get
            {
                return _EW_BreakNotPerm;
            }
            set
            {
                OnEW_BreakNotPermChanging(value);
                ReportPropertyChanging("EW_BreakNotPerm");
                _EW_BreakNotPerm = StructuralObject.SetValidValue(value, "EW_BreakNotPerm");
                ReportPropertyChanged("EW_BreakNotPerm");
                OnEW_BreakNotPermChanged();
            }
        }
        private Nullable<decimal> _EW_BreakNotPerm;
        partial void OnEW_BreakNotPermChanging(Nullable<decimal> value);
        partial void OnEW_BreakNotPermChanged();

        /// <summary>
        /// Assigning from a double needs an explicit conversion. 1.5 converts to 1.5m, while
        /// converting double.NaN to decimal throws OverflowException before this setter is reached.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("اضافه كاري مجاز در وقفه")]
        [Browsable(true)]
        public Nullable<decimal> EW_BreakPerm
        {
            get
            {
                return _EW_BreakPerm;
            }
            set
            {
                OnEW_BreakPermChanging(value);
                ReportPropertyChanging("EW_BreakPerm");
                _EW_BreakPerm = StructuralObject.SetValidValue(value, "EW_BreakPerm");
                ReportPropertyChanged("EW_BreakPerm");
                OnEW_BreakPermChanged();
            }
        }
        private Nullable<decimal> _EW_BreakPerm;
        partial void OnEW_BreakPermChanging(Nullable<decimal> value);
        partial void OnEW_BreakPermChanged();

        /// <summary>
        /// Work_Over and Work_Less can both hold values at once, because setting one does not clear
        /// the other. A reader netting them computes, for example, 3 over and 1 less as 2.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("بيش كاري")]
        [Browsable(true)]
        public Nullable<decimal> Work_Over
        {
            get
            {
                return _Work_Over;
            }
            set
            {
                OnWork_OverChanging(value);
                ReportPropertyChanging("Work_Over");
                _Work_Over = StructuralObject.SetValidValue(value, "Work_Over");
                ReportPropertyChanged("Work_Over");
                OnWork_OverChanged();
            }
        }
        private Nullable<decimal> _Work_Over;
        partial void OnWork_OverChanging(Nullable<decimal> value);
        partial void OnWork_OverChanged();

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كم كاري")]
        [Browsable(true)]
        public Nullable<decimal> Work_Less
        {
            get
            {
                return _Work_Less;
            }
            set
            {
                OnWork_LessChanging(value);
                ReportPropertyChanging("Work_Less");
                _Work_Less = StructuralObject.SetValidValue(value, "Work_Less");
                ReportPropertyChanged("Work_Less");
                OnWork_LessChanged();
            }
        }
        private Nullable<decimal> _Work_Less;
        partial void OnWork_LessChanging(Nullable<decimal> value);
        partial void OnWork_LessChanged();

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كاركرد موظف")]
        [Browsable(true)]
        public Nullable<decimal> WorkBound
        {
            get
            {
                return _WorkBound;
            }
            set
            {
                OnWorkBoundChanging(value);
                ReportPropertyChanging("WorkBound");
                _WorkBound = StructuralObject.SetValidValue(value, "WorkBound");
                ReportPropertyChanged("WorkBound");
                OnWorkBoundChanged();
            }
        }
        private Nullable<decimal> _WorkBound;
        partial void OnWorkBoundChanging(Nullable<decimal> value);
        partial void OnWorkBoundChanged();

        /// <summary>
        /// Leave used from the previous year's balance is stored apart from MORKHASILEFT, and
        /// updating it does not reduce the remaining-leave column.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مقدار استفاده شده از مرخصي مانده از سال قبل")]
        [Browsable(true)]
        public Nullable<decimal> PYMorLeftUsed
        {
            get
            {
                return _PYMorLeftUsed;
            }
            set
            {
                OnPYMorLeftUsedChanging(value);
                ReportPropertyChanging("PYMorLeftUsed");
                _PYMorLeftUsed = StructuralObject.SetValidValue(value, "PYMorLeftUsed");
                ReportPropertyChanged("PYMorLeftUsed");
                OnPYMorLeftUsedChanged();
            }
        }
        private Nullable<decimal> _PYMorLeftUsed;
        partial void OnPYMorLeftUsedChanging(Nullable<decimal> value);
        partial void OnPYMorLeftUsedChanged();

        /// <summary>
        /// The four PPERCENT columns differ only by the digit in their names, each with its own
        /// caption. The digits 1 to 4 do not equal the percentage figures in the captions, so a
        /// report must pick the member by name.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 10")]
        [Browsable(true)]
        public Nullable<decimal> PPERCENT1Cnt
        {
            get
            {
                return _PPERCENT1Cnt;
            }
            set
            {
                OnPPERCENT1CntChanging(value);
                ReportPropertyChanging("PPERCENT1Cnt");
                _PPERCENT1Cnt = StructuralObject.SetValidValue(value, "PPERCENT1Cnt");
                ReportPropertyChanged("PPERCENT1Cnt");
                OnPPERCENT1CntChanged();
            }
        }
        private Nullable<decimal> _PPERCENT1Cnt;
        partial void OnPPERCENT1CntChanging(Nullable<decimal> value);
        partial void OnPPERCENT1CntChanged();

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 15")]
        [Browsable(true)]
        public Nullable<decimal> PPERCENT2Cnt
        {
            get
            {
                return _PPERCENT2Cnt;
            }
            set
            {
                OnPPERCENT2CntChanging(value);
                ReportPropertyChanging("PPERCENT2Cnt");
                _PPERCENT2Cnt = StructuralObject.SetValidValue(value, "PPERCENT2Cnt");
                ReportPropertyChanged("PPERCENT2Cnt");
                OnPPERCENT2CntChanged();
            }
        }
        private Nullable<decimal> _PPERCENT2Cnt;
        partial void OnPPERCENT2CntChanging(Nullable<decimal> value);
        partial void OnPPERCENT2CntChanged();

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 22/5")]
        [Browsable(true)]
        public Nullable<decimal> PPERCENT3Cnt
        {
            get
            {
                return _PPERCENT3Cnt;
            }
            set
            {
                OnPPERCENT3CntChanging(value);
                ReportPropertyChanging("PPERCENT3Cnt");
                _PPERCENT3Cnt = StructuralObject.SetValidValue(value, "PPERCENT3Cnt");
                ReportPropertyChanged("PPERCENT3Cnt");
                OnPPERCENT3CntChanged();
            }
        }
        private Nullable<decimal> _PPERCENT3Cnt;
        partial void OnPPERCENT3CntChanging(Nullable<decimal> value);
        partial void OnPPERCENT3CntChanged();

        /// <summary>
        /// PPERCENT4Cnt ends the group. Another band would need its own property, field, hook pair
        /// and matching name literals in the same pattern.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("درصد نوبتکاري 35")]
        [Browsable(true)]
        public Nullable<decimal> PPERCENT4Cnt
        {
            get
            {
                return _PPERCENT4Cnt;
            }
            set
            {
                OnPPERCENT4CntChanging(value);
                ReportPropertyChanging("PPERCENT4Cnt");
                _PPERCENT4Cnt = StructuralObject.SetValidValue(value, "PPERCENT4Cnt");
                ReportPropertyChanged("PPERCENT4Cnt");
                OnPPERCENT4CntChanged();
            }
        }
        private Nullable<decimal> _PPERCENT4Cnt;
        partial void OnPPERCENT4CntChanging(Nullable<decimal> value);
        partial void OnPPERCENT4CntChanged();

        /// <summary>
        /// Like WorkGroup, CalCode is a number, so a calendar code loses leading zeros the same
        /// way. Comparing it with a text code needs a conversion first.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("كد تقويم")]
        [Browsable(true)]
        public Nullable<decimal> CalCode
        {
            get
            {
                return _CalCode;
            }
            set
            {
                OnCalCodeChanging(value);
                ReportPropertyChanging("CalCode");
                _CalCode = StructuralObject.SetValidValue(value, "CalCode");
                ReportPropertyChanged("CalCode");
                OnCalCodeChanged();
            }
        }
        private Nullable<decimal> _CalCode;
        partial void OnCalCodeChanging(Nullable<decimal> value);
        partial void OnCalCodeChanged();

        /// <summary>
        /// The editing user's code is text, so unlike WorkGroup it keeps leading zeros and letters.
        /// The class fills neither it nor LastEditDate when other columns change.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("کاربر ويرايش کننده")]
        [Browsable(true)]
        public string LastEditUserCode
        {
            get
            {
                return _LastEditUserCode;
            }
            set
            {
                OnLastEditUserCodeChanging(value);
                ReportPropertyChanging("LastEditUserCode");
                // LastEditUserCode has the same null rule as Section: a null assignment is accepted.
                _LastEditUserCode = StructuralObject.SetValidValue(value, true, "LastEditUserCode");
                ReportPropertyChanged("LastEditUserCode");
                OnLastEditUserCodeChanged();
            }
        }
        private string _LastEditUserCode;
        partial void OnLastEditUserCodeChanging(string value);
        partial void OnLastEditUserCodeChanged();

        /// <summary>
        /// The last-edit date is kept as text, not DateTime, so ordering by its value goes
        /// character by character: 10 sorts before 9 unless the text pads each part to a fixed
        /// width.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [SortableAttribute(true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("تاريخ آخرين ويرايش")]
        [Browsable(true)]
        public string LastEditDate
        {
            get
            {
                return _LastEditDate;
            }
            set
            {
                OnLastEditDateChanging(value);
                ReportPropertyChanging("LastEditDate");
                // A null assignment is accepted here as well, for the same reason as on Section.
                _LastEditDate = StructuralObject.SetValidValue(value, true, "LastEditDate");
                ReportPropertyChanged("LastEditDate");
                OnLastEditDateChanged();
            }
        }
        private string _LastEditDate;
        partial void OnLastEditDateChanging(string value);
        partial void OnLastEditDateChanged();

    }

}
#pragma warning restore 1591
