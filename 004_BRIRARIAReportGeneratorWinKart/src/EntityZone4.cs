/*
 * Defines an Entity Framework entity whose key spans five string members: PersonPERNO,
 * IoInfoBEGINTIME, IoInfoBEGINDATE, AttendanceAmount and CalItemDBEGINDATE. Each distinct
 * combination of these values is a separate row. The remaining members are nullable text: names,
 * end time and date, section, work group, and the CalItem begin time and end date and time. All
 * setters share the EntityObject sequence of partial Changing hook, ReportPropertyChanging,
 * SetValidValue, ReportPropertyChanged and partial Changed hook. The four CalItem members are
 * hidden from TypeDescriptor-based UI with Browsable(false), but they remain ordinary mapped
 * properties.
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
    [DisplayName("پرسنل تغییر شیفت")]
    public partial class EntityZone4 : EntityObject {
        #region Primitive Properties
       
        /// <summary>
        /// Unlike the other four key members, this one has no DataMember, so DataContractSerializer
        /// does not write it. A null value throws in SetValidValue(value, false).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DisplayName("شماره پرسنلي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string PersonPERNO {
            get {
                return _PersonPERNO;
            }
            set {
                if (_PersonPERNO != value) {
                    OnPersonPERNOChanging(value);
                    ReportPropertyChanging("PersonPERNO");
                    // Because of the guard above, a key value equal to the current one never
                    // reaches ReportPropertyChanging. That is where the change tracker throws for
                    // key edits on an attached entity that is not Added.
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
        /// The first name is optional and stored with SetValidValue(value, true), so null is a
        /// valid value and clears it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام")]               
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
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
        
        /// <summary>
        /// The last name is stored independently of PERSONFIRSTNAME. No member of this class
        /// combines the two names.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DisplayName("نام خانوادگي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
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
        /// The begin time is a key member held as text. The comparison is ordinal on characters, so
        /// "08:00" and "8:00" are different keys.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
		[DisplayName("ساعت ورود")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string IoInfoBEGINTIME {
            get {
                return _IoInfoBEGINTIME;
            }
            set {
                if (_IoInfoBEGINTIME != value) {
                    OnIoInfoBEGINTIMEChanging(value);
                    ReportPropertyChanging("IoInfoBEGINTIME");
                    _IoInfoBEGINTIME = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("IoInfoBEGINTIME");
                    OnIoInfoBEGINTIMEChanged();
                }
            }
        }
        /// <summary>
        /// This backing field for a key member stays null until first assigned. The non-null check
        /// applies only to writes made through the setter.
        /// </summary>
        private string _IoInfoBEGINTIME;
        partial void OnIoInfoBEGINTIMEChanging(string value);
        partial void OnIoInfoBEGINTIMEChanged();
        
        /// <summary>
        /// The begin date is a key member separate from the begin time. Together with PersonPERNO,
        /// the two let one person have several rows on the same date with different begin times.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
		[DisplayName("تاریخ ورود")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string IoInfoBEGINDATE {
            get {
                return _IoInfoBEGINDATE;
            }
            set {
                if (_IoInfoBEGINDATE != value) {
                    OnIoInfoBEGINDATEChanging(value);
                    ReportPropertyChanging("IoInfoBEGINDATE");
                    _IoInfoBEGINDATE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("IoInfoBEGINDATE");
                    OnIoInfoBEGINDATEChanged();
                }
            }
        }
        private string _IoInfoBEGINDATE;
        partial void OnIoInfoBEGINDATEChanging(string value);
        partial void OnIoInfoBEGINDATEChanged();
        
        /// <summary>
        /// The end time is nullable and outside the key. It may be null, and it can change on an
        /// attached entity without the key-edit rejection that applies to the begin members.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		[DisplayName("ساعت خروج")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string IoInfoENDTIME {
            get {
                return _IoInfoENDTIME;
            }
            set {
                if (_IoInfoENDTIME != value) {
                    OnIoInfoENDTIMEChanging(value);
                    ReportPropertyChanging("IoInfoENDTIME");
                    _IoInfoENDTIME = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("IoInfoENDTIME");
                    OnIoInfoENDTIMEChanged();
                }
            }
        }
        private string _IoInfoENDTIME;
        partial void OnIoInfoENDTIMEChanging(string value);
        partial void OnIoInfoENDTIMEChanged();
        
        /// <summary>
        /// The end date pairs with IoInfoENDTIME. Both accept null through SetValidValue(value,
        /// true), and the class stores them as given without comparing them with the begin values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		[DisplayName("تاريخ خروج")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string IoInfoENDDATE {
            get {
                return _IoInfoENDDATE;
            }
            set {
                if (_IoInfoENDDATE != value) {
                    OnIoInfoENDDATEChanging(value);
                    ReportPropertyChanging("IoInfoENDDATE");
                    _IoInfoENDDATE = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("IoInfoENDDATE");
                    OnIoInfoENDDATEChanged();
                }
            }
        }
        private string _IoInfoENDDATE;
        partial void OnIoInfoENDDATEChanging(string value);
        partial void OnIoInfoENDDATEChanged();
        
        /// <summary>
        /// The section name is nullable and guarded. A value equal under ordinal comparison causes
        /// no hooks or notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        [DisplayName("قسمت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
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
        
        /// <summary>
        /// This follows the same guarded pattern as SectionName. Assigning null clears the work
        /// group.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		[DisplayName("گروه كاري")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string WorkGrpName {
            get {
                return _WorkGrpName;
            }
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
        /// This amount is a key member stored as a string. Any change to it on an attached,
        /// unchanged entity throws from ReportPropertyChanging. Values that are numerically equal,
        /// such as "10" and "10.0", still count as different.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]        
		[DisplayName("میزان حضور")]
        [Browsable(true)]            
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string AttendanceAmount {
            // The getter returns the stored string unchanged; no parsing into a number takes
            // place.
            get {
                return _AttendanceAmount;
            }
            // Equality guard: the same value does not notify on a key property.
            set {
                if (_AttendanceAmount != value) {
                    OnAttendanceAmountChanging(value);
                    ReportPropertyChanging("AttendanceAmount");
                    // Passing false rejects null with a ConstraintException, after the Changing
                    // hook and ReportPropertyChanging have already run.
                    _AttendanceAmount = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("AttendanceAmount");
                    OnAttendanceAmountChanged();
                }
            }
        }
        private string _AttendanceAmount;
        partial void OnAttendanceAmountChanging(string value);
        partial void OnAttendanceAmountChanged();
    
        /// <summary>
        /// This is the fifth key member. Browsable(false) hides it from the property grid and
        /// similar UI, but it stays part of the entity key and the data contract.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]        
		[DisplayName("تاريخ شروع كار")]
        [Browsable(false)]            
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string CalItemDBEGINDATE {
            get {
                return _CalItemDBEGINDATE;
            }
            // Notifies only on an actual change, because of the equality check.
            set {
                if (_CalItemDBEGINDATE != value) {
                    OnCalItemDBEGINDATEChanging(value);
                    ReportPropertyChanging("CalItemDBEGINDATE");
                    // As with the other key members, null makes SetValidValue throw, so this part
                    // of the key can never hold null.
                    _CalItemDBEGINDATE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CalItemDBEGINDATE");
                    OnCalItemDBEGINDATEChanged();
                }
            }
        }
        private string _CalItemDBEGINDATE;
        partial void OnCalItemDBEGINDATEChanging(string value);
        partial void OnCalItemDBEGINDATEChanged();
    
        /// <summary>
        /// This member is outside the key and unguarded. Every write, even of the same text, runs
        /// both hooks and both notifications and marks the property modified on an attached entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]        
		[DisplayName("زمان شروع كار")]
        [Browsable(false)]            
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string CalItemDBEGINTIME {
            get {
                return _CalItemDBEGINTIME;
            }
            set {
                OnCalItemDBEGINTIMEChanging(value);
                ReportPropertyChanging("CalItemDBEGINTIME");
                // Passing true lets null through, so this time can be unset, while
                // CalItemDBEGINDATE, the key date it pairs with, cannot.
                _CalItemDBEGINTIME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CalItemDBEGINTIME");
                OnCalItemDBEGINTIMEChanged();
            }
        }
        private string _CalItemDBEGINTIME;
        partial void OnCalItemDBEGINTIMEChanging(string value);
        partial void OnCalItemDBEGINTIMEChanged();
    
        /// <summary>
        /// Like the other CalItem members, this one is hidden from browsing. As a nullable string
        /// outside the key, it can be changed freely on an attached entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]        
		[DisplayName("تاريخ خاتمه كار")]
        [Browsable(false)]            
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string CalItemDENDDATE {
            get {
                return _CalItemDENDDATE;
            }
            set {
                OnCalItemDENDDATEChanging(value);
                ReportPropertyChanging("CalItemDENDDATE");
                _CalItemDENDDATE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CalItemDENDDATE");
                OnCalItemDENDDATEChanged();
            }
        }
        private string _CalItemDENDDATE;
        partial void OnCalItemDENDDATEChanging(string value);
        partial void OnCalItemDENDDATEChanged();
    
        /// <summary>
        /// This setter follows the unguarded pattern of CalItemDBEGINTIME and CalItemDENDDATE, so a
        /// repeated assignment still reports a change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]        
		[DisplayName("زمان خاتمه كار")]
        [Browsable(false)]            
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string CalItemDENDTIME {
            get {
                return _CalItemDENDTIME;
            }
            set {
                OnCalItemDENDTIMEChanging(value);
                ReportPropertyChanging("CalItemDENDTIME");
                _CalItemDENDTIME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CalItemDENDTIME");
                OnCalItemDENDTIMEChanged();
            }
        }
        /// <summary>
        /// Writing this backing field directly from another part of the partial class would bypass
        /// the change tracker and both hooks.
        /// </summary>
        private string _CalItemDENDTIME;
        partial void OnCalItemDENDTIMEChanging(string value);
        partial void OnCalItemDENDTIMEChanged();
        #endregion
    
    }
}
