/*
 * Declares the Entity Framework entity bound to the TAHSIL type of DorvavelModel. Its rows are
 * identified jointly by the string PERNO and the decimal TARTIB, and every other member is a
 * nullable string or a nullable decimal. Each setter runs the same five steps in a fixed order: a
 * partial Changing hook with the incoming value, ReportPropertyChanging on the EntityObject base,
 * validation and assignment through StructuralObject.SetValidValue, ReportPropertyChanged, and
 * finally a partial Changed hook. Only the two key setters skip these steps when the new value
 * equals the old one. Getters return the backing fields directly, and each property carries
 * Browsable, ReportGenerator, DisplayName and Sortable metadata with a Persian caption.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="TAHSIL")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("سوابق تحصیلی")]
    public partial class TAHSIL : EntityObject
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
            get
            {
                return _PERNO;
            }
            // This is a key setter, so the whole pipeline sits behind an equality test. Assigning
            // the PERNO already held raises no notifications and calls no hooks.
            set
            {
                // String != compares contents, not references. A new instance starts with _PERNO
                // null, so assigning null fails this test and returns without validation, which
                // leaves the key null.
                if (_PERNO != value)
                {
                    // This runs while _PERNO still holds the old value. If no part of this partial
                    // class implements PERNOChanging, C# partial method rules omit both the call
                    // and the evaluation of its argument.
                    PERNOChanging(value);
                    // This must come before the assignment, so the change tracker can take the
                    // current value as the original before it is overwritten.
                    ReportPropertyChanging("PERNO");
                    // With isNullable false, SetValidValue throws ConstraintException on null. For
                    // example, with "100" stored, assigning null passes the guard and raises the
                    // changing notice, then throws here. _PERNO stays "100", and neither the
                    // changed notice nor PERNOChanged follows.
                    _PERNO = StructuralObject.SetValidValue(value, false, "PERNO");
                    // This is raised after the store, so listeners that read PERNO see the new
                    // value.
                    ReportPropertyChanged("PERNO");
                    // This is the last step, so an implementation of this hook sees the committed
                    // value.
                    PERNOChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the first key part; it is null until something assigns it.
        /// </summary>
        private global::System.String _PERNO;
        /// <summary>
        /// These key hooks lack the On prefix that the non-key hooks use, so an implementation must
        /// match these exact names.
        /// </summary>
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
                // Decimal != compares numeric value and ignores scale. With 1.0 stored, assigning
                // 1.00 counts as equal, so nothing is reported and 1.0 is kept.
                if (_TARTIB != value)
                {
                    TARTIBChanging(value);
                    ReportPropertyChanging("TARTIB");
                    // This decimal overload has no nullable flag, because a non-nullable decimal
                    // cannot be null; it passes the value through.
                    _TARTIB = StructuralObject.SetValidValue(value, "TARTIB");
                    ReportPropertyChanged("TARTIB");
                    TARTIBChanged();
                }
            }
        }
        /// <summary>
        /// Second key part. A new instance holds 0 here, so an unset TARTIB and an explicit 0 look
        /// the same.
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
        [DisplayName("تاريخ شروع")]
        [Sortable(true)]
        public global::System.String BEGINDATE
        {
            get
            {
                return _BEGINDATE;
            }
            set
            {
                // This non-key setter has no equality test. Assigning the value already held still
                // calls both hooks and raises both notifications.
                OnBEGINDATEChanging(value);
                ReportPropertyChanging("BEGINDATE");
                // With isNullable true, null is stored without error. The date is kept as text,
                // and this setter does no parsing or format check.
                _BEGINDATE = StructuralObject.SetValidValue(value, true, "BEGINDATE");
                ReportPropertyChanged("BEGINDATE");
                OnBEGINDATEChanged();
            }
        }
        private global::System.String _BEGINDATE;
        partial void OnBEGINDATEChanging(global::System.String value);
        partial void OnBEGINDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("مقطع تحصيلي")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> DEGREE
        {
            get
            {
                return _DEGREE;
            }
            set
            {
                // This is a nullable decimal, so the hook receives null when the value is being
                // cleared.
                OnDEGREEChanging(value);
                ReportPropertyChanging("DEGREE");
                // The Nullable<decimal> overload of SetValidValue accepts null, so DEGREE can go
                // from a number back to null.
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
                // This is free text. Null is accepted, and any string is stored as given, with no
                // length check in this setter.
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
        [DisplayName("تاريخ خاتمه")]
        [Sortable(true)]
        public global::System.String ENDDATE
        {
            get
            {
                return _ENDDATE;
            }
            set
            {
                OnENDDATEChanging(value);
                ReportPropertyChanging("ENDDATE");
                // ENDDATE is set independently of BEGINDATE. Nothing here checks that one falls
                // before the other or that either is present.
                _ENDDATE = StructuralObject.SetValidValue(value, true, "ENDDATE");
                ReportPropertyChanged("ENDDATE");
                OnENDDATEChanged();
            }
        }
        private global::System.String _ENDDATE;
        partial void OnENDDATEChanging(global::System.String value);
        partial void OnENDDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("آدرس محل تحصيل")]
        [Sortable(true)]
        public global::System.String MAHAL_A
        {
            get
            {
                return _MAHAL_A;
            }
            set
            {
                OnMAHAL_AChanging(value);
                ReportPropertyChanging("MAHAL_A");
                // MAHAL_A and MAHAL_T are separate columns; setting one never touches the other.
                _MAHAL_A = StructuralObject.SetValidValue(value, true, "MAHAL_A");
                ReportPropertyChanged("MAHAL_A");
                OnMAHAL_AChanged();
            }
        }
        private global::System.String _MAHAL_A;
        partial void OnMAHAL_AChanging(global::System.String value);
        partial void OnMAHAL_AChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("محل تحصيل")]
        [Sortable(true)]
        public global::System.String MAHAL_T
        {
            get
            {
                return _MAHAL_T;
            }
            set
            {
                OnMAHAL_TChanging(value);
                ReportPropertyChanging("MAHAL_T");
                _MAHAL_T = StructuralObject.SetValidValue(value, true, "MAHAL_T");
                ReportPropertyChanged("MAHAL_T");
                OnMAHAL_TChanged();
            }
        }
        private global::System.String _MAHAL_T;
        partial void OnMAHAL_TChanging(global::System.String value);
        partial void OnMAHAL_TChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("رشته تحصيلي")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> MAJFIELD
        {
            get
            {
                return _MAJFIELD;
            }
            set
            {
                OnMAJFIELDChanging(value);
                ReportPropertyChanging("MAJFIELD");
                // Holds a nullable decimal. Any decimal, including negative ones, is accepted here
                // without a range check.
                _MAJFIELD = StructuralObject.SetValidValue(value, "MAJFIELD");
                ReportPropertyChanged("MAJFIELD");
                OnMAJFIELDChanged();
            }
        }
        private Nullable<global::System.Decimal> _MAJFIELD;
        partial void OnMAJFIELDChanging(Nullable<global::System.Decimal> value);
        partial void OnMAJFIELDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("معدل")]
        [Sortable(true)]
        public Nullable<global::System.Decimal> MOADEL
        {
            get
            {
                return _MOADEL;
            }
            set
            {
                OnMOADELChanging(value);
                ReportPropertyChanging("MOADEL");
                // There is no rounding or range check. The decimal keeps the scale it is given, so
                // 17.5 and 17.50 are stored as passed.
                _MOADEL = StructuralObject.SetValidValue(value, "MOADEL");
                ReportPropertyChanged("MOADEL");
                OnMOADELChanged();
            }
        }
        private Nullable<global::System.Decimal> _MOADEL;
        partial void OnMOADELChanging(Nullable<global::System.Decimal> value);
        partial void OnMOADELChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("شماره سند در پرونده پرسنلي")]
        [Sortable(true)]
        public global::System.String SANAD
        {
            get
            {
                return _SANAD;
            }
            set
            {
                OnSANADChanging(value);
                ReportPropertyChanging("SANAD");
                // Kept as a string, so values with leading zeros or non-digit characters are
                // stored unchanged.
                _SANAD = StructuralObject.SetValidValue(value, true, "SANAD");
                ReportPropertyChanged("SANAD");
                OnSANADChanged();
            }
        }
        private global::System.String _SANAD;
        partial void OnSANADChanging(global::System.String value);
        partial void OnSANADChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName("تلفن محل تحصيل")]
        [Sortable(true)]
        public global::System.String TEL
        {
            get
            {
                return _TEL;
            }
            set
            {
                OnTELChanging(value);
                ReportPropertyChanging("TEL");
                // Like SANAD, this is held as text, so separators and leading zeros are preserved.
                _TEL = StructuralObject.SetValidValue(value, true, "TEL");
                ReportPropertyChanged("TEL");
                OnTELChanged();
            }
        }
        /// <summary>
        /// Last backing field; like every other non-key field here, it starts null on a new
        /// instance.
        /// </summary>
        private global::System.String _TEL;
        partial void OnTELChanging(global::System.String value);
        partial void OnTELChanged();

        #endregion
    }
}
