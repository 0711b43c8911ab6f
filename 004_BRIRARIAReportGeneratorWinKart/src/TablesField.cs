/*
 * Declares the Entity Framework entity bound to the TablesField type of DorvavelModel. It is
 * identified by the pair TableCode (decimal) and Name (non-null string) and has two optional
 * strings, FName and Description. Setters follow the same order as the other entities: a partial
 * Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged,
 * then a partial Changed hook. The two key setters skip all of it when the value is unchanged.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="TablesField")]
    [DataContractAttribute(IsReference=true)]
    [DisplayName()]
    public partial class TablesField : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.Decimal TableCode
        {
            get
            {
                return _TableCode;
            }
            set
            {
                // Decimal equality ignores scale, so going from 3 to 3.0 counts as unchanged and
                // nothing is reported.
                if (_TableCode != value)
                {
                    TableCodeChanging(value);
                    ReportPropertyChanging("TableCode");
                    // Returns the decimal unchanged, with no range check, so negative or
                    // fractional codes are stored as given.
                    _TableCode = StructuralObject.SetValidValue(value, "TableCode");
                    ReportPropertyChanged("TableCode");
                    TableCodeChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the first key part; it is 0 until assigned.
        /// </summary>
        private global::System.Decimal _TableCode;
        partial void TableCodeChanging(global::System.Decimal value);
        partial void TableCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Name is the second key member. Unlike FName and Description, it cannot become
                // null once it holds a value.
                if (_Name != value)
                {
                    NameChanging(value);
                    ReportPropertyChanging("Name");
                    // Throws ConstraintException on null. A fresh instance whose _Name is already
                    // null can still be assigned null without error, because the guard above skips
                    // this call.
                    _Name = StructuralObject.SetValidValue(value, false, "Name");
                    ReportPropertyChanged("Name");
                    NameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void NameChanging(global::System.String value);
        partial void NameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String FName
        {
            get
            {
                return _FName;
            }
            set
            {
                // FName and Description have no equality guard, so each assignment raises both
                // notices even when the value is unchanged.
                OnFNameChanging(value);
                ReportPropertyChanging("FName");
                // Null is allowed, unlike for Name.
                _FName = StructuralObject.SetValidValue(value, true, "FName");
                ReportPropertyChanged("FName");
                OnFNameChanged();
            }
        }
        private global::System.String _FName;
        partial void OnFNameChanging(global::System.String value);
        partial void OnFNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [Browsable(true)]
        [ReportGenerator(IsBrowsable = true, IsSystemProperty = true)]
        [DisplayName()]
        [Sortable(true)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        /// <summary>
        /// Last backing field; it is null until assigned.
        /// </summary>
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion
    }
}
