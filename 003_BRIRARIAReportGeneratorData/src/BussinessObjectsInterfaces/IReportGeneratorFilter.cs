/*
 * Describes one filter condition on a report field: the field's names and table, the condition,
 * data type and mode, and two text values. Lookup settings name a destination zone id with key and
 * result field names.
 */
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IReportGeneratorFilter
    {
        long Id { get; set; }
        string FieldAlias { get; set; }
        string FieldName { get; set; }
        string TableName { get; set; }
        Enums.FilterConditionType FilterConditionType { get; set; }
        Enums.FilterDataType FilterDataType { get; set; }
        /// <summary>
        /// Both values are strings whatever FilterDataType says, so users of the filter convert
        /// them.
        /// </summary>
        string Value1 { get; set; }
        string Value2 { get; set; }
        Enums.FilterModeType FilterModeType { get; set; }
        bool IsDateType { get; set; }
        string FieldFullName { get; set; }
        bool IsLookupField { get; set; }
        long DestinationReportGeneratorZoneId { get; set; }
        string DestinationKeyFieldFullName { get; set; }
        string DestinationResultFieldFullName { get; set; }
        /// <summary>
        /// GroupIndex comes with its own GroupFilterModeType, separate from FilterModeType above.
        /// </summary>
        int GroupIndex { get; set; }
        Enums.FilterModeType GroupFilterModeType { get; set; }
    }
}
