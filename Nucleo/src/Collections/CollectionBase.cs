using System.Collections.ObjectModel;

namespace Nucleo.Collections
{
    /// <summary>
    /// A plain generic collection.
    /// </summary>
    /// <typeparam name="T">The type of the items</typeparam>
    public class CollectionBase<T> : Collection<T>
    {
    }
}
