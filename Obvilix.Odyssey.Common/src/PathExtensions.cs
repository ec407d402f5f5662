using System;
using System.IO;
using System.Linq;

namespace Obvilix.Odyssey.Common;

public static class PathExtensions
{
    public static (string Head, string Tail) GetPathReversedHeadAndTail(string path)
    {
        // Splits off the last segment: with '\' as separator, "a/b/c" gives ("a\b", "c"). A single
        // segment gives an empty head.
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException("Path cannot be null or empty.", nameof(path));
        }

        // Normalize separators and split the path
        var normalizedPath = path.NormalizePath();
        var parts = normalizedPath.Split(Path.DirectorySeparatorChar);
        var tailIndex = parts.Length - 1;
        var tail = parts[tailIndex];

        // Head = rest of path joined using consistent separator
        var head = string.Join(Path.DirectorySeparatorChar.ToString(), parts.Take(tailIndex)).NormalizePath();

        return (head, tail);
    }

    public static string NormalizePath(this string path)
    {
        // Trims whitespace first and then directory separators, both at each end.
        return path
            .Replace('/', Path.DirectorySeparatorChar)
            .Replace('\\', Path.DirectorySeparatorChar)
            .Trim()
            .Trim([Path.DirectorySeparatorChar]);
    }
}
