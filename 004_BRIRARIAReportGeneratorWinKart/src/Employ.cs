/*
 * Represents the Employ entity of DorvavelModel with the same shape as Degree and FrgnLang: a
 * decimal CODE key and a nullable NAME, each a field-backed property with a Persian display label.
 * The setters only assign, and warning 1591 is off for the class.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="Employ")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute("انواع استخدام")]
    public class Employ : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// This is the only key column. The decimal values 3 and 3.00 are equal, so they cannot be
        /// stored as two separate rows.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("كد نوع استخدام")]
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
        /// Nullable text stored as given. Nothing in this class makes names unique or looks rows up
        /// by name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute("نام نوع استخدام")]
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
