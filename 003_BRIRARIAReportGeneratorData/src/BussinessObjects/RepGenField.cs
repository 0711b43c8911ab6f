/*
 * Holds the settings of one report column: the entity property it comes from, then sorting,
 * filters, grouping, aggregate, formula and print layout. StiReportHelper.CreateReportTable sets
 * the name, alias, data type, sortability, position, table and entity names and an empty filter
 * list. Every other member keeps its type default until it is set.
 */
using System;
using System.Collections.Generic;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenField : BaseObject, IReportGeneratorField
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public bool IsSelectedField { get; set; }
        public string StrDataType { get; set; }
        public bool IsSortable { get; set; }
        public int SortOrder { get; set; }
        public Enums.SortType SortType { get; set; }
        public List<IReportGeneratorFilter> FilterList { get; set; }
        public bool IsGroupByField { get; set; }
        public int PositionOrder { get; set; }
        public Enums.FieldFormatType FieldFormatType { get; set; }
        public int MinLength { get; set; }
        public Enums.AggregateFunctionType AggregateFunctionType { get; set; }
        /// <summary>
        /// Null unless set, like FormulaConditionalList, and like FilterList outside
        /// CreateReportTable, because no constructor creates these lists.
        /// </summary>
        public List<IReportGeneratorField> HierarchyFieldList { get; set; }
        public string TableName { get; set; }
        public string EntityFullName { get; set; }
        public string AliasByUser { get; set; }
        public Enums.RepGenFormulFieldType RepGenFormulFieldType { get; set; }
        public List<IReportGeneratorCalcFieldFormula> FormulaConditionalList { get; set; }
        public int DayLength { get; set; }
        public Enums.RepGenCustomAttributeType RepGenCustomAttribute { get; set; }
        public int TitleAngle { get; set; }
        public int TitleGroupIndex { get; set; }
        /// <summary>
        /// A byte, so widths run from 0 to 255.
        /// </summary>
        public byte Width { get; set; }
        public bool IsPrintTitleInGroupHeader { get; set; }
        public Enums.TextAlignmentType ColumnTextAlignmentType { get; set; }
        public Enums.TextAlignmentType ValueTextAlignmentType { get; set; }

        /// <summary>
        /// The field named with its table, e.g. EntityZone1.PersonPERNO.
        /// </summary>
        public string FullName
        {
            // Plain concatenation, so a null TableName gives a name that starts with the dot, such
            // as ".PERNO".
            get { return TableName + "." + Name; }
        }
    }
}
