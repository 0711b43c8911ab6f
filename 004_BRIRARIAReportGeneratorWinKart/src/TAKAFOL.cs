/*
 * Declares the Entity Framework entity bound to the TAKAFOL type of DorvavelModel. It is keyed by
 * the same pair of members as TAHSIL: a non-null string PERNO and a decimal TARTIB. The other
 * fourteen members are optional: eight nullable strings, some holding dates as text, and six
 * nullable decimals. Every setter passes the value through a partial Changing hook,
 * ReportPropertyChanging on the base class, StructuralObject.SetValidValue, ReportPropertyChanged
 * and a partial Changed hook, in that order. Only the key setters do so just when the value
 * actually changes. Nothing in the class relates one member to another, so no ordering between the
 * date strings is enforced.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="TAKAFOL")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("افراد تحت تكفل")]
    public partial class TAKAFOL : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شماره پرسنلي")]
        [Sortable(true)]
        public global::System.String PERNO
        {
            // Returns the stored key string as is, with no conversion.
            get
            {
                return _PERNO;
            }
            // The pair (PERNO, TARTIB) forms the entity key, so two TAKAFOL objects tracked by the
            // same context cannot share the same pair.
            set
            {
                // No-op when the contents are unchanged. For example, a "7" built at runtime that
                // replaces a stored "7" matches by contents, so nothing happens.
                if (_PERNO != value)
                {
                    // Receives the proposed value before any validation, so it may be handed null
                    // that SetValidValue will then reject.
                    PERNOChanging(value);
                    // The changing notice is raised before validation, so a listener can be told
                    // of a change that SetValidValue still rejects.
                    ReportPropertyChanging("PERNO");
                    // The key column is declared non-nullable, so null throws ConstraintException.
                    // Because of the guard, this only happens when a non-null PERNO is being
                    // replaced by null.
                    _PERNO = StructuralObject.SetValidValue(value, false, "PERNO");
                    ReportPropertyChanged("PERNO");
                    // Skipped when the call above throws, so this hook only ever sees an accepted
                    // key value.
                    PERNOChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the first key part; it stays null on a new instance until assigned.
        /// </summary>
        private global::System.String _PERNO;
        partial void PERNOChanging(global::System.String value);
        partial void PERNOChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("ترتيب")]
        [Sortable(true)]
        public global::System.Decimal TARTIB
        {
            get
            {
                return _TARTIB;
            }
            set
            {
                // This is the same test as for PERNO but numeric. Changing 5 to 5.00 counts as no
                // change, while 5 to 6 runs the full pipeline.
                if (_TARTIB != value)
                {
                    TARTIBChanging(value);
                    ReportPropertyChanging("TARTIB");
                    // This overload cannot meet null, so it cannot throw for a missing value.
                    _TARTIB = StructuralObject.SetValidValue(value, "TARTIB");
                    ReportPropertyChanged("TARTIB");
                    TARTIBChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private global::System.Decimal _TARTIB;
        partial void TARTIBChanging(global::System.Decimal value);
        partial void TARTIBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ شروع تحصيل")]
        [Sortable(true)]
        public global::System.String BDATECOURSE
        {
            get
            {
                return _BDATECOURSE;
            }
            // This setter always runs, even when the same date string is reassigned. A listener
            // may therefore receive notices that carry no real change.
            set
            {
                OnBDATECOURSEChanging(value);
                ReportPropertyChanging("BDATECOURSE");
                // Null is accepted, and the date string's format is not checked.
                _BDATECOURSE = StructuralObject.SetValidValue(value, true, "BDATECOURSE");
                ReportPropertyChanged("BDATECOURSE");
                OnBDATECOURSEChanged();
            }
        }
        private global::System.String _BDATECOURSE;
        partial void OnBDATECOURSEChanging(global::System.String value);
        partial void OnBDATECOURSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شماره بيمه")]
        [Sortable(true)]
        public global::System.String BIMEH
        {
            get
            {
                return _BIMEH;
            }
            set
            {
                // Held as text, so any characters are kept; assigning null clears it.
                OnBIMEHChanging(value);
                ReportPropertyChanging("BIMEH");
                _BIMEH = StructuralObject.SetValidValue(value, true, "BIMEH");
                ReportPropertyChanged("BIMEH");
                OnBIMEHChanged();
            }
        }
        private global::System.String _BIMEH;
        partial void OnBIMEHChanging(global::System.String value);
        partial void OnBIMEHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("محل تولد")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> BIRTHCITY
        {
            get
            {
                return _BIRTHCITY;
            }
            set
            {
                // Stored as a nullable decimal, not text. Null clears it, and no lookup or range
                // check happens here.
                OnBIRTHCITYChanging(value);
                ReportPropertyChanging("BIRTHCITY");
                _BIRTHCITY = StructuralObject.SetValidValue(value, "BIRTHCITY");
                ReportPropertyChanged("BIRTHCITY");
                OnBIRTHCITYChanged();
            }
        }
        private Nullable<global::System.Decimal> _BIRTHCITY;
        partial void OnBIRTHCITYChanging(Nullable<global::System.Decimal> value);
        partial void OnBIRTHCITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ تولد")]
        [Sortable(true)]
        public global::System.String BIRTHDATE
        {
            get
            {
                return _BIRTHDATE;
            }
            set
            {
                // A date held as a string; no relation to BDATECOURSE or EDATECOURSE is enforced.
                OnBIRTHDATEChanging(value);
                ReportPropertyChanging("BIRTHDATE");
                _BIRTHDATE = StructuralObject.SetValidValue(value, true, "BIRTHDATE");
                ReportPropertyChanged("BIRTHDATE");
                OnBIRTHDATEChanged();
            }
        }
        private global::System.String _BIRTHDATE;
        partial void OnBIRTHDATEChanging(global::System.String value);
        partial void OnBIRTHDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مدرك تحصيلي")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> DEGREE
        {
            get
            {
                return _DEGREE;
            }
            set
            {
                // The hook receives the proposed Nullable<decimal>, which may be null.
                OnDEGREEChanging(value);
                ReportPropertyChanging("DEGREE");
                _DEGREE = StructuralObject.SetValidValue(value, "DEGREE");
                ReportPropertyChanged("DEGREE");
                OnDEGREEChanged();
            }
        }
        private Nullable<global::System.Decimal> _DEGREE;
        partial void OnDEGREEChanging(Nullable<global::System.Decimal> value);
        partial void OnDEGREEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("توضيحات")]
        [Sortable(true)]
        public global::System.String DISC
        {
            get
            {
                return _DISC;
            }
            set
            {
                OnDISCChanging(value);
                ReportPropertyChanging("DISC");
                // Free text with null allowed; this setter applies no trimming and no length
                // limit.
                _DISC = StructuralObject.SetValidValue(value, true, "DISC");
                ReportPropertyChanged("DISC");
                OnDISCChanged();
            }
        }
        private global::System.String _DISC;
        partial void OnDISCChanging(global::System.String value);
        partial void OnDISCChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ خاتمه تحصيل")]
        [Sortable(true)]
        public global::System.String EDATECOURSE
        {
            get
            {
                return _EDATECOURSE;
            }
            set
            {
                OnEDATECOURSEChanging(value);
                ReportPropertyChanging("EDATECOURSE");
                // Independent of BDATECOURSE. Either one may be null or set alone, and their order
                // is not checked.
                _EDATECOURSE = StructuralObject.SetValidValue(value, true, "EDATECOURSE");
                ReportPropertyChanged("EDATECOURSE");
                OnEDATECOURSEChanged();
            }
        }
        private global::System.String _EDATECOURSE;
        partial void OnEDATECOURSEChanging(global::System.String value);
        partial void OnEDATECOURSEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام خانوادگي")]
        [Sortable(true)]
        public global::System.String FAMILY
        {
            get
            {
                return _FAMILY;
            }
            set
            {
                OnFAMILYChanging(value);
                ReportPropertyChanging("FAMILY");
                // FAMILY and NAME are separate columns; this class never builds or stores a
                // combined value from them.
                _FAMILY = StructuralObject.SetValidValue(value, true, "FAMILY");
                ReportPropertyChanged("FAMILY");
                OnFAMILYChanged();
            }
        }
        private global::System.String _FAMILY;
        partial void OnFAMILYChanging(global::System.String value);
        partial void OnFAMILYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شغل")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> JOB
        {
            get
            {
                return _JOB;
            }
            set
            {
                OnJOBChanging(value);
                ReportPropertyChanging("JOB");
                // A numeric column. Fractional or negative values pass through SetValidValue
                // unchanged.
                _JOB = StructuralObject.SetValidValue(value, "JOB");
                ReportPropertyChanged("JOB");
                OnJOBChanged();
            }
        }
        private Nullable<global::System.Decimal> _JOB;
        partial void OnJOBChanging(Nullable<global::System.Decimal> value);
        partial void OnJOBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نام")]
        [Sortable(true)]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                // Null is accepted, so a row can carry FAMILY without NAME or the reverse.
                _NAME = StructuralObject.SetValidValue(value, true, "NAME");
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("نسبت")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> NESBAT
        {
            get
            {
                return _NESBAT;
            }
            set
            {
                OnNESBATChanging(value);
                ReportPropertyChanging("NESBAT");
                // Nullable decimal. Clearing it to null raises the same two notices and hook calls
                // as setting a number.
                _NESBAT = StructuralObject.SetValidValue(value, "NESBAT");
                ReportPropertyChanged("NESBAT");
                OnNESBATChanged();
            }
        }
        private Nullable<global::System.Decimal> _NESBAT;
        partial void OnNESBATChanging(Nullable<global::System.Decimal> value);
        partial void OnNESBATChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("محل صدور")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> SHENASCITY
        {
            get
            {
                return _SHENASCITY;
            }
            set
            {
                OnSHENASCITYChanging(value);
                ReportPropertyChanging("SHENASCITY");
                // Like BIRTHCITY, this is a nullable decimal; the two are set and validated
                // independently.
                _SHENASCITY = StructuralObject.SetValidValue(value, "SHENASCITY");
                ReportPropertyChanged("SHENASCITY");
                OnSHENASCITYChanged();
            }
        }
        private Nullable<global::System.Decimal> _SHENASCITY;
        partial void OnSHENASCITYChanging(Nullable<global::System.Decimal> value);
        partial void OnSHENASCITYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تاريخ صدور")]
        [Sortable(true)]
        public global::System.String SHENASDATE
        {
            get
            {
                return _SHENASDATE;
            }
            set
            {
                OnSHENASDATEChanging(value);
                ReportPropertyChanging("SHENASDATE");
                // The string is kept exactly as given, and null is accepted.
                _SHENASDATE = StructuralObject.SetValidValue(value, true, "SHENASDATE");
                ReportPropertyChanged("SHENASDATE");
                OnSHENASDATEChanged();
            }
        }
        private global::System.String _SHENASDATE;
        partial void OnSHENASDATEChanging(global::System.String value);
        partial void OnSHENASDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("جنسيت")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> SEX
        {
            get
            {
                return _SEX;
            }
            set
            {
                OnSEXChanging(value);
                ReportPropertyChanging("SEX");
                // Any numeric value or null is accepted; no set of allowed values is checked here.
                _SEX = StructuralObject.SetValidValue(value, "SEX");
                ReportPropertyChanged("SEX");
                OnSEXChanged();
            }
        }
        /// <summary>
        /// Final backing field; it defaults to null on a new instance.
        /// </summary>
        private Nullable<global::System.Decimal> _SEX;
        partial void OnSEXChanging(Nullable<global::System.Decimal> value);
        partial void OnSEXChanged();

        #endregion
    }
}
