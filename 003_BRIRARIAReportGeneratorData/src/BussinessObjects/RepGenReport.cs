/*
 * Holds a saved report: its zone, parameters and root table, the designer layout and title picture
 * as raw bytes, and when it was persisted; both byte arrays stay null unless set.
 */
using System;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenReport : BaseObject, IReportGeneratorReport
    {
        public long ZoneId { get; set; }
        public IReportParams ReportParams { get; set; }
        public IReportGeneratorTable ReportGeneratorTable { get; set; }
        public byte[] DesignerBytes { get; set; }
        public DateTime PersistOn { get; set; }
        public byte[] TitlePic { get; set; }
    }
}
