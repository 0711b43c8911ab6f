/*
 * Holds a table and column pair on each side of a join, stored per child table in
 * RepGenTable.RelationReportTableList; nothing here checks that each column belongs to its table.
 */
using System;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    /// <summary>
    /// Joins MasterColumn of MasterTable to DetailColumn of DetailTable.
    /// </summary>
    [Serializable]
    public class RepGenRelation
    {
        public IReportGeneratorTable MasterTable { get; set; }
        public IReportGeneratorField MasterColumn { get; set; }
        public IReportGeneratorTable DetailTable { get; set; }
        public IReportGeneratorField DetailColumn { get; set; }
    }
}
