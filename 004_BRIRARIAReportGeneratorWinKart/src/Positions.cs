/*
 * Maps the Positions entity of DorvavelModel: a non-nullable decimal key CODE and an optional
 * string NAME. CODE's setter runs its notification chain only when the numeric value changes.
 * NAME's setter reports every write and accepts null.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Positions")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName("پستهاي سازماني")]
    public partial class Positions : EntityObject
    {
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("کد پست سازماني")]
        [Browsable(true)]
        public global::System.Decimal CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                // Decimal equality is numeric, so 10m and 10.00m are equal. Assigning 10.00m over
                // 10m runs nothing, and the stored value keeps the scale of 10m.
                if (_CODE != value)
                {
                    OnCODEChanging(value);
                    ReportPropertyChanging("CODE");
                    // The non-nullable decimal overload passes the value through; there is no null
                    // to reject and no range check.
                    _CODE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CODE");
                    OnCODEChanged();
                }
            }
        }
        /// <summary>
        /// 0 on a new object, so a Positions that is never given a CODE carries the key 0.
        /// </summary>
        private global::System.Decimal _CODE;
        #region Extended Properties
        partial void OnCODEChanging(decimal value);
        partial void OnCODEChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName("نام پست سازماني")]
        [Browsable(true)]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                // Null clears the name; the text is otherwise stored as given.
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private string _NAME;
        #region Extended Properties
        partial void OnNAMEChanging(string value);
        partial void OnNAMEChanged();
        #endregion

        #endregion
    }

    #pragma warning restore 1591
}
