/*
 * Describes the Job entity of DorvavelModel as a required key code plus an optional name, both
 * listed, sortable and browsable in reports.
 */
using BRIRARIA.ReportGenerator.Data.CustomAttribute;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BRIRARIA.ReportGenerator.WinKart
{
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "DorvavelModel", Name = "Job")]
    [DisplayName("مشاغل")]
    public class Job : EntityObject
    {
        /// <summary>
        /// CODE is the non-null key, while JobInfo.JOB holds a nullable decimal of the same type,
        /// so an employment record may carry no job code at all.
        /// </summary>
        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DisplayName("كد شغل")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public decimal CODE
        {
            get;
            set;
        }

        [ReportGeneratorAttribute(IsBrowsable = true, IsSystemProperty = true)]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DisplayName("نام شغل")]
        [Sortable(true)]
        [System.ComponentModel.Browsable(true)]
        public string NAME
        {
            get;
            set;
        }
    }
}
