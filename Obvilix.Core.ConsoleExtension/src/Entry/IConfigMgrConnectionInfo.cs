namespace Obvilix.Core.ConsoleExtension.Entry;

/// <summary>
/// Interface for holding the minimum environment variables needed to connect to an SCCM server.
/// </summary>
internal interface IConfigMgrConnectionInfo
{
    /// <summary>
    /// Gets the environment variable for the site code of the ConfigMgr server.
    /// </summary>
    string SiteCode { get; set; }

    /// <summary>
    /// Gets the environment variable for the FQDN (Fully Qualified Domain Name) of the SMS (Site Management Server).
    /// </summary>
    string SmsProvider { get; set;  }
}
