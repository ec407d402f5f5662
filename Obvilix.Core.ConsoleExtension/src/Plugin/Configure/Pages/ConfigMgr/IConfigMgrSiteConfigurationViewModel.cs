namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.ConfigMgr;

/// <summary>
/// Configuration for ConfigMgr connection info.
/// </summary>
public interface IConfigMgrSiteConfigurationViewModel : IObvilixConfigurationViewModel
{
    /// <summary>
    /// Site fqdn.
    /// </summary>
    string SmsProvider { get; set; }

    /// <summary>
    /// Site code.
    /// </summary>
    string SiteCode { get; set; }
}
