namespace Obvilix.Core.Common.Authentication;

/// <summary>
/// Represents the functions of an IAccessTokenProvider
/// </summary>
public interface IAccessTokenProvider
{
    /// <summary>
    /// Method to get access token for client connection to the Host
    /// </summary>
    /// <returns></returns>
    string GetAccessToken();
}
