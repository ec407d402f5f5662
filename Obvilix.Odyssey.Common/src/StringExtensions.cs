/*
 * String helpers for splitting on string separators, case-insensitive comparison and search,
 * taking the text after a separator, adding suffixes, and tidying UNC paths.
 */
using System;
using System.Collections.Generic;

namespace Obvilix.Odyssey.Common;

public static class StringExtensions
{
    public static string[] Split(this string str, string separator, StringSplitOptions options = StringSplitOptions.None)
        => str.Split(new string[] { separator }, options);

    public static string[] SplitIgnoreCase(this string str, string separator, int? maxParts)
    {
        // Unlike string.Split, empty input gives an empty array. A null maxParts means no limit,
        // while maxParts below 2 returns the whole string as one part.
        if (string.IsNullOrEmpty(str))
        {
            return Array.Empty<string>();
        }

        if (string.IsNullOrEmpty(separator) || maxParts < 2)
        {
            return new[] { str };
        }

        var parts = new List<string>();
        var lastIndex = 0;
        int currentIndex;
        var partsCount = 0;
        // The limit leaves room for the final remainder: "aXbxc" split on "x" with maxParts 2
        // gives ["a", "bxc"]. A trailing separator yields a trailing empty part.
        while ((maxParts == null || partsCount < maxParts - 1) && (currentIndex = str.IndexOf(separator, lastIndex, StringComparison.OrdinalIgnoreCase)) != -1)
        {
            parts.Add(str.Substring(lastIndex, currentIndex - lastIndex));
            lastIndex = currentIndex + separator.Length;
            partsCount++;
        }

        parts.Add(str.Substring(lastIndex));

        return parts.ToArray();
    }

    public static string Substring(this string str, string separator, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
    {
        // Returns the text after the first match, or the whole string when there is none:
        // "key=value" with "=" gives "value".
        var index = str.IndexOf(separator, stringComparison);
        if (index >= 0)
        {
            return str.Substring(index + separator.Length);
        }

        return str;
    }

    public static string EndingWith(this string str, string endsWith)
    {
        return str.EndsWith(endsWith) ? str : str + endsWith;
    }

    public static string AppendIf(this string str, bool condition, string stringToAppend)
    {
        return condition ? str + stringToAppend : str;
    }

    public static bool EqualsIgnoreCase(this string str1, string str2)
    {
        // Two nulls are equal; a single null is not.
        return str1?.Equals(str2, StringComparison.InvariantCultureIgnoreCase) ?? str2 == null;
    }

    public static bool ContainsIgnoreCase(this string str1, string str2)
    {
        // A null str1 gives false; a null str2 makes IndexOf throw.
        return str1 != null && str1.IndexOf(str2, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    public static bool IsAnyOfIgnoreCase(this string str, params string[] strings) => Array.Exists(strings, s => string.Equals(str, s, StringComparison.InvariantCultureIgnoreCase));
    /// <summary>
    /// Null becomes empty. After trimming, forward slashes turn into backslashes and trailing
    /// backslashes are removed, so " //host/dir/ " gives \\host\dir.
    /// </summary>
    public static string ParseUncPath(this string uncPath) => (uncPath ?? "").Trim().Replace('/', '\\').TrimEnd('\\');
}
