/*
 * Holds one item of a calculated field's formula, either a field with its alias and aggregate or a
 * constant or operator text, as RepGenField.FormulaConditionalList keeps them.
 */
using System;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenCalcFieldFormul : BaseObject, IReportGeneratorCalcFieldFormula
    {
        public string Alias { get; set; }
        public string FieldName { get; set; }
        public Enums.FormulObjectType FormulObjectType { get; set; }
        public Enums.AggregateFunctionType AggregateFunctionType { get; set; }
        public string ConstantOrOperatorValue { get; set; }
    }
}
