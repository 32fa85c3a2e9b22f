// Stand-in for the vendor's collection extensions (ActiproSoftware.DataGrid.Contrib.Wpf): AddRange.
using System.Collections.Generic;

namespace ActiproSoftware.Windows.Extensions
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                collection.Add(item);
            }
        }
    }
}
