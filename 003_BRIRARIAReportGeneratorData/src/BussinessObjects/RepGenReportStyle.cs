/*
 * Holds a report's style objects together with its even-row highlight and invert-font-color
 * settings; the list starts empty, and each new RepGenReportParams creates one of these.
 */
using System;
using System.Collections.Generic;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenReportStyle : IReportGeneratorReportStyle
    {
        public RepGenReportStyle()
        {
            ReportGeneratorReportStyleObjects = new List<IReportGeneratorReportStyleObject>();
        }
        public List<IReportGeneratorReportStyleObject> ReportGeneratorReportStyleObjects { get; set; }
        public bool IsEvenRowHighlight { get; set; }
        public int EvenRowHighlightColor { get; set; }
        public bool IsUseInvertFontColor { get; set; }
    }
}
