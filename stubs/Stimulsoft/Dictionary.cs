// Stand-in for Stimulsoft.Report.Dictionary: the report's dictionary. Synchronize lists the registered data
// as data sources with their columns; SynchronizeBusinessObjects lists the registered business objects with
// their columns and, down to the given level, the business objects of their complex-typed properties.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Stimulsoft.Report.Dictionary
{
    public class StiDataColumn
    {
        public StiDataColumn(string name, Type type) { Name = name; Type = type; }
        public string Name { get; set; }
        public Type Type { get; set; }
    }

    public class StiDataColumnsCollection : CollectionBase
    {
        public StiDataColumn this[int index] { get { return (StiDataColumn)List[index]; } }
        public void Add(string name, Type type) { List.Add(new StiDataColumn(name, type)); }
    }

    public class StiDataSource
    {
        public StiDataSource(string name) { Name = name; Columns = new StiDataColumnsCollection(); }
        public string Name { get; set; }
        public StiDataColumnsCollection Columns { get; private set; }
    }

    public class StiDataSourcesCollection : CollectionBase
    {
        public StiDataSource this[int index] { get { return (StiDataSource)List[index]; } }
        public void Add(StiDataSource dataSource) { List.Add(dataSource); }
    }

    /// <summary>Database connections of a template; the plain templates declare none.</summary>
    public class StiDatabaseCollection : CollectionBase
    {
    }

    public class StiBusinessObject
    {
        public StiBusinessObject(string category, string name)
        {
            Category = category;
            Name = name;
            Columns = new StiDataColumnsCollection();
            BusinessObjects = new StiBusinessObjectsCollection();
        }
        public string Category { get; set; }
        public string Name { get; set; }
        public StiDataColumnsCollection Columns { get; private set; }
        public StiBusinessObjectsCollection BusinessObjects { get; private set; }
    }

    public class StiBusinessObjectsCollection : CollectionBase
    {
        public StiBusinessObject this[int index] { get { return (StiBusinessObject)List[index]; } }
        public void Add(StiBusinessObject businessObject) { List.Add(businessObject); }
    }

    public class StiDictionary
    {
        readonly StiReport report;

        internal StiDictionary(StiReport report)
        {
            this.report = report;
            Databases = new StiDatabaseCollection();
            DataSources = new StiDataSourcesCollection();
            BusinessObjects = new StiBusinessObjectsCollection();
        }

        /// <summary>
        /// This collection has no typed Add or indexer, so only the CollectionBase members such as
        /// Clear and Count work, unlike Stimulsoft's collection, to which code adds database
        /// connections such as StiSqlDatabase.
        /// </summary>
        public StiDatabaseCollection Databases { get; private set; }
        public StiDataSourcesCollection DataSources { get; private set; }
        public StiBusinessObjectsCollection BusinessObjects { get; private set; }

        public void Synchronize()
        {
            DataSources.Clear();
            foreach (StiRegisteredData data in report.RegisteredData)
            {
                var source = new StiDataSource(data.Name);
                foreach (var column in data.Columns)
                    source.Columns.Add(column.Key, column.Value);
                DataSources.Add(source);
            }
        }

        public void SynchronizeBusinessObjects(int level)
        {
            BusinessObjects.Clear();
            foreach (StiRegisteredData data in report.RegisteredBusinessObjects)
            {
                var businessObject = new StiBusinessObject(data.Category, data.Name);
                foreach (var column in data.Columns)
                    businessObject.Columns.Add(column.Key, column.Value);
                if (!(data.Data is System.Data.DataTable))
                    AddNested(businessObject, data.ItemType, level);
                BusinessObjects.Add(businessObject);
            }
        }

        static void AddNested(StiBusinessObject parent, Type type, int level)
        {
            if (type == null || level <= 0)
                return;
            foreach (PropertyInfo property in type.GetProperties().Where(p => p.GetIndexParameters().Length == 0 && !StiRegisteredData.IsSimple(p.PropertyType)))
            {
                var child = new StiBusinessObject(parent.Category, property.PropertyType.Name);
                foreach (PropertyInfo column in property.PropertyType.GetProperties().Where(p => p.GetIndexParameters().Length == 0 && StiRegisteredData.IsSimple(p.PropertyType)))
                    child.Columns.Add(column.Name, column.PropertyType);
                AddNested(child, property.PropertyType, level - 1);
                parent.BusinessObjects.Add(child);
            }
        }
    }
}
