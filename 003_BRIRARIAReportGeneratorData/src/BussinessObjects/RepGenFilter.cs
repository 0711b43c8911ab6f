/*
 * Holds one filter condition of a report field, as RepGenField.FilterList keeps them. It carries
 * the field's names, the condition and data type, one or two values, and the And/Or mode and group
 * index that join it to other conditions. For lookup fields it also holds the destination zone and
 * the key and result field names.
 */
using System;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenFilter : BaseObject, IReportGeneratorFilter
    {
        public long Id { get; set; }
        public string FieldAlias { get; set; }
        public string FieldName { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Aliased members share values, so a filter saved as EqualTo reads back the same as Equal.
        /// </summary>
        public Enums.FilterConditionType FilterConditionType { get; set; }
        public Enums.FilterDataType FilterDataType { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public Enums.FilterModeType FilterModeType { get; set; }
        public bool IsDateType { get; set; }
        public string FieldFullName { get; set; }
        public bool IsLookupField { get; set; }
        public long DestinationReportGeneratorZoneId { get; set; }
        public string DestinationKeyFieldFullName { get; set; }
        public string DestinationResultFieldFullName { get; set; }
        public int GroupIndex { get; set; }
        public Enums.FilterModeType GroupFilterModeType { get; set; }
    }
}
