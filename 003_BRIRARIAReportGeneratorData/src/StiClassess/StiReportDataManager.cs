/*
 * Keeps a lazily created list of report tables and a list of zones, and translates between the
 * internal names and display aliases of tables and fields. The lookup methods scan the tables and
 * fields linearly: the name and alias lookups keep overwriting their result, so the last match
 * wins, while the two type lookups return on the first matching field. CreateZone appends every
 * zone it builds to ZoneList, and CreateCustomZone routes selected entries through it. The table
 * and delegate helpers attach data to a zone that already exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIRARIA.ReportGenerator.Data.Helper;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;

namespace BRIRARIA.ReportGenerator.Data.StiClassess
{
    // ReSharper disable InconsistentNaming
    public class StiReportDataManager : IStiReportDataManager
    // ReSharper restore InconsistentNaming
    {
        /// <summary>
        /// Maps an alias to a table name. Every matching table overwrites the result, so if tables
        /// "T1" and "T2" both have alias "A", the call returns "T2"; with no match it returns an
        /// empty string.
        /// </summary>
        public string GetTableKey(IEnumerable<IReportGeneratorTable> reportList, string tableValue)
        {
            var tableKey = string.Empty;
            foreach (IReportGeneratorTable table in reportList.Where(table => table.Alias == tableValue))
            {
                tableKey = table.Name;
            }
            return tableKey;
        }

        /// <summary>
        /// Searches the fields of all tables, so when two tables share a field name, the alias from
        /// the later table wins. Returns an empty string when no field matches.
        /// </summary>
        public string GetFieldValue(List<IReportGeneratorTable> reportList, string fieldKey)
        {
            var fieldValue = string.Empty;
            foreach (IReportGeneratorTable reportGeneratorTable in reportList)
            {
                foreach (IReportGeneratorField reportGeneratorField in reportGeneratorTable.ReportGeneratorFields.Where(fieldName => fieldKey == fieldName.Name))
                {
                    fieldValue = reportGeneratorField.Alias;
                }
            }
            return fieldValue;
        }

        /// <summary>
        /// Same lookup as the overload above, but it only looks at tables whose Name equals
        /// tableName, so fields with the same name in other tables are ignored.
        /// </summary>
        public string GetFieldValue(List<IReportGeneratorTable> reportList, string fieldKey, string tableName)
        {
            var fieldValue = string.Empty;
            foreach (IReportGeneratorTable reportTable in reportList.Where(tbl => tbl.Name == tableName))
            {
                foreach (IReportGeneratorField field in reportTable.ReportGeneratorFields.Where(field => fieldKey == field.Name))
                {
                    fieldValue = field.Alias;
                }
            }
            return fieldValue;
        }

        /// <summary>
        /// The reverse of GetTableKey: it maps a table name to its alias, and the last match wins.
        /// </summary>
        public string GetTableValue(List<IReportGeneratorTable> reportList, string tableKey)
        {
            var tableValue = string.Empty;
            foreach (IReportGeneratorTable reportTable in reportList.Where(table => table.Name == tableKey))
            {
                tableValue = reportTable.Alias;
            }
            return tableValue;
        }

        /// <summary>
        /// Compares fieldValue against Alias and returns the Name of the last matching field, or
        /// an empty string.
        /// </summary>
        public string GetFieldKey(IReportGeneratorTable repGenTable, string fieldValue)
        {
            // The comparison is case-sensitive, unlike the three-argument overload below.
            var fieldKey = string.Empty;
            foreach (IReportGeneratorField field in repGenTable.ReportGeneratorFields)
            {
                if (fieldValue == field.Alias)
                {
                    fieldKey = field.Name;
                }
            }
            return fieldKey;
        }

        public string GetFieldKey(IReportGeneratorTable repGenTable, string fieldValue, string tableName)
        {
            var fieldKey = string.Empty;
            // Cast throws InvalidCastException if any field is not a RepGenField. The tableName
            // argument takes no part in the search.
            foreach (RepGenField field in repGenTable.ReportGeneratorFields.Cast<RepGenField>())
            {
                // Both sides are lowered before comparing, so "Code" matches "CODE". A null
                // fieldValue or Alias throws NullReferenceException here.
                if (fieldValue.ToLower() == field.Alias.ToLower())
                {
                    fieldKey = field.FullName;
                }
            }
            return fieldKey;
        }

        public string GetFieldTypeName(List<IReportGeneratorTable> reportList, string fieldValue)
        {
            string fieldType = string.Empty;
            foreach (IReportGeneratorTable repGenTable in reportList)
            {
                foreach (IReportGeneratorField field in repGenTable.ReportGeneratorFields)
                {
                    // Unlike the other lookups, this returns on the first field whose Name
                    // matches. It returns an empty string when no field matches.
                    if (fieldValue == field.Name)
                    {
                        fieldType = field.StrDataType;
                        return fieldType;
                    }
                }
            }
            return fieldType;
        }

        /// <summary>
        /// Maps a field's StrDataType string to a filter type on the first field whose Name
        /// matches. For example, "Int32" gives Numeric and "boolean" gives Boolean.
        /// </summary>
        public Enums.FilterDataType GetFieldType(List<IReportGeneratorTable> reportList, string fieldValue)
        {
            foreach (IReportGeneratorTable repGenTable in reportList)
            {
                foreach (IReportGeneratorField field in repGenTable.ReportGeneratorFields)
                {
                    if (fieldValue == field.Name)
                    {
                        string fieldType = field.StrDataType;
                        if (fieldType != null)
                        {
                            switch (fieldType)
                            {
                                case "Int":
                                case "Int32":
                                case "Int64":
                                    return Enums.FilterDataType.Numeric;
                                case "string":
                                case "String":
                                    return Enums.FilterDataType.String;
                                case "bool":
                                case "Bool":
                                case "boolean":
                                case "Boolean":
                                    return Enums.FilterDataType.Boolean;
                                case "Date":
                                case "DateTime":
                                    return Enums.FilterDataType.DateTime;
                            }
                        }
                        // Reached by a matched field whose type is null or not listed, such as
                        // "Decimal", so such fields are treated as String.
                        return Enums.FilterDataType.String;
                    }
                }
            }
            // A field name that is not found in any table falls back to Numeric, not String.
            return Enums.FilterDataType.Numeric;
        }

        private List<IReportGeneratorTable> _reportTableList;

        public List<IReportGeneratorTable> ReportTableList
        {
            get
            {
                // Creates the list on first read, so callers can Add without a null check. A null
                // assigned through the setter is replaced by a new empty list on the next read.
                return _reportTableList ?? (_reportTableList = new List<IReportGeneratorTable>());
            }
            set
            {
                _reportTableList = value;
            }
        }

        private List<RepGenZone> _zoneList;

        public List<RepGenZone> ZoneList
        {
            get
            {
                // Same lazy creation as ReportTableList. CreateZone depends on it to append zones.
                return _zoneList ?? (_zoneList = new List<RepGenZone>());
            }
            set
            {
                _zoneList = value;
            }
        }

        public void AddReportTableToZone(RepGenZone zone, Type reportTableType, bool isMasterTable)
        {
            // Builds the table object from its type with no callback. It replaces any table
            // already on the zone and records the type as the zone's DesignEntity.
            var result = StiReportHelper.CreateReportTable(reportTableType, null);
            zone.RepGenTable = result;
            zone.DesignEntity = reportTableType;
        }

        public RepGenZone CreateZone(long id, string zoneName, bool isDefault = true)
        {
            // Each new zone starts with one empty RepGenReport in its ReportList and is registered
            // in ZoneList before it is returned, so the caller gets the same instance that the
            // manager holds.
            RepGenZone zone = new RepGenZone { Name = zoneName, Id = id };
            zone.ReportList.Add(new RepGenReport());
            ZoneList.Add(zone);
            return zone;
        }

        public void CreateCustomZone(List<RepGenZone> customZoneList)
        {
            // A null or empty input list does nothing.
            if (customZoneList == null || customZoneList.Count <= 0)
            {
                return;
            }
            foreach (RepGenZone customZone in customZoneList)
            {
                // Only entries with an Id above 20000 become zones. Each one is created through
                // CreateZone, which adds it to ZoneList, and it reuses the table from the input
                // entry.
                if (customZone.Id > 20000L)
                {
                    var zone = CreateZone(customZone.Id, customZone.Name, false);
                    zone.RepGenTable = customZone.RepGenTable;
                }
            }
        }

        public void AddDelegateToZone(RepGenZone zone, Action<object, DataSet, string, List<IReportGeneratorFilter>, List<object>, List<string>> executeMethod)
        {
            // Stores the callback on the zone and replaces any earlier one.
            zone.ExecuteMethod = executeMethod;
        }

        public void AddRelationToZone(RepGenZone zone, Type masterTableType, Type detailTableType, string masterFieldName, string detailFieldName)
        {
            // Both the master and detail tables are read from the zone's single RepGenTable. If
            // the zone has no table yet, an Exception is thrown whose message names the table type
            // and the zone.
            var masterTable = zone.RepGenTable ?? throw new Exception(string.Format("ابتدا باید جدول {0} به ناحیه {1} اضافه شود.", masterTableType.Name, zone.Name));
            var detailTable = zone.RepGenTable ?? throw new Exception(string.Format("ابتدا باید جدول {0} به ناحیه {1} اضافه شود.", detailTableType.Name, zone.Name)); ;
          
            // The field names are compared case-insensitively. If a field is missing, an Exception
            // is thrown that names the field and the table type. When both fields exist, the
            // method returns without storing anything.
            if (masterTable.ReportGeneratorFields.Find(field => field.Name.ToLower() == masterFieldName.ToLower()) == null)
            {
                throw new Exception("فیلد " + masterFieldName + " برای برقراری رابطه در جدول " + masterTableType.Name + " وجود ندارد.");
            }
            if (detailTable.ReportGeneratorFields.Find(field => field.Name.ToLower() == detailFieldName.ToLower()) == null)
            {
                throw new Exception("فیلد " + detailFieldName + " برای برقراری رابطه در جدول " + detailTableType.Name + " وجود ندارد.");
            }
        }

        public void AddReportTableToList(Type reportTableType, Action<IReportGeneratorTable> executeMethod)
        {
            // Builds the table with the given callback and appends it to the lazily created list.
            // Duplicate types are not checked, so registering a type twice adds two tables.
            ReportTableList.Add(StiReportHelper.CreateReportTable(reportTableType, executeMethod));
        }
    }
}
