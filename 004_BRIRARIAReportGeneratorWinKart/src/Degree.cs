/*
 * Maps the Degree lookup entity of DorvavelModel onto an EntityObject: a decimal CODE key paired
 * with a nullable NAME, both plain field-backed properties with Persian display labels. Warning
 * 1591 is suppressed around the class and restored after it.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Degree")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute("انواع مدارك تحصيلي")]
    public class Degree : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// CODE is the non-nullable decimal key. Decimal equality ignores trailing zeros, so 2.0
        /// and 2 are the same key, and a new instance reads 0 until CODE is set.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("كد مدرك تحصيلي")]
        public global::System.Decimal CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                _CODE = value;
            }
        }
        private global::System.Decimal _CODE;

        /// <summary>
        /// NAME is nullable, so a CODE may exist with no text. The setter stores whatever string it
        /// is given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("نام مدرك تحصيلي")]
        public string NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                _NAME = value;
            }
        }
        private string _NAME;
    }
}
#pragma warning restore 1591
