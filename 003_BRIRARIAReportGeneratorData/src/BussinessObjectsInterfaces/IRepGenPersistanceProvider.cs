/*
 * Contract for report storage: set a connection string, initialize the database, then load, list,
 * save or delete reports by id or by name within a zone, and run text queries into a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IRepGenPersistanceProvider
    {
        string ConnectionString { get; set; }
        void InitializeDataBase();
        /// <summary>
        /// Callers that pass only reportId get isWithReportId as false.
        /// </summary>
        RepGenReport LoadReport(long reportId, bool isWithReportId = false);
        List<string> LoadReportNameList(long zoneId);
        RepGenReport LoadReportWithNameAndZoneId(string reportName, long zoneId);
        void SaveReport(RepGenReport report);
        void DeleteReport(string reportName, long zoneId);
        DataTable ExecuteQuery(string query, string param = "");
    }
}
