/*
 * Describes the MajField lookup entity of DorvavelModel as a required decimal key CODE and an
 * optional NAME. Both are exposed with the same report, sort and browse attributes.
 */
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart
{
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DorvavelModel", Name = "MajField")]
    [DisplayName("انواع رشته هاي تحصيلي")]
    public class MajField : EntityObject
    {
        /// <summary>
        /// CODE alone identifies a row. Because it is decimal, ordering by it is numeric, so 2
        /// sorts before 10.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("كد رشته هاي تحصيلي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public decimal CODE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نام رشته هاي تحصيلي")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string NAME
        {
            get;
            set;
        }
    }
}
