/*
 * Maps the Person entity of DorvavelModel: a required string key PERNO and two nullable name
 * strings. The key setter ignores assignments of the current value and rejects null. The name
 * setters accept null and report every write, equal or not, through the Changing hook,
 * ReportPropertyChanging, the field write, ReportPropertyChanged and the Changed hook.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Person")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("پرسنل سيستم")]
    public partial class Person : EntityObject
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
            get
            {
                return _PERNO;
            }
            set
            {
                // Comparing first keeps a repeated key write from reaching ReportPropertyChanging,
                // where the change tracker would reject a change to the key of an attached entity
                // that is not in the Added state.
                if (_PERNO != value)
                {
                    OnPERNOChanging(value);
                    ReportPropertyChanging("PERNO");
                    // Rejects null with a ConstraintException, so PERNO, once set, always holds a
                    // string.
                    _PERNO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PERNO");
                    OnPERNOChanged();
                }
            }
        }
        private string _PERNO;
        #region Extended Properties
        partial void OnPERNOChanging(string value);
        partial void OnPERNOChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("نام")]
        [Browsable(true)]
        public string FIRSTNAME
        {
            get
            {
                return _FIRSTNAME;
            }
            set
            {
                OnFIRSTNAMEChanging(value);
                ReportPropertyChanging("FIRSTNAME");
                // True allows null, so a person may have no first name; null and the empty string
                // remain different values.
                _FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIRSTNAME");
                OnFIRSTNAMEChanged();
            }
        }
        private string _FIRSTNAME;
        #region Extended Properties
        partial void OnFIRSTNAMEChanging(string value);
        partial void OnFIRSTNAMEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("نام خانوادگي")]
        [Browsable(true)]
        public string LASTNAME
        {
            get
            {
                return _LASTNAME;
            }
            set
            {
                OnLASTNAMEChanging(value);
                ReportPropertyChanging("LASTNAME");
                // Sits between the two Report calls, so PropertyChanging handlers see the old last
                // name and PropertyChanged handlers see the new one.
                _LASTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LASTNAME");
                OnLASTNAMEChanged();
            }
        }
        /// <summary>
        /// Not part of the key, so any number of Person objects may share a last name, or have
        /// none.
        /// </summary>
        private string _LASTNAME;
        #region Extended Properties
        partial void OnLASTNAMEChanging(string value);
        partial void OnLASTNAMEChanged();
        #endregion

        #endregion
    }

    #pragma warning restore 1591
}
