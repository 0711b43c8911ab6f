/*
 * Maps each DataTable row, in row order, to a new T by reflection, setting each writable property
 * from the column of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace WinKartWebService.Infrastructure.DAL
{
    /// <summary>
    /// تبدیل سطرهای جدول به لیست موجودیت: هر ستون به خاصیت هم نام (بدون توجه به بزرگی حروف)
    /// </summary>
    public class Repository
    {
        public static List<T> ToCollection<T>(DataTable table) where T : new()
        {
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    int index = table.Columns.IndexOf(property.Name);
                    // A missing column, a read-only property or a DBNull cell leaves the property
                    // at the value the new T gave it.
                    if (index < 0 || !property.CanWrite || row[index] == DBNull.Value)
                        continue;
                    // A nullable property is converted to its underlying type, so a cell 5 set
                    // into an int? property becomes int 5.
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, type.IsEnum ? Enum.ToObject(type, row[index]) : Convert.ChangeType(row[index], type), null);
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Same mapping as ToCollection under another name.
        /// </summary>
        public static List<T> ToList<T>(DataTable table) where T : new()
        {
            return ToCollection<T>(table);
        }
    }
}
