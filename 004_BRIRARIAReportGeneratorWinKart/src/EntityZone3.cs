/*
 * Defines an Entity Framework entity with a two-member key, PersonPERNO and CalItemDBEGINDATE, so
 * one person appears once per distinct CalItemDBEGINDATE value. Besides name, section and work
 * group text, it holds a nullable decimal CalItemHOLIDAY, an AbsentTypeName and a
 * CalItemDBeginTime. Every setter passes the value through the partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged and the partial
 * Changed hook. Most setters wrap this in an equality check, but CalItemHOLIDAY, CalItemDBEGINDATE
 * and CalItemDBeginTime run it on every assignment. Only the members from SectionName onward carry
 * DataMember.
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
    [DisplayName("افرادی که حضور ندارند")]
    public partial class EntityZone3 : EntityObject {
        #region Primitive Properties
      
        /// <summary>
        /// PersonPERNO is the first of two key members. The guard lets the current value be written
        /// again without the change tracker rejecting it as a key change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("شماره پرسنلي")]

        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [Browsable(true)]
        public string PersonPERNO {
            get {
                return _PersonPERNO;
            }
            set {
                if (_PersonPERNO != value) {
                    OnPersonPERNOChanging(value);
                    ReportPropertyChanging("PersonPERNO");
                    // A null value makes SetValidValue throw ConstraintException, leaving
                    // _PersonPERNO unchanged.
                    _PersonPERNO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PersonPERNO");
                    OnPersonPERNOChanged();
                }
            }
        }
        private string _PersonPERNO;
        partial void OnPersonPERNOChanging(string value);
        partial void OnPersonPERNOChanged();

        /// <summary>
        /// The first name is optional. Because of the equality check, writing the same text again
        /// causes no notification.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [Browsable(true)]
        public string PERSONFIRSTNAME {
            get {
                return _PERSONFIRSTNAME;
            }
            set {
                if (_PERSONFIRSTNAME != value) {
                    OnPERSONFIRSTNAMEChanging(value);
                    ReportPropertyChanging("PERSONFIRSTNAME");
                    _PERSONFIRSTNAME = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("PERSONFIRSTNAME");
                    OnPERSONFIRSTNAMEChanged();
                }
            }
        }
        private string _PERSONFIRSTNAME;
        partial void OnPERSONFIRSTNAMEChanging(string value);
        partial void OnPERSONFIRSTNAMEChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام خانوادگي")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [Browsable(true)]
        public string PERSONLASTNAME {
            get {
                return _PERSONLASTNAME;
            }
            set {
                if (_PERSONLASTNAME != value) {
                    OnPERSONLASTNAMEChanging(value);
                    ReportPropertyChanging("PERSONLASTNAME");
                    _PERSONLASTNAME = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("PERSONLASTNAME");
                    OnPERSONLASTNAMEChanged();
                }
            }
        }
        private string _PERSONLASTNAME;
        partial void OnPERSONLASTNAMEChanging(string value);
        partial void OnPERSONLASTNAMEChanged();
        
        /// <summary>
        /// From here on the members carry DataMember. DataContractSerializer writes SectionName and
        /// the properties after it, and leaves out the three properties above.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		[DisplayName("قسمت")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [Browsable(true)]
        public string SectionName {
            get {
                return _SectionName;
            }
            set {
                if (_SectionName != value) {
                    OnSectionNameChanging(value);
                    ReportPropertyChanging("SectionName");
                    _SectionName = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("SectionName");
                    OnSectionNameChanged();
                }
            }
        }
        private string _SectionName;
        partial void OnSectionNameChanging(string value);
        partial void OnSectionNameChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		[DisplayName("گروه كاري")]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        [Browsable(true)]
        public string WorkGrpName {
            get {
                return _WorkGrpName;
            }
            // WorkGrpName has the equality guard here, so writing the same value produces no
            // notifications.
            set {
                if (_WorkGrpName != value) {
                    OnWorkGrpNameChanging(value);
                    ReportPropertyChanging("WorkGrpName");
                    _WorkGrpName = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("WorkGrpName");
                    OnWorkGrpNameChanged();
                }
            }
        }
        private string _WorkGrpName;
        partial void OnWorkGrpNameChanging(string value);
        partial void OnWorkGrpNameChanged();
    
        /// <summary>
        /// Browsable(false) hides this property from TypeDescriptor-based UI such as the property
        /// grid, even though its ReportGenerator attribute is set the same way as on the visible
        /// members.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("نوع تعطيل")]
        [Browsable(false)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public Nullable<decimal> CalItemHOLIDAY {
            get {
                return _CalItemHOLIDAY;
            }
            set {
                OnCalItemHOLIDAYChanging(value);
                ReportPropertyChanging("CalItemHOLIDAY");
                // Null is accepted. An unset CalItemHOLIDAY reads as null, not 0, because the
                // field is Nullable<decimal>.
                _CalItemHOLIDAY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CalItemHOLIDAY");
                OnCalItemHOLIDAYChanged();
            }
        }
        private Nullable<decimal> _CalItemHOLIDAY;
        partial void OnCalItemHOLIDAYChanging(Nullable<decimal> value);
        partial void OnCalItemHOLIDAYChanged();
    
        /// <summary>
        /// This setter is guarded like the name properties, so only a value that differs under
        /// ordinal comparison raises notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("نوع غیبت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string AbsentTypeName {
            get {
                return _AbsentTypeName;
            }
            set {
                if (_AbsentTypeName != value) {
                    OnAbsentTypeNameChanging(value);
                    ReportPropertyChanging("AbsentTypeName");
                    _AbsentTypeName = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("AbsentTypeName");
                    OnAbsentTypeNameChanged();
                }
            }
        }
        private string _AbsentTypeName;
        partial void OnAbsentTypeNameChanging(string value);
        partial void OnAbsentTypeNameChanged();
    
        /// <summary>
        /// CalItemDBEGINDATE is the second key member. It is declared with IsNullable=false and
        /// stored through SetValidValue(value, false), so null throws ConstraintException. Together
        /// with PersonPERNO it identifies the row: the same PersonPERNO under two different
        /// CalItemDBEGINDATE values gives two entities.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        [DisplayName("تاريخ محاسبه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string CalItemDBEGINDATE {
            get {
                return _CalItemDBEGINDATE;
            }
            set {
                // The Changing hook and ReportPropertyChanging run before SetValidValue. For a
                // null value, they fire for a write that then throws and never reaches
                // ReportPropertyChanged.
                OnCalItemDBEGINDATEChanging(value);
                ReportPropertyChanging("CalItemDBEGINDATE");
                _CalItemDBEGINDATE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CalItemDBEGINDATE");
                OnCalItemDBEGINDATEChanged();
            }
        }
        private string _CalItemDBEGINDATE;
        partial void OnCalItemDBEGINDATEChanging(string value);
        partial void OnCalItemDBEGINDATEChanged();
    
        /// <summary>
        /// The time is a separate nullable string from the key date. Only the date is part of the
        /// key, so two rows that differ only in CalItemDBeginTime would share one key.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("زمان محاسبه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string CalItemDBeginTime {
            get {
                return _CalItemDBeginTime;
            }
            set {
                OnCalItemDBeginTimeChanging(value);
                ReportPropertyChanging("CalItemDBeginTime");
                // Passing true stores null without error.
                _CalItemDBeginTime = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CalItemDBeginTime");
                OnCalItemDBeginTimeChanged();
            }
        }
        private string _CalItemDBeginTime;
        partial void OnCalItemDBeginTimeChanging(string value);
        partial void OnCalItemDBeginTimeChanged();

        #endregion
    }
}
