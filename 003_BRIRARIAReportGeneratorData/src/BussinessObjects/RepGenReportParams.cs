/*
 * Holds a report's page and layout options: naming, paper, orientation, template, page-number and
 * customer-name positions, the line-number column, grouping, header and export switches, title
 * groups and style. New params get the 0 member of each listed enum: Portrait, A4, SimpleBlack,
 * NoPageNumber, TopLeft and Left alignments. ExtensionsMethod.DeepClone copies through
 * BinaryFormatter, so any title group or style object set here must itself be serializable for
 * such a copy to work.
 */
using System;
using System.Collections.Generic;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenReportParams : BaseObject, IReportParams
    {
        /// <summary>
        /// New params carry an empty title group list and a default style, which are saved with
        /// the report.
        /// </summary>
        public RepGenReportParams()
        {
            // The list starts empty rather than null, so title groups can be added at once;
            // assigning the property can still set it to null.
            RepGenColumnTitleGroups = new List<IRepGenColumnTitleGroup>();
            ReportGeneratorReportStyle = new RepGenReportStyle();
        }
        public string Name { get; set; }
        public string Alias { get; set; }
        public bool IsInsertLineNumber { get; set; }
        public Enums.PageOrientaionType PageOrientaionType { get; set; }
        public Enums.PaperSizeType PaperSizeType { get; set; }
        public Enums.TemplateNameType TemplateNameType { get; set; }
        public Enums.PageNumberPositionType PageNumberPositionType { get; set; }
        public string Version { get; set; }
        public bool IsLoadCustomDesign { get; set; }
        public bool IsStartGroupingWithNewPage { get; set; }
        public bool IsInsertDateTimeCreate { get; set; }
        public bool IsHideHeader { get; set; }
        public bool IsNotPrintableMasterDataband { get; set; }
        public List<IRepGenColumnTitleGroup> RepGenColumnTitleGroups { get; set; }
        public bool IsFavoriteReport { get; set; }
        public bool IsSystemReport { get; set; }
        public Enums.CustomerNamePositionType CustomerNamePositionType { get; set; }
        public IReportGeneratorReportStyle ReportGeneratorReportStyle { get; set; }
        public Enums.StaticReportNameType StaticReportNameType { get; set; }
        public string FieldSeparatorForExportTextFile { get; set; }
        public bool IsRightToLeft { get; set; }
        public string LineNumberAlias { get; set; }
        public Enums.TextAlignmentType LineNumberColumnTextAlignmentType { get; set; }
        public Enums.TextAlignmentType LineNumberValueTextAlignmentType { get; set; }
    }
}
