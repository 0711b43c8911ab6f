/*
 * Contract for the object that registers report zones and tables and maps between field or table
 * keys and their values. Callers create zones, add tables and master-detail relations to them,
 * attach the data delegate, and then use the lookup methods to turn keys into values and back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.Helper;

namespace BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces
{
    public interface IStiReportDataManager
    {
        /// <summary>
        /// Read-only, so zones are added through CreateZone or CreateCustomZone rather than
        /// assigned.
        /// </summary>
        List<RepGenZone> ZoneList { get; }
        List<IReportGeneratorTable> ReportTableList { get; set; }

        /// <summary>
        /// isDefault is true unless the caller passes false.
        /// </summary>
        RepGenZone CreateZone(long id, string zoneName, bool isDefault = true);

        string GetFieldValue(List<IReportGeneratorTable> reportTableList, string fieldKey);

        /// <summary>
        /// This overload also takes a table name, so it can tell apart fields that share a key
        /// across tables.
        /// </summary>
        string GetFieldValue(List<IReportGeneratorTable> reportTableList, string fieldKey,string tableName);

        string GetTableValue(List<IReportGeneratorTable> reportTableList, string tableKey);

        string GetFieldKey(IReportGeneratorTable repGenTable,string fieldValue);

        string GetTableKey(IEnumerable<IReportGeneratorTable> reportTableList, string tableValue);

        /// <summary>
        /// The overload with tableName does the reverse lookup within the named table.
        /// </summary>
        string GetFieldKey(IReportGeneratorTable reportTable,string fieldValue, string tableName);

        string GetFieldTypeName(List<IReportGeneratorTable> reportList,string fieldValue);

        /// <summary>
        /// Returns the FilterDataType enum, while GetFieldTypeName above returns a type name as a
        /// string.
        /// </summary>
        Enums.FilterDataType GetFieldType(List<IReportGeneratorTable> reportTableList, string fieldValue);

        void AddReportTableToZone(RepGenZone zone, Type reportTableType,bool isMasterTable = false);

        void AddReportTableToList(Type reportTableType, Action<IReportGeneratorTable> executeMethod);

        void CreateCustomZone(List<RepGenZone> customZoneList);

        /// <summary>
        /// Takes the same six-argument delegate type as RepGenZone.ExecuteMethod.
        /// </summary>
        void AddDelegateToZone(RepGenZone zone, Action<object, DataSet, string, List<IReportGeneratorFilter>,List<object>,List<string>> executeMethod);

        /// <summary>
        /// Links a master and a detail table type in one zone through a named field on each side.
        /// </summary>
        void AddRelationToZone(RepGenZone zone, Type masterTableType, Type detailTableType, string masterFieldName,string detailFieldName);
    }
}
