/*
 * Holds one row of personal details as an Entity Framework EntityObject mapped to the PerInfo
 * entity of DorvavelModel, identified by the required string key PERNO. Its other members are
 * nullable decimals for numeric columns and strings for text columns. Each setter runs the same
 * chain: a partial Changing hook with the proposed value, ReportPropertyChanging on the base
 * class, the validated write to a private field, ReportPropertyChanged, and a partial Changed
 * hook. That chain keeps the object context's change tracker and any PropertyChanging or
 * PropertyChanged listeners informed of every write. Only the PERNO setter compares old and new
 * values first; the other setters report even when the value is equal.
 */
namespace BRIRARIA.ReportGenerator.WinKart
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    #pragma warning disable 1591

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="PerInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("اطلاعات فردي")]
    public partial class PerInfo : EntityObject
    {
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        public string PERNO
        {
            // Reads return the backing field as it is and never touch the change tracker; only
            // writes through the setter are reported.
            get
            {
                return _PERNO;
            }
            set
            {
                // The equality check makes reassigning the current key do nothing: with PERNO
                // "1001", setting "1001" again runs no hook and no notification. A real change
                // still goes through, and the change tracker refuses a key change on an entity
                // that is attached and not in the Added state, so set the key before attaching.
                // The comparison is ordinal, so "a" and "A" count as different.
                if (_PERNO != value)
                {
                    // The Changing hook sees the proposed value while _PERNO still holds the old
                    // one. Throwing from it stops the write before the tracker hears anything.
                    // Reassigning its parameter has no effect on what gets stored.
                    OnPERNOChanging(value);
                    // Comes before the assignment so that the base class can capture the value
                    // about to be replaced as the original and raise PropertyChanging while
                    // listeners can still read the old key.
                    ReportPropertyChanging("PERNO");
                    // Passing false makes SetValidValue reject null with a ConstraintException,
                    // matching IsNullable=false on the attribute, and _PERNO keeps its previous
                    // value when that happens.
                    _PERNO = StructuralObject.SetValidValue(value, false);
                    // Comes after the write so that PropertyChanged listeners reading PERNO get
                    // the new value. The literal must match the property name exactly, because the
                    // tracker looks the member up by this string.
                    ReportPropertyChanged("PERNO");
                    // Runs last, once the field and the tracker agree, so an implementation that
                    // reads PERNO gets the new value.
                    OnPERNOChanged();
                }
            }
        }
        /// <summary>
        /// Null on a new object even though the key column is non-nullable; it stays null until
        /// PERNO is assigned, and the setter refuses null after that. Because the class is
        /// [Serializable], binary serialization writes this private field by its name, so renaming
        /// it breaks reading back instances serialized before the rename.
        /// </summary>
        private string _PERNO;
        #region Extended Properties
        /// <summary>
        /// Declared without a body. When no other part of the partial class implements it, the call
        /// and the evaluation of its argument disappear, so properties without hooks cost nothing.
        /// An implementation must return void.
        /// </summary>
        partial void OnPERNOChanging(string value);
        /// <summary>
        /// Takes no argument; an implementation reads the new value back through PERNO.
        /// </summary>
        partial void OnPERNOChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("محل تولد")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> BIRTHCITY
        {
            get
            {
                return _BIRTHCITY;
            }
            // Unlike the key setter, this setter has no equality check. Writing 12 over an
            // existing 12 still runs both hooks and both notifications, and on an attached entity
            // the tracker counts the property as modified.
            set
            {
                OnBIRTHCITYChanging(value);
                ReportPropertyChanging("BIRTHCITY");
                // The Nullable<decimal> overload of SetValidValue returns the value unchanged.
                // Null is accepted, in line with IsNullable=true, and no range or scale check is
                // made, so 12.50m is stored with its two decimal places.
                _BIRTHCITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BIRTHCITY");
                OnBIRTHCITYChanged();
            }
        }
        /// <summary>
        /// Null means the column has no value; test HasValue before reading Value, which throws
        /// InvalidOperationException on null.
        /// </summary>
        private Nullable<global::System.Decimal> _BIRTHCITY;
        #region Extended Properties
        /// <summary>
        /// The hook receives the proposed value, which may be null.
        /// </summary>
        partial void OnBIRTHCITYChanging(Nullable<global::System.Decimal> value);
        partial void OnBIRTHCITYChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("گروه خون")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> BLOODTYPE
        {
            get
            {
                return _BLOODTYPE;
            }
            set
            {
                OnBLOODTYPEChanging(value);
                ReportPropertyChanging("BLOODTYPE");
                _BLOODTYPE = StructuralObject.SetValidValue(value);
                // Hooks and notifications run inside the setter, so a PropertyChanged handler that
                // assigns BLOODTYPE again re-enters this setter. With no equality check here, a
                // handler that always writes the property would recurse without end.
                ReportPropertyChanged("BLOODTYPE");
                OnBLOODTYPEChanged();
            }
        }
        private Nullable<global::System.Decimal> _BLOODTYPE;
        #region Extended Properties
        partial void OnBLOODTYPEChanging(Nullable<global::System.Decimal> value);
        partial void OnBLOODTYPEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تعداد فرزند دختر")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> DAUGHTERS
        {
            get
            {
                return _DAUGHTERS;
            }
            set
            {
                OnDAUGHTERSChanging(value);
                // The two string literals in each setter must equal the property name. If
                // DAUGHTERS is renamed and both literals are not updated, the tracker and
                // listeners are told about a name the class no longer has.
                ReportPropertyChanging("DAUGHTERS");
                _DAUGHTERS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DAUGHTERS");
                OnDAUGHTERSChanged();
            }
        }
        /// <summary>
        /// Any decimal fits here, including negatives and fractions; nothing in this class limits
        /// the value to whole, non-negative numbers.
        /// </summary>
        private Nullable<global::System.Decimal> _DAUGHTERS;
        #region Extended Properties
        partial void OnDAUGHTERSChanging(Nullable<global::System.Decimal> value);
        partial void OnDAUGHTERSChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("رنگ چشم")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> EYECOLOR
        {
            get
            {
                return _EYECOLOR;
            }
            set
            {
                // Both hooks run even when the value equals the current one, so a Changing hook on
                // this property cannot assume the value differs.
                OnEYECOLORChanging(value);
                ReportPropertyChanging("EYECOLOR");
                _EYECOLOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EYECOLOR");
                OnEYECOLORChanged();
            }
        }
        private Nullable<global::System.Decimal> _EYECOLOR;
        #region Extended Properties
        partial void OnEYECOLORChanging(Nullable<global::System.Decimal> value);
        partial void OnEYECOLORChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("قد")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> HEIGHT
        {
            get
            {
                return _HEIGHT;
            }
            set
            {
                OnHEIGHTChanging(value);
                ReportPropertyChanging("HEIGHT");
                // A decimal keeps the scale it was given: 175m and 175.0m compare equal, but they
                // are stored and print differently ("175" and "175.0").
                _HEIGHT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HEIGHT");
                OnHEIGHTChanged();
            }
        }
        private Nullable<global::System.Decimal> _HEIGHT;
        #region Extended Properties
        partial void OnHEIGHTChanging(Nullable<global::System.Decimal> value);
        partial void OnHEIGHTChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("مذهب")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> MAZHAB
        {
            get
            {
                return _MAZHAB;
            }
            set
            {
                OnMAZHABChanging(value);
                ReportPropertyChanging("MAZHAB");
                _MAZHAB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MAZHAB");
                OnMAZHABChanged();
            }
        }
        private Nullable<global::System.Decimal> _MAZHAB;
        #region Extended Properties
        partial void OnMAZHABChanging(Nullable<global::System.Decimal> value);
        partial void OnMAZHABChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("نظام وظيفه")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> MILITARY
        {
            get
            {
                return _MILITARY;
            }
            set
            {
                // Each of these nullable-decimal setters runs the full chain in a fixed order.
                // Moving the field write outside the two Report calls would let PropertyChanging
                // handlers see the new value or PropertyChanged handlers see the old one.
                OnMILITARYChanging(value);
                ReportPropertyChanging("MILITARY");
                _MILITARY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MILITARY");
                OnMILITARYChanged();
            }
        }
        private Nullable<global::System.Decimal> _MILITARY;
        #region Extended Properties
        partial void OnMILITARYChanging(Nullable<global::System.Decimal> value);
        partial void OnMILITARYChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("مليت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> NATIONALIT
        {
            get
            {
                return _NATIONALIT;
            }
            set
            {
                OnNATIONALITChanging(value);
                ReportPropertyChanging("NATIONALIT");
                _NATIONALIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NATIONALIT");
                OnNATIONALITChanged();
            }
        }
        private Nullable<global::System.Decimal> _NATIONALIT;
        #region Extended Properties
        partial void OnNATIONALITChanging(Nullable<global::System.Decimal> value);
        partial void OnNATIONALITChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("كد پستي")]
        [Browsable(true)]
        public string POSTCODE
        {
            get
            {
                return _POSTCODE;
            }
            set
            {
                OnPOSTCODEChanging(value);
                ReportPropertyChanging("POSTCODE");
                // Passing true lets SetValidValue accept null, matching IsNullable=true. Empty
                // strings, surrounding spaces and any length pass unchanged, so the text is stored
                // exactly as given.
                _POSTCODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("POSTCODE");
                OnPOSTCODEChanged();
            }
        }
        /// <summary>
        /// Held as text rather than as a number, so leading zeros such as "0123" are kept.
        /// </summary>
        private string _POSTCODE;
        #region Extended Properties
        partial void OnPOSTCODEChanging(string value);
        partial void OnPOSTCODEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("سكونت")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> RESIDENCE
        {
            get
            {
                return _RESIDENCE;
            }
            set
            {
                OnRESIDENCEChanging(value);
                ReportPropertyChanging("RESIDENCE");
                _RESIDENCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RESIDENCE");
                OnRESIDENCEChanged();
            }
        }
        private Nullable<global::System.Decimal> _RESIDENCE;
        #region Extended Properties
        partial void OnRESIDENCEChanging(Nullable<global::System.Decimal> value);
        partial void OnRESIDENCEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("اندازه كفش")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> S_KAFSH
        {
            get
            {
                return _S_KAFSH;
            }
            set
            {
                OnS_KAFSHChanging(value);
                ReportPropertyChanging("S_KAFSH");
                _S_KAFSH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("S_KAFSH");
                OnS_KAFSHChanged();
            }
        }
        /// <summary>
        /// Null on a new object, so a row built in code that never has this property assigned
        /// carries null rather than zero.
        /// </summary>
        private Nullable<global::System.Decimal> _S_KAFSH;
        #region Extended Properties
        partial void OnS_KAFSHChanging(Nullable<global::System.Decimal> value);
        partial void OnS_KAFSHChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("اندازه لباس")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> S_LEBAS
        {
            get
            {
                return _S_LEBAS;
            }
            set
            {
                OnS_LEBASChanging(value);
                ReportPropertyChanging("S_LEBAS");
                _S_LEBAS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("S_LEBAS");
                OnS_LEBASChanged();
            }
        }
        private Nullable<global::System.Decimal> _S_LEBAS;
        #region Extended Properties
        partial void OnS_LEBASChanging(Nullable<global::System.Decimal> value);
        partial void OnS_LEBASChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("اندازه شلوار")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> S_SHALVAR
        {
            get
            {
                return _S_SHALVAR;
            }
            set
            {
                OnS_SHALVARChanging(value);
                ReportPropertyChanging("S_SHALVAR");
                _S_SHALVAR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("S_SHALVAR");
                OnS_SHALVARChanged();
            }
        }
        private Nullable<global::System.Decimal> _S_SHALVAR;
        #region Extended Properties
        partial void OnS_SHALVARChanging(Nullable<global::System.Decimal> value);
        partial void OnS_SHALVARChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("جنسيت")]
        [Browsable(true)]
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
                _SEX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEX");
                OnSEXChanged();
            }
        }
        private Nullable<global::System.Decimal> _SEX;
        #region Extended Properties
        partial void OnSEXChanging(Nullable<global::System.Decimal> value);
        partial void OnSEXChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تاريخ صدور")]
        [Browsable(true)]
        public string SHENASDATE
        {
            get
            {
                return _SHENASDATE;
            }
            set
            {
                OnSHENASDATEChanging(value);
                ReportPropertyChanging("SHENASDATE");
                // String properties compare and sort as text: "9" sorts after "10", and only
                // values written in a fixed-width form sort in the order of their values.
                _SHENASDATE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SHENASDATE");
                OnSHENASDATEChanged();
            }
        }
        private string _SHENASDATE;
        #region Extended Properties
        partial void OnSHENASDATEChanging(string value);
        partial void OnSHENASDATEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تعداد فرزندان")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> SONS
        {
            get
            {
                return _SONS;
            }
            set
            {
                OnSONSChanging(value);
                ReportPropertyChanging("SONS");
                _SONS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SONS");
                OnSONSChanged();
            }
        }
        private Nullable<global::System.Decimal> _SONS;
        #region Extended Properties
        partial void OnSONSChanging(Nullable<global::System.Decimal> value);
        partial void OnSONSChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تاهل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> TAAHOL
        {
            get
            {
                return _TAAHOL;
            }
            set
            {
                OnTAAHOLChanging(value);
                ReportPropertyChanging("TAAHOL");
                _TAAHOL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TAAHOL");
                OnTAAHOLChanged();
            }
        }
        private Nullable<global::System.Decimal> _TAAHOL;
        #region Extended Properties
        partial void OnTAAHOLChanging(Nullable<global::System.Decimal> value);
        partial void OnTAAHOLChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تكفل")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> TAKAFOL
        {
            get
            {
                return _TAKAFOL;
            }
            set
            {
                OnTAKAFOLChanging(value);
                ReportPropertyChanging("TAKAFOL");
                _TAKAFOL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TAKAFOL");
                OnTAKAFOLChanged();
            }
        }
        private Nullable<global::System.Decimal> _TAKAFOL;
        #region Extended Properties
        partial void OnTAKAFOLChanging(Nullable<global::System.Decimal> value);
        partial void OnTAKAFOLChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تلفن هاي ضروري")]
        [Browsable(true)]
        public string TEL_EM
        {
            get
            {
                return _TEL_EM;
            }
            set
            {
                OnTEL_EMChanging(value);
                ReportPropertyChanging("TEL_EM");
                // Null and the empty string both pass and stay distinct, so a caller that must
                // treat them alike has to check both.
                _TEL_EM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TEL_EM");
                OnTEL_EMChanged();
            }
        }
        private string _TEL_EM;
        #region Extended Properties
        partial void OnTEL_EMChanging(string value);
        partial void OnTEL_EMChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تلفن")]
        [Browsable(true)]
        public string TELEPHONE
        {
            get
            {
                return _TELEPHONE;
            }
            set
            {
                OnTELEPHONEChanging(value);
                ReportPropertyChanging("TELEPHONE");
                _TELEPHONE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TELEPHONE");
                OnTELEPHONEChanged();
            }
        }
        private string _TELEPHONE;
        #region Extended Properties
        partial void OnTELEPHONEChanging(string value);
        partial void OnTELEPHONEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("وزن")]
        [Browsable(true)]
        public Nullable<global::System.Decimal> WEIGHT
        {
            get
            {
                return _WEIGHT;
            }
            set
            {
                OnWEIGHTChanging(value);
                ReportPropertyChanging("WEIGHT");
                _WEIGHT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WEIGHT");
                OnWEIGHTChanged();
            }
        }
        private Nullable<global::System.Decimal> _WEIGHT;
        #region Extended Properties
        partial void OnWEIGHTChanging(Nullable<global::System.Decimal> value);
        partial void OnWEIGHTChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("شماره شناسنامه")]
        [Browsable(true)]
        public string SHENASNO
        {
            get
            {
                return _SHENASNO;
            }
            set
            {
                OnSHENASNOChanging(value);
                ReportPropertyChanging("SHENASNO");
                _SHENASNO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SHENASNO");
                OnSHENASNOChanged();
            }
        }
        /// <summary>
        /// Unlike PERNO, this string is not part of the key and may be null, so two PerInfo objects
        /// can carry the same value without a conflict in the context.
        /// </summary>
        private string _SHENASNO;
        #region Extended Properties
        partial void OnSHENASNOChanging(string value);
        partial void OnSHENASNOChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("نام پدر")]
        [Browsable(true)]
        public string FATHER
        {
            get
            {
                return _FATHER;
            }
            set
            {
                OnFATHERChanging(value);
                ReportPropertyChanging("FATHER");
                _FATHER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FATHER");
                OnFATHERChanged();
            }
        }
        private string _FATHER;
        #region Extended Properties
        partial void OnFATHERChanging(string value);
        partial void OnFATHERChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("تاريخ تولد")]
        [Browsable(true)]
        public string BIRTHDATE
        {
            get
            {
                return _BIRTHDATE;
            }
            set
            {
                OnBIRTHDATEChanging(value);
                ReportPropertyChanging("BIRTHDATE");
                // "7" and "07" are different strings, so the same value written in two formats
                // does not match in comparisons or grouping.
                _BIRTHDATE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BIRTHDATE");
                OnBIRTHDATEChanged();
            }
        }
        private string _BIRTHDATE;
        #region Extended Properties
        partial void OnBIRTHDATEChanging(string value);
        partial void OnBIRTHDATEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("محل صدور")]
        [Browsable(true)]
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
                _SHENASCITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SHENASCITY");
                OnSHENASCITYChanged();
            }
        }
        private Nullable<global::System.Decimal> _SHENASCITY;
        #region Extended Properties
        partial void OnSHENASCITYChanging(Nullable<global::System.Decimal> value);
        partial void OnSHENASCITYChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("کد ملي")]
        [Browsable(true)]
        public string MeliCode
        {
            get
            {
                return _MeliCode;
            }
            set
            {
                OnMeliCodeChanging(value);
                ReportPropertyChanging("MeliCode");
                // No check is made on length or characters: " 123 " is stored with its spaces, and
                // letters are accepted as readily as digits.
                _MeliCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MeliCode");
                OnMeliCodeChanged();
            }
        }
        private string _MeliCode;
        #region Extended Properties
        partial void OnMeliCodeChanging(string value);
        partial void OnMeliCodeChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("آدرس")]
        [Browsable(true)]
        public string ADDRESS
        {
            get
            {
                return _ADDRESS;
            }
            set
            {
                OnADDRESSChanging(value);
                ReportPropertyChanging("ADDRESS");
                // Like every string property here except PERNO, it accepts null and reports the
                // write even when the text is unchanged.
                _ADDRESS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ADDRESS");
                OnADDRESSChanged();
            }
        }
        private string _ADDRESS;
        #region Extended Properties
        partial void OnADDRESSChanging(string value);
        partial void OnADDRESSChanged();
        #endregion

        #endregion
    }

    #pragma warning restore 1591
}
