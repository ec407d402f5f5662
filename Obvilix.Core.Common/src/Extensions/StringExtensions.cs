using System.Text.RegularExpressions;

namespace Obvilix.Core.Common.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Converts a string to its whole words representation.
    /// </summary>
    /// <param name="self">The string to convert.</param>
    /// <returns>A string that contains the whole words.</returns>
    public static string ToWholeWords(this string self)
    {
        if (string.IsNullOrWhiteSpace(self))
            return string.Empty;

        var words = Regex.Split(self, @"([A-Z]+[a-z]+)",RegexOptions.None,TimeSpan.FromSeconds(3)).Where(x => !string.IsNullOrWhiteSpace(x));

        return string.Join(" ", words).Trim();
    }

    public static uint? ConvertToNullableUint(this string self) => uint.TryParse(self, out var result) ? result : null;

    public static byte[] DecodeBase64Url(this string arg)
    {
        var s = arg;
        s = s.Replace('-', '+'); // 62nd char of encoding
        s = s.Replace('_', '/'); // 63rd char of encoding

        return (s.Length % 4) switch
        {
            0 => Convert.FromBase64String(s), // No padding needed
            2 => Convert.FromBase64String(s + "=="), // Two-character padding needed
            3 => Convert.FromBase64String(s + "="), // One-character padding needed
            _ => throw new InvalidOperationException("Illegal base64url string!"),
        };
    }
}
