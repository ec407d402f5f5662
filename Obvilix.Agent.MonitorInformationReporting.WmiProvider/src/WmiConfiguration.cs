using System.Management.Instrumentation;

// The namespace the installer (ProviderInstall) registers the monitor classes in, hosted by WMI as
// LocalSystem, as the computer inventory provider.
[assembly: WmiConfiguration(@"Root\RalriLor\ObvilixAgent_Monitor", HostingModel = ManagementHostingModel.LocalSystem)]
