/*
 * Defines an Entity Framework entity with a single key member, PersonPERNO, plus nullable
 * descriptive columns: name parts, a combined name, birth and identity details, section and work
 * group. All setters share the EntityObject notification sequence but fall into two groups.
 * PersonPERNO and the three name properties skip the whole sequence when the value is unchanged,
 * while the PerInfo, SectionName and WorkGrpName setters notify on every assignment. No property
 * here carries DataMember, so under the class's DataContract none is written by
 * DataContractSerializer. The Serializable attribute still covers the backing fields.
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
    [DisplayName("پرسنل")]
    public partial class EntityZone1 : EntityObject {
        #region Primitive Properties
      
        /// <summary>
        /// PersonPERNO is the only key member. The equality guard lets code reassign the current
        /// value on an attached, unchanged entity without triggering the change tracker's rejection
        /// of key edits. Without the guard, ReportPropertyChanging would throw
        /// InvalidOperationException.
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
                    // With false, a null value throws ConstraintException after
                    // OnPersonPERNOChanging and ReportPropertyChanging have run, and the field
                    // keeps its old value.
                    _PersonPERNO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PersonPERNO");
                    OnPersonPERNOChanged();
                }
            }
        }
        /// <summary>
        /// The getter reads this backing field directly. Assigning the field instead of the
        /// property skips change tracking and both hooks.
        /// </summary>
        private string _PersonPERNO;
        partial void OnPersonPERNOChanging(string value);
        partial void OnPersonPERNOChanged();

        /// <summary>
        /// This column is nullable. The guard suppresses notifications only for an equal string, so
        /// writing null over null, or "x" over "x", does nothing.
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
                    // Passing true lets SetValidValue store null as-is, so clearing the first name
                    // is an ordinary change.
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
        /// FullEmployeeName is stored on its own. Nothing in this class derives it from
        /// PERSONFIRSTNAME and PERSONLASTNAME, so setting the name parts leaves it as it was.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام و نام خانوادگي")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string FullEmployeeName
        {
            get
            {
                return _FullEmployeeName;
            }
            set
            {
                if (_FullEmployeeName != value)
                {
                    OnFullEmployeeNameChanging(value);
                    ReportPropertyChanging("FullEmployeeName");
                    _FullEmployeeName = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FullEmployeeName");
                    OnFullEmployeeNameChanged();
                }
            }
        }
        private string _FullEmployeeName;
        partial void OnFullEmployeeNameChanging(string value);
        partial void OnFullEmployeeNameChanged();
    
        /// <summary>
        /// This setter is unguarded. Writing the same value, for example 5 over 5, still runs both
        /// hooks and both notifications and leaves the property marked modified on an attached
        /// entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("محل تولد")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public Nullable<decimal> PerInfoBIRTHCITY {
            get {
                return _PerInfoBIRTHCITY;
            }
            set {
                OnPerInfoBIRTHCITYChanging(value);
                ReportPropertyChanging("PerInfoBIRTHCITY");
                // The Nullable<decimal> overload takes no nullability flag, because the type
                // itself allows null.
                _PerInfoBIRTHCITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PerInfoBIRTHCITY");
                OnPerInfoBIRTHCITYChanged();
            }
        }
        private Nullable<decimal> _PerInfoBIRTHCITY;
        partial void OnPerInfoBIRTHCITYChanging(Nullable<decimal> value);
        partial void OnPerInfoBIRTHCITYChanged();
    
        /// <summary>
        /// This value is held as a string rather than a number, so it is stored exactly as
        /// assigned, including any leading zeros.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("شماره شناسنامه")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string PerInfoShenasNo {
            get {
                return _PerInfoShenasNo;
            }
            set {
                OnPerInfoShenasNoChanging(value);
                ReportPropertyChanging("PerInfoShenasNo");
                _PerInfoShenasNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PerInfoShenasNo");
                OnPerInfoShenasNoChanged();
            }
        }
        private string _PerInfoShenasNo;
        partial void OnPerInfoShenasNoChanging(string value);
        partial void OnPerInfoShenasNoChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("نام پدر")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string PerInfoFather {
            get {
                return _PerInfoFather;
            }
            set {
                OnPerInfoFatherChanging(value);
                ReportPropertyChanging("PerInfoFather");
                _PerInfoFather = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PerInfoFather");
                OnPerInfoFatherChanged();
            }
        }
        private string _PerInfoFather;
        partial void OnPerInfoFatherChanging(string value);
        partial void OnPerInfoFatherChanged();
    
        /// <summary>
        /// The date is held as text. Sorting by this property compares strings, which matches date
        /// order only when every value uses the same fixed-width layout.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("تاريخ تولد")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string PerInfobirthDate {
            get {
                return _PerInfobirthDate;
            }
            set {
                OnPerInfobirthDateChanging(value);
                ReportPropertyChanging("PerInfobirthDate");
                _PerInfobirthDate = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PerInfobirthDate");
                OnPerInfobirthDateChanged();
            }
        }
        private string _PerInfobirthDate;
        partial void OnPerInfobirthDateChanging(string value);
        partial void OnPerInfobirthDateChanged();
    
        /// <summary>
        /// Like the other PerInfo columns, SectionName is set without an equality check.
        /// Data-binding listeners therefore receive PropertyChanging and PropertyChanged even when
        /// the value is unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("قسمت")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string SectionName {
            get {
                return _SectionName;
            }
            set {
                OnSectionNameChanging(value);
                ReportPropertyChanging("SectionName");
                _SectionName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SectionName");
                OnSectionNameChanged();
            }
        }
        private string _SectionName;
        partial void OnSectionNameChanging(string value);
        partial void OnSectionNameChanged();
    
        /// <summary>
        /// OnWorkGrpNameChanging and OnWorkGrpNameChanged run around the assignment. As partial
        /// methods, they can be given bodies in another part of this partial class to inspect or
        /// react to the new value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DisplayName("گروه کاری")]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [Sortable(true)]
        public string WorkGrpName {
            get {
                return _WorkGrpName;
            }
            set {
                OnWorkGrpNameChanging(value);
                ReportPropertyChanging("WorkGrpName");
                _WorkGrpName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkGrpName");
                OnWorkGrpNameChanged();
            }
        }
        private string _WorkGrpName;
        partial void OnWorkGrpNameChanging(string value);
        partial void OnWorkGrpNameChanged();

        #endregion

    }
}
