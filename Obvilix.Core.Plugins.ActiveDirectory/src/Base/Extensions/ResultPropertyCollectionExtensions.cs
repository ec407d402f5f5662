/*
 * Reads one typed value from a directory search result's properties, returning false instead of
 * throwing.
 */
using System.DirectoryServices;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Obvilix.Core.Plugins.Base.Extensions
{
    public static class ResultPropertyCollectionExtensions
    {
        public static bool TryGetValue<T>(this ResultPropertyCollection collection,
          string key, out T result, int index = 0)
        {
            try
            {
                if (collection[key].Count > index)
                {
                    object value = collection[key][index];
                    // A value of another type throws here and ends as false via the empty catch.
                    result = (T)value;
                    return true;
                }
            }
            catch { }
            // Also reached when index is at or past the value count.
            result = default;
            return false;
        }
    }
}
