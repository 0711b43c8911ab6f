/*
 * Style for a whole report: a list of per-element style objects, optional highlighting of even
 * rows and a flag to invert font colors.
 */
using System.Collections.Generic;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IReportGeneratorReportStyle
    {
        List<IReportGeneratorReportStyleObject> ReportGeneratorReportStyleObjects { get; set; }
        bool IsEvenRowHighlight { get; set; }
        /// <summary>
        /// Stored as an int, like the colors in IReportGeneratorReportStyleObject.
        /// </summary>
        int EvenRowHighlightColor { get; set; }
        bool IsUseInvertFontColor { get; set; }
    }
}
