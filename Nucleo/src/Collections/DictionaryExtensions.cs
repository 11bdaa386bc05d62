using System.Collections.Generic;

namespace Nucleo.Collections
{
    /// <summary>
    /// The extensions for converting an IDictionary implementation to other IExtensible types
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Converts the dictionary's values to a collection base.
        /// </summary>
        /// <typeparam name="K">The key type of the dictionary</typeparam>
        /// <typeparam name="V">The value type of the dictionary</typeparam>
        /// <param name="dictionary">The dictionary to convert.</param>
        /// <returns>
        /// A <see cref="Nucleo.Collections.CollectionBase&lt;V&gt;"/> instance.
        /// </returns>
        public static CollectionBase<V> ToCollectionBase<K, V>(this IDictionary<K, V> dictionary)
        {
            // Only values are copied; keys are dropped, and the order follows the dictionary's own
            // enumeration.
            CollectionBase<V> list = new CollectionBase<V>();

            // A null dictionary throws NullReferenceException on enumeration.
            foreach (KeyValuePair<K, V> pair in dictionary)
                list.Add(pair.Value);

            return list;
        }

        /// <summary>
        /// Converts the dictionary's values to a list.
        /// </summary>
        /// <typeparam name="K">The key type</typeparam>
        /// <typeparam name="V">The value type</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <returns>
        /// A <see cref="System.Collections.Generic.List&lt;T&gt;"/> of the dictionary's values.
        /// </returns>
        public static List<V> ToList<K, V>(this IDictionary<K, V> dictionary)
        {
            List<V> list = new List<V>();

            // Duplicate values are kept, one entry per key.
            foreach (KeyValuePair<K, V> pair in dictionary)
                list.Add(pair.Value);

            return list;
        }
    }
}
