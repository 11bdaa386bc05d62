using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Nucleo.Reflection;

namespace Nucleo.Linq
{
    /// <summary>
    /// The extensions for LINQ to SQL entities and tables
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// Gets the single primary key property of the entity type.
        /// </summary>
        /// <param name="type">The entity type.</param>
        /// <returns>The property whose column is the primary key.</returns>
        /// <exception cref="T:System.InvalidOperationException">The type has no primary key, or more than one.</exception>
        public static PropertyInfo GetSinglePrimaryKey(this Type type)
        {
            PropertyInfo[] keys = type.GetProperties().Where(p =>
            {
                ColumnAttribute column = p.GetAttribute<ColumnAttribute>(true);
                return column != null && column.IsPrimaryKey;
            }).ToArray();
            if (keys.Length != 1) throw new InvalidOperationException("The type " + type.Name + " does not have a single primary key.");

            return keys[0];
        }

        /// <summary>
        /// Finds the entity with the primary key.
        /// </summary>
        /// <typeparam name="T">The entity type</typeparam>
        /// <param name="table">The table.</param>
        /// <param name="key">The primary key value.</param>
        /// <returns>The entity, or null when none has the key.</returns>
        public static T FindObjectWithKey<T>(this Table<T> table, object key) where T : class
        {
            PropertyInfo pk = typeof(T).GetSinglePrimaryKey();
            ParameterExpression entity = Expression.Parameter(typeof(T), "entity");
            Expression<Func<T, bool>> match = Expression.Lambda<Func<T, bool>>(
                Expression.Equal(Expression.Property(entity, pk), Expression.Constant(key, pk.PropertyType)), entity);

            return table.SingleOrDefault(match);
        }
    }
}
