/*
 * Wraps the CSSPerTemp entity of DorvavelModel as an EntityObject with a single string property,
 * PerNo, which is also the whole entity key. Its getter and setter only read and write a backing
 * field. Warning 1591 is suppressed for the class and restored after it.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="CSSPerTemp")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute]
    public class CSSPerTemp : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// PerNo is the only key column, so it must be unique among rows. The model marks it
        /// non-nullable, although the string setter itself accepts null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public string PerNo
        {
            get
            {
                return _PerNo;
            }
            set
            {
                _PerNo = value;
            }
        }
        private string _PerNo;
    }
}
#pragma warning restore 1591
