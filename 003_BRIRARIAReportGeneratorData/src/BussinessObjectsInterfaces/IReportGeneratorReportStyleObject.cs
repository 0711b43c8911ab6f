/*
 * Font and color settings for one kind of report element, chosen by ReportStyleObjectType; both
 * colors are held as ints.
 */
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IReportGeneratorReportStyleObject
    {
        string FontName { get; set; }
        float FontSize { get; set; }
        System.Drawing.FontStyle FontStyleType { get; set; }
        int FontColor { get; set; }
        int BackgroundColor { get; set; }
        Enums.ReportStyleObjectType ReportStyleObjectType { get; set; }
    }
}
