/*
 * Defines an Entity Framework entity keyed only by PersonPERNO, holding name, section and work
 * group columns for each row. Every setter follows the EntityObject sequence: Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, Changed hook. All setters except
 * WorkGrpName's skip that sequence when the new value equals the stored one. Only SectionName and
 * WorkGrpName carry DataMember, so they alone are written by DataContractSerializer under the
 * class's DataContract.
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
    [DisplayName("حاضرین")]
    public partial class EntityZone2 : EntityObject {
        #region Primitive Properties
        
        /// <summary>
        /// This key member rejects null through SetValidValue(value, false). The guard keeps a
        /// same-value write from reaching the change tracker, which throws for key edits on
        /// attached entities that are not in the Added state.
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
        /// The nullable names use SetValidValue(value, true), so null is stored. The guard compares
        /// ordinally, so a change of letter case alone counts as a real change.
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
        /// This works the same way as PERSONFIRSTNAME. The two names are stored separately, and
        /// nothing in this class combines them.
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
        /// SectionName differs from the name properties only by its DataMember attribute, which
        /// puts it into data-contract serialized output. Its setter uses the same guarded sequence.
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
        /// Unlike SectionName, this setter has no equality check. Assigning the current work group
        /// again still raises both notifications and marks the property modified when the entity is
        /// attached.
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
                OnWorkGrpNameChanging(value);
                ReportPropertyChanging("WorkGrpName");
                _WorkGrpName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkGrpName");
                OnWorkGrpNameChanged();
            }
        }

        /// <summary>
        /// This backing field holds the value. Writing it directly would skip both notifications
        /// and the partial hooks.
        /// </summary>
        private string _WorkGrpName;
        partial void OnWorkGrpNameChanging(string value);
        partial void OnWorkGrpNameChanged();
        #endregion

    }
}
