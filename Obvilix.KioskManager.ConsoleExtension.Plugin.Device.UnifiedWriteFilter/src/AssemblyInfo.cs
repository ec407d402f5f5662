using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.dll")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Obvilix Software")]
[assembly: AssemblyProduct("Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.dll")]
[assembly: AssemblyCopyright("Copyright Â©  2025")]
[assembly: AssemblyTrademark("")]
[assembly: ComVisible(false)]
[assembly: Guid("670f7e72-c7ac-4e5e-af65-c20db52678dc")]
[assembly: AssemblyVersion("5.11.2601.1501")]
[assembly: AssemblyFileVersion("5.11.2601.1501")]
