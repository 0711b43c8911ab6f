/*
 * Holds one report zone: its id, name, table, saved reports and the delegate that supplies data.
 * The constructor gives each zone its own empty table, empty report list and placeholder design
 * object, and sets IsFixZone true and IsCanLookup false; DataTable and EntityList stay null until
 * set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjects
{
    public class RepGenZone : BaseObject
    {
        public RepGenZone()
        {
            IsCanLookup = false;
            IsFixZone = true;
            RepGenTable = new RepGenTable();
            ReportList = new List<RepGenReport>();
            DesignEntity = new object();
        }
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsFixZone { get; set; }
        public RepGenTable RepGenTable { get; set; }
        public List<RepGenReport> ReportList { get; set; }
        /// <summary>
        /// The six-argument signature matches the delegate that
        /// IStiReportDataManager.AddDelegateToZone accepts.
        /// </summary>
        public Action<object, DataSet, string, List<IReportGeneratorFilter>, List<object>,List<string>> ExecuteMethod { get; set; }
        public DataTable DataTable { get; set; }
        public List<object> EntityList { get; set; }
        public object DesignEntity { get; set; }
        public bool IsCanLookup { get; set; }
    }
}
