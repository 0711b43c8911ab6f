/*
 * One entry in a calculated field's formula: a field with an aggregate function, or a constant or
 * operator stored as text.
 */
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IReportGeneratorCalcFieldFormula
    {
        string Alias { get; set; }
        string FieldName { get; set; }
        Enums.FormulObjectType FormulObjectType { get; set; }
        Enums.AggregateFunctionType AggregateFunctionType { get; set; }
        string ConstantOrOperatorValue { get; set; }
    }
}
