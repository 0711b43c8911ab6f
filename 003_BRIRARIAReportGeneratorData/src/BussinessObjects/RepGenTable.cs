/*
 * Holds a report table built from an entity class: its fields, a callback that takes the table,
 * and its joined child tables; both collections start empty.
 */
using System;
using System.Collections.Generic;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    [Serializable]
    public class RepGenTable : BaseObject, IReportGeneratorTable
    {
        public RepGenTable()
        {
            ReportGeneratorFields = new List<IReportGeneratorField>();
            // RepGenTable overrides neither Equals nor GetHashCode, so lookups by RepGenTable keys
            // go by reference: two tables with the same Name are separate keys.
            RelationReportTableList = new Dictionary<IReportGeneratorTable, RepGenRelation>();
        }
        public string Name { get; set; }
        public string Alias { get; set; }
        public List<IReportGeneratorField> ReportGeneratorFields { get; set; }
        public Action<IReportGeneratorTable> ExecuteMethod { get; set; }
        /// <summary>
        /// Child tables joined to this one, each with the relation that joins it.
        /// </summary>
        public Dictionary<IReportGeneratorTable, RepGenRelation> RelationReportTableList { get; set; }
    }
}
