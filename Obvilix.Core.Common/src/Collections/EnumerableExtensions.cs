using System.Collections;

namespace Obvilix.Core.Common.Collections;

public static class EnumerableExtensions
{
    /// <summary>
    /// Whether a non-generic sequence holds at least one item.
    /// </summary>
    public static bool Any(this IEnumerable source)
    {
        var enumerator = source.GetEnumerator();

        try
        {
            return enumerator.MoveNext();
        }
        finally
        {
            (enumerator as IDisposable)?.Dispose();
        }
    }
}
