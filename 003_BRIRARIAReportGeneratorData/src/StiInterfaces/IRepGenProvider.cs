/*
 * Contract for the report-generator front end: database, year, temp table and user login settings,
 * save and delete permission flags, and three ways to start up with an IStiReportDataManager.
 */
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace BRIRARIA.ReportGenerator.Data.StiInterfaces
{
    public interface IRepGenProvider
    {
        string DbName { get; set; }
        string CurYear { get; set; }
        string TempTableName { get; set; }
        string UserCode { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        string ServerName { get; set; }
        bool IsAccessSaveReport { get; set; }
        bool IsAccessDeleteReport { get; set; }

        /// <summary>
        /// Only a getter is declared, so callers cannot set the connection string here.
        /// </summary>
        string ConnectionString { get; }

        /// <summary>
        /// report and saveReportZone default to null and showRepGenForm to true.
        /// </summary>
        void Initialize(IStiReportDataManager reportDataManager, RepGenReport report = null,
            RepGenZone saveReportZone = null, bool showRepGenForm = true);

        void InitializeCreateNewZone(IStiReportDataManager reportDataManager);
        void InitializeFixZone(IStiReportDataManager reportDataManager);
    }
}
