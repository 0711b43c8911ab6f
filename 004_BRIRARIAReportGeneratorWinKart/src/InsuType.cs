/*
 * Describes the InsuType lookup entity of DorvavelModel as a required decimal code and an optional
 * name. Both carry the same report, sort and browse attributes.
 */
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart
{
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DorvavelModel", Name = "InsuType")]
    [DisplayName("انواع بيمه")]
    public class InsuType : EntityObject
    {
        /// <summary>
        /// CODE is the non-null key and has the same decimal type as JobInfo.Insure_Kind, though no
        /// navigation property joins the two in this class.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("كد انواع بيمه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public decimal CODE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نام انواع بيمه")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string NAME
        {
            get;
            set;
        }
    }
}
