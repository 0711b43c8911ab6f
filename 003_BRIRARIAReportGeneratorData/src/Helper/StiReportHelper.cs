using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.CustomAttribute;

namespace BRIRARIA.ReportGenerator.Data.Helper
{
    /// <summary>
    /// Builds report tables from entity classes: the class gives the table, and each property
    /// marked browsable for the report generator gives a field.
    /// </summary>
    public static class StiReportHelper
    {
        private static readonly List<string> SystemTypeNames = new List<string>
        {
            "string", "char", "boolean", "byte", "sbyte", "int16", "int32", "int64", "uint16", "uint32",
            "uint64", "single", "double", "decimal", "datetime", "timespan", "guid"
        };

        /// <summary>
        /// The table is named after the class and aliased with its DisplayName. A field keeps the
        /// property name, its DisplayName as alias and the property type's name (the underlying
        /// type for a nullable one) as data type.
        /// </summary>
        public static RepGenTable CreateReportTable(Type reportTableType, Action<IReportGeneratorTable> executeMethod)
        {
            var table = new RepGenTable
            {
                Name = reportTableType.Name,
                Alias = GetDisplayName(reportTableType, reportTableType.Name),
                ExecuteMethod = executeMethod
            };
            var positionOrder = 0;
            foreach (var property in reportTableType.GetProperties())
            {
                var reportGenerator = (ReportGeneratorAttribute)Attribute.GetCustomAttribute(property, typeof(ReportGeneratorAttribute));
                if (reportGenerator == null || !reportGenerator.IsBrowsable)
                    continue;
                var sortable = (SortableAttribute)Attribute.GetCustomAttribute(property, typeof(SortableAttribute));
                var propertyType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                table.ReportGeneratorFields.Add(new RepGenField
                {
                    Name = property.Name,
                    Alias = GetDisplayName(property, property.Name),
                    StrDataType = propertyType.Name,
                    IsSortable = sortable != null && sortable.IsSortable,
                    PositionOrder = positionOrder++,
                    TableName = reportTableType.Name,
                    EntityFullName = reportTableType.FullName,
                    FilterList = new List<IReportGeneratorFilter>()
                });
            }
            return table;
        }

        /// <summary>
        /// True for the simple system types a report column can hold. The name may be given with
        /// or without "System.", in any case, e.g. "string" or "System.Int32".
        /// </summary>
        public static bool PropIsSystemType(string typeName)
        {
            var name = typeName.ToLower();
            if (name.StartsWith("system."))
                name = name.Substring(7);
            return SystemTypeNames.Contains(name);
        }

        private static string GetDisplayName(MemberInfo member, string defaultName)
        {
            var displayName = (DisplayNameAttribute)Attribute.GetCustomAttribute(member, typeof(DisplayNameAttribute));
            return displayName == null || string.IsNullOrEmpty(displayName.DisplayName) ? defaultName : displayName.DisplayName;
        }
    }
}
