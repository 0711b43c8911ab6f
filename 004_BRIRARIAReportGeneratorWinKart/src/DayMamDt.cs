/*
 * Defines an Entity Framework entity object whose rows are identified by the combination of PERNO,
 * DDATE and MAMURIATCODE, plus a nullable decimal AMOUNT. Each setter runs the same steps in
 * order: the partial OnXChanging hook, then ReportPropertyChanging so the EntityObject change
 * tracker and PropertyChanging listeners see the old value, then the checked assignment through
 * StructuralObject.SetValidValue, then ReportPropertyChanged, then the OnXChanged hook. The hooks
 * are partial methods, so when no other part of the class gives them a body, those calls do
 * nothing.
 */
namespace BRIRARIA.ReportGenerator.WinKart {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
	using BRIRARIA.ReportGenerator.Data.CustomAttribute;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [DisplayName("جزئيات ماموريت كاركرد روزانه")]
    public partial class DayMamDt : EntityObject {
        #region Primitive Properties
        
        /// <summary>
        /// PERNO is one of three key members. The equality test in the setter stops an identical
        /// reassignment from reaching ReportPropertyChanging. The change tracker rejects that call
        /// for key members of an attached entity that is not newly added.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
		[DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string PERNO {
            get {
                return _PERNO;
            }
            set {
                if (_PERNO != value) {
                    OnPERNOChanging(value);
                    ReportPropertyChanging("PERNO");
                    // Passing false makes SetValidValue throw a ConstraintException for null. By
                    // then OnPERNOChanging and ReportPropertyChanging have already run, but
                    // ReportPropertyChanged and OnPERNOChanged are skipped.
                    _PERNO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PERNO");
                    OnPERNOChanged();
                }
            }
        }
        private string _PERNO;
        partial void OnPERNOChanging(string value);
        partial void OnPERNOChanged();
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
		[DisplayName("تاريخ")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string DDATE {
            get {
                return _DDATE;
            }
            set {
                if (_DDATE != value) {
                    OnDDATEChanging(value);
                    ReportPropertyChanging("DDATE");
                    _DDATE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("DDATE");
                    OnDDATEChanged();
                }
            }
        }
        private string _DDATE;
        partial void OnDDATEChanging(string value);
        partial void OnDDATEChanged();
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [DisplayName("نوع ماموريت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public decimal MAMURIATCODE {
            get {
                return _MAMURIATCODE;
            }
            set {
                // Decimal equality compares numeric value. Assigning 1.00 when the field holds 1.0
                // is treated as no change, so the stored scale stays 1.0.
                if (_MAMURIATCODE != value) {
                    OnMAMURIATCODEChanging(value);
                    ReportPropertyChanging("MAMURIATCODE");
                    _MAMURIATCODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MAMURIATCODE");
                    OnMAMURIATCODEChanged();
                }
            }
        }
        private decimal _MAMURIATCODE;
        partial void OnMAMURIATCODEChanging(decimal value);
        partial void OnMAMURIATCODEChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مقدار ماموريت به دقيقه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public Nullable<decimal> AMOUNT {
            get {
                return _AMOUNT;
            }
            set {
                // There is no equality guard here. Every assignment, including the same value or
                // null, raises both notifications and marks the property modified on an attached
                // entity.
                OnAMOUNTChanging(value);
                ReportPropertyChanging("AMOUNT");
                _AMOUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AMOUNT");
                OnAMOUNTChanged();
            }
        }
        private Nullable<decimal> _AMOUNT;
        partial void OnAMOUNTChanging(Nullable<decimal> value);
        partial void OnAMOUNTChanged();
    
        #endregion

    }
}
