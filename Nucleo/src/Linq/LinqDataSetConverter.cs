using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using Nucleo.Reflection;
using Nucleo.Data;

namespace Nucleo.Linq
{
    /// <summary>
    /// The linq data set converter
    /// </summary>
    public static class LinqDataSetConverter
    {
        /// <summary>
        /// Creates the linq object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataRow">The data row.</param>
        /// <returns></returns>
        public static T CreateLinqObject<T>(DataRow dataRow) where T: class, INotifyPropertyChanged
        {
            // T needs a public parameterless constructor, or this throws MissingMethodException.
            T linqInstance = (T)Activator.CreateInstance(typeof(T));

            SetObjectProperties(linqInstance, dataRow);

            return linqInstance;
        }

        /// <summary>
        /// Copies the data.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="linqTable">The linq table.</param>
        /// <returns></returns>
        public static DataTable CopyData<T>(Table<T> linqTable) where T : class, INotifyPropertyChanged
        {
            DataTable table = new DataTable();
            List<PropertyInfo> columns = new List<PropertyInfo>();

            // A column for each mapped property, typed by the property (a Nullable<> one by its
            // underlying type), then a row for each entity with null as DBNull.
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                ColumnAttribute column = property.GetAttribute<ColumnAttribute>(true);
                if (column == null) continue;

                columns.Add(property);
                table.Columns.Add(column.Name ?? property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }

            foreach (T item in linqTable)
                table.Rows.Add(columns.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());

            return table;
        }

        /// <summary>
        /// Sets the object properties.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="linqInstance">The linq instance.</param>
        /// <param name="dataRow">The data row.</param>
        private static void SetObjectProperties<T>(T linqInstance, DataRow dataRow) where T : class, INotifyPropertyChanged
        {
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                // Only properties marked with ColumnAttribute are filled; the others keep their
                // default values.
                object[] attributes = property.GetCustomAttributes(typeof(ColumnAttribute), true);

                if (attributes.Length > 0)
                {
                    ColumnAttribute column = (ColumnAttribute)attributes[0];

                    // Without a Name the column maps to the property's own name, as in LINQ to SQL.
                    object value = dataRow.GetValue(column.Name ?? property.Name);
                    // DBNull arrives as null; a type that differs from the property's type throws
                    // ArgumentException.
                    property.SetValue(linqInstance, value, null);
                }
            }
        }

        /// <summary>
        /// Updates the objects.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="context">The context.</param>
        /// <param name="table">The table.</param>
        public static void UpdateObjects<T>(DataContext context, DataTable table) where T: class, INotifyPropertyChanged
        {
            Table<T> data = context.GetTable<T>();
            // The type must expose a single primary key property, whose column name is then used
            // to match rows.
            PropertyInfo pk = typeof(T).GetSinglePrimaryKey();
            // As above, a key column without a Name is the property's own name.
            string keyColumn = pk.GetAttribute<ColumnAttribute>(true).Name ?? pk.Name;

            // Each row's entity is found by key and given the row's values; rows without an
            // entity are skipped, and the caller's SubmitChanges saves the changes.
            foreach (DataRow row in table.Rows)
            {
                T business = data.FindObjectWithKey(row[keyColumn]);
                if (business != null)
                    SetObjectProperties(business, row);
            }
        }

        public static void UpdateObjects<T>(DataContext context, DataSet set, int tableIndex) where T : class, INotifyPropertyChanged
        {
            // An out-of-range index throws IndexOutOfRangeException from the table collection.
            UpdateObjects<T>(context, set.Tables[tableIndex]);
        }

        public static void UpdateObjects<T>(DataContext context, DataSet set, string tableName) where T : class, INotifyPropertyChanged
        {
            // An unknown table name returns null from the table collection, so the failure shows
            // up later in UpdateObjects.
            UpdateObjects<T>(context, set.Tables[tableName]);
        }
    }
}
