/*
 * Maps the PersonPics entity of DorvavelModel: a required string key PerNo and an optional byte
 * array Pic. The key setter skips equal values and rejects null. The Pic getter and setter pass
 * the array through StructuralObject's byte[] helpers instead of using the field directly.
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
    [EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="PersonPics")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayName]
    public partial class PersonPics : EntityObject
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
        public string PerNo
        {
            get
            {
                return _PerNo;
            }
            set
            {
                // Equal strings skip the whole chain, so setting the same PerNo again never
                // reaches the tracker's rule against changing a key.
                if (_PerNo != value)
                {
                    OnPerNoChanging(value);
                    ReportPropertyChanging("PerNo");
                    _PerNo = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PerNo");
                    OnPerNoChanged();
                }
            }
        }
        private string _PerNo;
        #region Extended Properties
        partial void OnPerNoChanging(string value);
        partial void OnPerNoChanged();
        #endregion
      
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [ReportGeneratorAttribute(IsSystemProperty = true, IsBrowsable = true)]
        [Sortable(true)]
        [DisplayName]
        [Browsable(true)]
        public byte[] Pic
        {
            get
            {
                // Uses the byte[] overload of GetValidValue rather than returning the field,
                // unlike the other getters here. Null comes back when no picture has been stored.
                return StructuralObject.GetValidValue(_Pic);
            }
            set
            {
                // No equality check, so every write reports a change, whether or not the new bytes
                // differ from the stored ones.
                OnPicChanging(value);
                ReportPropertyChanging("Pic");
                // True allows null, which clears the picture; no size limit is checked here.
                _Pic = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Pic");
                OnPicChanged();
            }
        }
        private byte[] _Pic;
        #region Extended Properties
        partial void OnPicChanging(byte[] value);
        partial void OnPicChanged();
        #endregion

        #endregion
    }

    #pragma warning restore 1591
}
