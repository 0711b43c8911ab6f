/*
 * Maps the PerUser entity of DorvavelModel, an EntityObject whose identity is the pair Code and
 * Perno, both required strings. Each of the two setters skips its hooks and notifications when the
 * value is unchanged, and rejects null through SetValidValue with false. The key is complete only
 * once both parts have been assigned.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="PerUser")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName]
    public partial class PerUser : EntityObject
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
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Each half of the composite key is checked separately. The entity is identified
                // by both values together, so two objects with the same Code but different Perno
                // values are distinct. A real change to either half is refused by the tracker once
                // the entity is attached and not in the Added state.
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    _Code = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        /// <summary>
        /// Null on a new object until Code is assigned; after that the setter never lets it return
        /// to null.
        /// </summary>
        private string _Code;
        #region Extended Properties
        partial void OnCodeChanging(string value);
        partial void OnCodeChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public string Perno
        {
            get
            {
                return _Perno;
            }
            set
            {
                if (_Perno != value)
                {
                    OnPernoChanging(value);
                    ReportPropertyChanging("Perno");
                    // With false, a null Perno throws ConstraintException, and the previous value
                    // stays in place.
                    _Perno = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Perno");
                    OnPernoChanged();
                }
            }
        }
        private string _Perno;
        #region Extended Properties
        partial void OnPernoChanging(string value);
        partial void OnPernoChanged();
        #endregion

        #endregion
    }

    #pragma warning restore 1591
}
