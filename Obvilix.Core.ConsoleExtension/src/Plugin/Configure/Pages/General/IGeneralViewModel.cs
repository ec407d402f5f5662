namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.General;

/// <summary>
/// ViewModel interface implemented by the ViewModel for the General page of the plugin configuration window.
/// </summary>
public interface IGeneralViewModel : IObvilixConfigurationViewModel
{
    /// <summary>
    /// Whether usage analytics should be gathered and reported.
    /// </summary>
    bool Analytics { get; set; }

    /// <summary>
    /// Whether checks for available bugfix updates should occur when a console extension is executed.
    /// </summary>
    bool CheckForBugfixUpdates { get; set; }

    /// <summary>
    /// Whether checks for available updates should occur when a console extension is executed.
    /// </summary>
    bool CheckForUpdates { get; set; }

    /// <summary>
    /// Whether license verification checks should occur when a console extension is executed.
    /// </summary>
    bool CheckLicenses { get; set; }

    /// <summary>
    /// Whether to perform a reverse dns lookup when any dns lookup is performed, if not ping will resolve the address.
    /// </summary>
    bool DnsReverseLookup { get; set; }

    /// <summary>
    /// Whether the management server has enterprise licensing.
    /// </summary>
    bool Enterprise { get; set; }

    /// <summary>
    /// Folder which contains the console extension.
    /// </summary>
    string InstallPath { get; }

    /// <summary>
    /// The URL of the management server.
    /// </summary>
    string ServerUri { get; set; }

    /// <summary>
    /// Indicated whether an FQDN or IP of the remote console is used when initiating remote actions.
    /// </summary>
    bool Ping { get; set; }

    /// <summary>
    /// Whether to run the obvilix console extension in the console process rather then the web process.
    /// </summary>
    bool RunInConfigMgrConsoleProcess { get; set; }

    /// <summary>
    /// Refresh the console when the ServerUri is changed.
    /// </summary>
    bool ServerUriChanged { get; set; }

    /// <summary>
    /// Whether to use the fqdn of the return address when initiating remote actions.
    /// </summary>
    bool UseFqdn { get; set; }

    /// <summary>
    /// Whether to use the IP address of the return address when initiating remote actions.
    /// </summary>
    bool UseIP { get; set; }

    /// <summary>
    /// Whether to verify WMI when console is launched.
    /// </summary>
    bool VerifyWmi { get; set; }

    /// <summary>
    /// The version of the console extension.
    /// </summary>
    string Version { get; }

    /// <summary>
    /// Folder that contains the obvilix.xml.
    /// </summary>
    string XmlPath { get; }
}
