using System;
using System.Data;
using System.Reflection;

namespace Nucleo.Data
{
    /// <summary>
    /// Utility methods for data rows
    /// </summary>
    public static class DataRowUtility
    {
        /// <summary>
        /// Assigns each field of the row to the writable property of the same name.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="businessObject">The business object.</param>
        public static void AssignFieldsToObject(DataRow row, object businessObject)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                // Columns without a matching writable property are skipped.
                PropertyInfo property = businessObject.GetType().GetProperty(column.ColumnName);
                if (property != null && property.CanWrite)
                    property.SetValue(businessObject, GetValue(row, column.Ordinal), null);
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="column">The column name.</param>
        /// <returns>
        /// The value of the cell, or null for DBNull
        /// </returns>
        public static object GetValue(DataRow row, string column)
        {
            return ToValue(row[column]);
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="index">The column index.</param>
        /// <returns>
        /// The value of the cell, or null for DBNull
        /// </returns>
        public static object GetValue(DataRow row, int index)
        {
            return ToValue(row[index]);
        }

        private static object ToValue(object value)
        {
            return Convert.IsDBNull(value) ? null : value;
        }
    }
}
