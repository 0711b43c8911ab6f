/*
 * Maps the Related entity of DorvavelModel, whose identity is the triple RepCode, AliasName and
 * FName; the other four properties are optional. The three key setters compare before writing, and
 * the two string key setters refuse null. DBName, PAliasName, Relation and OuterType report every
 * write and accept null. All seven setters follow the same order: Changing hook,
 * ReportPropertyChanging, validated field write, ReportPropertyChanged, Changed hook.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Related")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName]
    public partial class Related : EntityObject
    {
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public global::System.Decimal RepCode
        {
            get
            {
                return _RepCode;
            }
            set
            {
                // RepCode is one part of a three-part key. Objects match only when RepCode,
                // AliasName and FName are all equal, so (1, "a", "x") and (1, "a", "y") are
                // different entities. Because the check is numeric, assigning 1.0m over 1m does
                // nothing.
                if (_RepCode != value)
                {
                    OnRepCodeChanging(value);
                    ReportPropertyChanging("RepCode");
                    _RepCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RepCode");
                    OnRepCodeChanged();
                }
            }
        }
        /// <summary>
        /// 0 on a new object; the key is incomplete until the two string parts are also assigned.
        /// </summary>
        private global::System.Decimal _RepCode;
        #region Extended Properties
        partial void OnRepCodeChanging(decimal value);
        partial void OnRepCodeChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public string AliasName
        {
            get
            {
                return _AliasName;
            }
            set
            {
                // AliasName and FName are each guarded on their own. Changing either one changes
                // the entity's identity just as changing RepCode does, so the tracker refuses it
                // on an attached entity that is not in the Added state.
                if (_AliasName != value)
                {
                    OnAliasNameChanging(value);
                    ReportPropertyChanging("AliasName");
                    // With false, a null AliasName throws ConstraintException, and the old value
                    // is kept.
                    _AliasName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("AliasName");
                    OnAliasNameChanged();
                }
            }
        }
        private string _AliasName;
        #region Extended Properties
        partial void OnAliasNameChanging(string value);
        partial void OnAliasNameChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public string FName
        {
            get
            {
                return _FName;
            }
            set
            {
                if (_FName != value)
                {
                    OnFNameChanging(value);
                    ReportPropertyChanging("FName");
                    // Rejecting null here keeps all three key parts non-null once they are
                    // assigned, as EntityKeyProperty=true with IsNullable=false requires.
                    _FName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FName");
                    OnFNameChanged();
                }
            }
        }
        private string _FName;
        #region Extended Properties
        partial void OnFNameChanging(string value);
        partial void OnFNameChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public string DBName
        {
            get
            {
                return _DBName;
            }
            set
            {
                OnDBNameChanging(value);
                ReportPropertyChanging("DBName");
                // DBName, PAliasName and Relation are plain optional strings. Null is accepted,
                // and nothing in this class ties their contents to AliasName or to the key.
                _DBName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DBName");
                OnDBNameChanged();
            }
        }
        private string _DBName;
        #region Extended Properties
        partial void OnDBNameChanging(string value);
        partial void OnDBNameChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public string PAliasName
        {
            get
            {
                return _PAliasName;
            }
            set
            {
                OnPAliasNameChanging(value);
                ReportPropertyChanging("PAliasName");
                // Even when PAliasName is set to the value it already has, the tracker is told of
                // a write, so an attached entity counts this property as modified.
                _PAliasName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PAliasName");
                OnPAliasNameChanged();
            }
        }
        private string _PAliasName;
        #region Extended Properties
        partial void OnPAliasNameChanging(string value);
        partial void OnPAliasNameChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public string Relation
        {
            get
            {
                return _Relation;
            }
            set
            {
                OnRelationChanging(value);
                ReportPropertyChanging("Relation");
                _Relation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Relation");
                OnRelationChanged();
            }
        }
        private string _Relation;
        #region Extended Properties
        partial void OnRelationChanging(string value);
        partial void OnRelationChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public Nullable<global::System.Decimal> OuterType
        {
            get
            {
                return _OuterType;
            }
            set
            {
                // Both null and any decimal are accepted without a range check. The Changing hook
                // sees the proposed value before anything is recorded, so it is the one place that
                // can throw to stop the write.
                OnOuterTypeChanging(value);
                ReportPropertyChanging("OuterType");
                _OuterType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OuterType");
                OnOuterTypeChanged();
            }
        }
        /// <summary>
        /// Null until it is assigned; check HasValue before reading Value.
        /// </summary>
        private Nullable<global::System.Decimal> _OuterType;
        #region Extended Properties
        partial void OnOuterTypeChanging(Nullable<global::System.Decimal> value);
        partial void OnOuterTypeChanged();
        #endregion

        #endregion
    }

    #pragma warning restore 1591
}
