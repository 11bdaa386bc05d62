using System.Data;
using Nucleo.Reflection;

namespace Nucleo.Data
{
    /// <summary>
    /// Utility methods for data rows
    /// </summary>
    public static class DataRowUtilityExtensions
    {
        /// <summary>
        /// Assigns the fields to object.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="businessObject">The business object.</param>
        public static void AssignFieldsToObject(this DataRow row, object businessObject)
        {
            // Forwards to DataRowUtility, which decides how fields are matched to members of the
            // object.
            DataRowUtility.AssignFieldsToObject(row, businessObject);
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <returns>
        /// The value from the row based on the expression
        /// </returns>
        public static object GetValue(this DataRow row, string column)
        {
            // The column string is passed to DataRowUtility unchanged.
            return DataRowUtility.GetValue(row, column);
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="index">The column index.</param>
        /// <returns>
        /// The value from the row based on the ordinal
        /// </returns>
        public static object GetValue(this DataRow row, int index)
        {
            // The ordinal is passed to DataRowUtility unchanged; range checks are left to that
            // call.
            return DataRowUtility.GetValue(row, index);
        }
    }
}
