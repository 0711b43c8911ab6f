/*
 * Holds one column title group's text and its two indexes, as
 * RepGenReportParams.RepGenColumnTitleGroups lists them.
 */
using System;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenColumnTitleGroup : IRepGenColumnTitleGroup
    {
        public string Text { get; set; }
        public int GroupingIndex { get; set; }
        public int GroupIndex { get; set; }
    }
}
