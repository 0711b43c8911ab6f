/*
 * Defines an Entity Framework entity for rows identified together by PERNO, DDATE and
 * MORKHASICODE, with an optional AMOUNT that its display name labels as minutes. Every property
 * write goes through the base EntityObject in this order: a partial Changing hook,
 * ReportPropertyChanging, validation in StructuralObject.SetValidValue, ReportPropertyChanged, and
 * a partial Changed hook. Members opt into serialization one by one with DataMember, and
 * DataContract(IsReference=true) keeps shared instances as references rather than copies in the
 * serialized graph.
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
    [DisplayName("جزئيات مرخصي كاركرد روزانه")]
    public partial class DayMorDt : EntityObject {
        #region Primitive Properties
        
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
                // String comparison with != is ordinal and case-sensitive. Changing only the
                // letter case therefore counts as a change and raises both notifications.
                if (_PERNO != value) {
                    OnPERNOChanging(value);
                    ReportPropertyChanging("PERNO");
                    _PERNO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PERNO");
                    OnPERNOChanged();
                }
            }
        }
        private string _PERNO;
        partial void OnPERNOChanging(string value);
        partial void OnPERNOChanged();
        
        /// <summary>
        /// DDATE is the second key member. Together with PERNO and MORKHASICODE it must be unique
        /// per row, so two rows for the same PERNO and DDATE are told apart only by MORKHASICODE.
        /// </summary>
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
        [DisplayName("نوع مرخصي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public decimal MORKHASICODE {
            get {
                return _MORKHASICODE;
            }
            set {
                if (_MORKHASICODE != value) {
                    OnMORKHASICODEChanging(value);
                    ReportPropertyChanging("MORKHASICODE");
                    // The decimal overload of SetValidValue has no null case to reject, because
                    // this key is a value type. An unset key reads as 0.
                    _MORKHASICODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MORKHASICODE");
                    OnMORKHASICODEChanged();
                }
            }
        }
        private decimal _MORKHASICODE;
        partial void OnMORKHASICODEChanging(decimal value);
        partial void OnMORKHASICODEChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("مقدار مرخصي به دقيقه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public Nullable<decimal> AMOUNT {
            get {
                return _AMOUNT;
            }
            set {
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
