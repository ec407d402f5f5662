/*
 * Holds an SMS provider name and a site code as plain strings.
 */
namespace Obvilix.Core.ConsoleExtension.Services.Settings;

internal class ConfigMgrSiteConfiguration
{
    public string SmsProvider { get; set; }

    public string SiteCode { get; set; }
}
