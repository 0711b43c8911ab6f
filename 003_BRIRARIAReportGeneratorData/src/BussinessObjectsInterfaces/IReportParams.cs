/*
 * Settings that shape a report's output: page orientation, paper size, template, positions of page
 * number and customer name, header and grouping options, line numbering, right-to-left layout and
 * the separator for text exports. Nested objects carry the column title groups and the report
 * style.
 */
using System;
using System.Collections.Generic;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IReportParams
    {
        string Name { get; set; }
        string Alias { get; set; }
        /// <summary>
        /// When set, the line-number column uses LineNumberAlias as its title and the two
        /// line-number alignment properties below.
        /// </summary>
        bool IsInsertLineNumber { get; set; }
        /// <summary>
        /// The enum type is spelled PageOrientaionType in Enums, and this property uses that name.
        /// </summary>
        Enums.PageOrientaionType PageOrientaionType { get; set; }
        Enums.PaperSizeType PaperSizeType { get; set; }
        Enums.TemplateNameType TemplateNameType { get; set; }
        Enums.PageNumberPositionType PageNumberPositionType { get; set; }
        /// <summary>
        /// Version is free text, not a numeric type.
        /// </summary>
        string Version { get; set; }
        bool IsLoadCustomDesign { get; set; }
        bool IsStartGroupingWithNewPage { get; set; }
        bool IsInsertDateTimeCreate { get; set; }
        bool IsHideHeader { get; set; }
        bool IsNotPrintableMasterDataband { get; set; }
        /// <summary>
        /// Each entry supplies Text, GroupingIndex and GroupIndex for one column title group.
        /// </summary>
        List<IRepGenColumnTitleGroup> RepGenColumnTitleGroups { get; set; }
        bool IsFavoriteReport { get; set; }
        bool IsSystemReport { get; set; }
        Enums.CustomerNamePositionType CustomerNamePositionType { get; set; }
        /// <summary>
        /// Carries the style objects, even-row highlighting and font color inversion for this
        /// report.
        /// </summary>
        IReportGeneratorReportStyle ReportGeneratorReportStyle { get; set; }
        Enums.StaticReportNameType StaticReportNameType { get; set; }

        /// <summary>
        /// Metinsel dosya export edileceği zaman alan ayracı
        /// </summary>
        string FieldSeparatorForExportTextFile { get; set; }

        bool IsRightToLeft { get; set; }

        /// <summary>
        /// Satır numarası kolonunun başlığı
        /// </summary>
        string LineNumberAlias { get; set; }

        /// <summary>
        /// Satır numarasının ne yönde hangi şekilde basılacağı bilgisi
        /// </summary>
        Enums.TextAlignmentType LineNumberColumnTextAlignmentType { get; set; }

        /// <summary>
        /// Satır numarasındaki değerin ne yönde hangi şekilde basılacağı bilgisi
        /// </summary>
        Enums.TextAlignmentType LineNumberValueTextAlignmentType { get; set; }
    }
}
