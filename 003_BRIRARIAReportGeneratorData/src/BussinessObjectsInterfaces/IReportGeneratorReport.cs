using System;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    /// <summary>
    /// A saved report: its zone, run parameters and source table, plus the designer layout as
    /// bytes, the time it was saved and the logo image as bytes.
    /// </summary>
    public interface IReportGeneratorReport
    {
        /// <summary>
        /// The zone this report belongs to. Report names are listed, loaded and deleted within a
        /// zone.
        /// </summary>
        long ZoneId { get; set; }

        /// <summary>
        /// Raporun işleyişi ile alakalı bilgiler 
        /// </summary>
        IReportParams ReportParams { get; set; }

        /// <summary>
        /// Hangi tabloyu okuyacağı bilgisi
        /// </summary>
        IReportGeneratorTable ReportGeneratorTable { get; set; }

        /// <summary>
        /// Raporun tasarımının byte array olarak saklandığı prop
        /// </summary>
        byte[] DesignerBytes { get; set; }

        /// <summary>
        /// Raporun ne zaman kaydedildiği bilgisi
        /// </summary>
        DateTime PersistOn { get; set; }

        /// <summary>
        /// Rapora eklenen logo 
        /// </summary>
        byte[] TitlePic { get; set; }
    }
}
