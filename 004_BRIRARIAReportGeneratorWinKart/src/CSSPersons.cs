/*
 * Wraps the CSSPersons entity of DorvavelModel as an EntityObject whose only two properties
 * together form the key, each a plain field-backed get and set. A row pairs one ScheduleId value
 * with one PerNo value, so the same PerNo may appear under many schedules, and one schedule may
 * list many PerNo values. Warning 1591 is off for the class.
 */
#pragma warning disable 1591

namespace BRIRARIA.ReportGenerator.WinKart
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DorvavelModel", Name="CSSPersons")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DisplayNameAttribute]
    public class CSSPersons : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// This is the first half of the composite key. Unlike CSSLog.ScheduleId it is a
        /// non-nullable int, so a new instance reads 0 until assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.ReportGeneratorAttribute(IsBrowsable=true, IsSystemProperty=true)]
        [global::BRIRARIA.ReportGenerator.Data.CustomAttribute.SortableAttribute(true)]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DisplayNameAttribute]
        public int ScheduleId
        {
            get
            {
                return _ScheduleId;
            }
            set
            {
                _ScheduleId = value;
            }
        }
        private int _ScheduleId;

        /// <summary>
        /// This is the second half of the key. The pair must be unique: (5, "A1") and (6, "A1") can
        /// both exist, but a second (5, "A1") cannot.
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
