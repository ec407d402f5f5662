using System.Management.Instrumentation;

// The namespace the installer (ProviderInstall) registers the EI classes in, hosted by WMI as
// LocalSystem: the classes read and write HKLM and impersonate the caller themselves.
[assembly: WmiConfiguration(@"Root\RalriLor\ObvilixAgent_Computer", HostingModel = ManagementHostingModel.LocalSystem)]
