/*
 * Holds the font and colors for one part of a report, picked by ReportStyleObjectType;
 * FontStyleType is the System.Drawing.FontStyle flags enum, so values such as Bold | Italic
 * combine.
 */
using System;
using System.Drawing;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenReportStyleObject : IReportGeneratorReportStyleObject
    {
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public FontStyle FontStyleType { get; set; }
        public int FontColor { get; set; }
        public int BackgroundColor { get; set; }
        public Enums.ReportStyleObjectType ReportStyleObjectType { get; set; }
    }
}
