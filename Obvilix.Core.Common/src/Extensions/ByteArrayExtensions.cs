namespace Obvilix.Core.Common.Extensions;

public static class ByteArrayExtensions
{
    /// <summary>
    /// Produces the URL-safe Base64 alphabet without padding, so the output can sit in a URL or
    /// file name unescaped.
    /// </summary>
    public static string Base64UrlEncode(this byte[] arg)
    {
        return Convert.ToBase64String(arg)
                      .Split('=')[0] // Char '=' is padding, get rid of it.
                      .Replace('+', '-')
                      .Replace('/', '_');
    }
}
