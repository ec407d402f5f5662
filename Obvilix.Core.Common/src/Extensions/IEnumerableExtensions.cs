namespace Obvilix.Core.Common.Extensions;

public static class IEnumerableExtensions
{
	/// <summary>
	/// Joins an enumerable sequence of strings with a specified separator.
	/// </summary>
	/// <param name="self">The enumerable sequence of strings.</param>
	/// <param name="separator">The separator to use (default is an empty string).</param>
	/// <returns>A string that consists of the strings in the enumerable sequence separated by the specified separator.</returns>
	public static string StringJoin(this IEnumerable<string> self, string separator = "")
		=> string.Join(separator, self);

	/// <summary>
    /// Joins an enumerable sequence of characters with a specified separator.
    /// </summary>
    /// <param name="self">The enumerable sequence of characters.</param>
    /// <param name="separator">The separator to use (default is an empty string).</param>
    /// <returns>A string that consists of the characters in the enumerable sequence separated by the specified separator.</returns>
    public static string StringJoin(this IEnumerable<char> self, string separator = "")
		=> string.Join(separator, self);
}
