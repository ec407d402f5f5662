using System;
using System.IO;
using System.Linq;
using System.Management.Instrumentation;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiProvider;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using Obvilix.Agent.MonitorInformationReporting.WmiProvider;
using Obvilix.Core.Agent.User;
using Obvilix.EndpointInsights.Agent;
using Obvilix.EndpointInsights.Agent.User;
using Xunit;

namespace Obvilix.EndpointInsights.Agent.Tests
{
    /// <summary>
    /// Endpoint Insights on the device as far as it runs without WMI: licence refusal, the settings
    /// the agent plug-in (Obvilix.EndpointInsights.Agent) writes and the providers (Obvilix.Agent.EndpointInsights.WmiProvider, Obvilix.Agent.MonitorInformationReporting.WmiProvider) read, the module names, the dock
    /// XML. The machine is a file registry of this test run and a ProgramData without licences.
    /// </summary>
    public class EndpointInsightsTests : IDisposable
    {
        private static readonly string Machine = Path.Combine(Path.GetTempPath(), "obvilix-ei-tests-" + Guid.NewGuid());
        private const string AgentKey = @"Software\Obvilix Software\Obvilix Agent";

        static EndpointInsightsTests()
        {
            // Mono keeps the machine registry in files; Obvilix.Core.LicenseManager keeps licences under %PROGRAMDATA%.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Machine, "registry"));
            Environment.SetEnvironmentVariable("PROGRAMDATA", Path.Combine(Machine, "programdata"));
        }

        public EndpointInsightsTests()
        {
            using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                hklm.DeleteSubKeyTree(AgentKey, false);
                hklm.CreateSubKey(AgentKey).Dispose();
            }
            Logger.Initialize(WmiGlobals.ProductName, "tests");
        }

        public void Dispose()
        {
            // the providers set the exit code of the process they run in
            Environment.ExitCode = 0;
        }

        [Fact]
        public async Task User_agent_without_a_licence_refuses_and_reports_an_exception()
        {
            TUserAgentAssemblyStatus status = await new ObvilixEndpointInsightsAgentUser().Run();

            Assert.Equal(TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_EXCEPTION, status);
            Assert.Contains("A valid license was not found", File.ReadAllText(Logger.LogFile));
        }

        [Fact]
        public void Computer_provider_setup_reads_every_module_switch_the_agent_wrote_and_refuses_without_a_licence()
        {
            WriteAgentSettings();

            int exitCode = (int)typeof(EI).Assembly.GetType("Obvilix.Agent.EndpointInsights.WmiProvider.Program").GetMethod("Main").Invoke(null, null);

            Assert.Equal(12, exitCode);
            Assert.Equal(19, ComputerUtils.modulesConfigCheck.Count);
            Assert.All(ComputerUtils.modulesConfigCheck, module => Assert.True(module.Value, module.Key.ToString()));
        }

        [Fact]
        public void Monitor_provider_reads_the_monitor_settings_the_agent_keeps_or_adds()
        {
            using (RegistryKey monitor = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(MonitorUtils.RegistryKey))
            {
                monitor.SetValue(MonitorUtils.ActiveMonitorFilterRegName, "ACTIVE");
                monitor.SetValue(MonitorUtils.SwapSerialRegName, 1, RegistryValueKind.DWord);
            }
            MonitorUtils.ActiveMonitorFilter = MonitorUtils.ActiveMonitorFilterRegDefault;
            MonitorUtils.IncludeDefaultMonitors = true;
            MonitorUtils.SwapSerialNumber = false;

            WriteAgentSettings();
            MonitorUtils.ReadDefaultsFromRegistry();

            Assert.Equal("ACTIVE", MonitorUtils.ActiveMonitorFilter);
            Assert.True(MonitorUtils.SwapSerialNumber);
            Assert.False(MonitorUtils.IncludeDefaultMonitors);
        }

        [Fact]
        public void Every_inventory_class_the_computer_provider_publishes_is_a_module_name()
        {
            // Read from the metadata: Mono has no ManagementEntityAttribute to load.
            var classes = new System.Collections.Generic.List<string>();
            using (var pe = new System.Reflection.PortableExecutable.PEReader(File.OpenRead(typeof(EI).Assembly.Location)))
            {
                System.Reflection.Metadata.MetadataReader md = System.Reflection.Metadata.PEReaderExtensions.GetMetadataReader(pe);
                foreach (var handle in md.CustomAttributes)
                {
                    var attribute = md.GetCustomAttribute(handle);
                    if (attribute.Constructor.Kind != System.Reflection.Metadata.HandleKind.MemberReference)
                    {
                        continue;
                    }
                    var ctor = md.GetMemberReference((System.Reflection.Metadata.MemberReferenceHandle)attribute.Constructor);
                    if (ctor.Parent.Kind != System.Reflection.Metadata.HandleKind.TypeReference || md.GetString(md.GetTypeReference((System.Reflection.Metadata.TypeReferenceHandle)ctor.Parent).Name) != "ManagementEntityAttribute")
                    {
                        continue;
                    }
                    // prolog, no fixed arguments, one named argument: property, string, "Name", value
                    var blob = md.GetBlobReader(attribute.Value);
                    blob.ReadUInt16();
                    blob.ReadUInt16();
                    blob.ReadByte();
                    blob.ReadByte();
                    blob.ReadSerializedString();
                    string name = blob.ReadSerializedString();
                    if (name != "EI")
                    {
                        classes.Add(name);
                    }
                }
            }

            Assert.Equal(19, classes.Count);
            Assert.All(classes, name => Assert.Contains(name, Enum.GetNames(typeof(EndpointInsightsModuleType)), StringComparer.OrdinalIgnoreCase));
        }

        [Fact]
        public void Dock_stations_are_read_from_the_xml_in_the_install_folder()
        {
            string installDir = Path.Combine(Machine, "install");
            Directory.CreateDirectory(installDir);
            File.WriteAllText(Path.Combine(installDir, ComputerUtils.DockingStationFileName),
                "<DockingStations>" +
                "<DockingStation><Description>USB-C Dock</Description><DetectMethod>HardwareID</DetectMethod><PNP>USB\\VID_1234&amp;PID_5678&amp;REV_0110</PNP>" +
                "<EIDR>15</EIDR><Manufacturer>Maker</Manufacturer><Model>D1</Model><Name>Dock One</Name></DockingStation>" +
                "<DockingStation><PNP>USB\\VID_1234&amp;PID_9999</PNP></DockingStation>" +
                "</DockingStations>");
            using (RegistryKey agent = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(AgentKey, true))
            {
                agent.SetValue("InstallDir", installDir);
            }

            EndpointInsightsModule.ReadXMLFile();

            Assert.Equal(2, EndpointInsightsModule.goXML.Count);
            EndpointInsightsModule.XMLInfo full = EndpointInsightsModule.goXML[0], bare = EndpointInsightsModule.goXML[1];
            Assert.Equal(new[] { "USB-C Dock", "HardwareID", "15", "Maker", "D1", "Dock One" }, new[] { full.Description, full.DetectMethod, full.EIDR, full.Manufacturer, full.Model, full.Name });
            Assert.Equal(new[] { "DeviceID", WmiGlobals.VendorSource, WmiGlobals.strNotAvailable }, new[] { bare.DetectMethod, bare.EIDR, bare.Name });
            Assert.Equal("1.10", EndpointInsightsModule.CalculateDockVersion(full.PNP));
            Assert.Equal(WmiGlobals.strNotAvailable, EndpointInsightsModule.CalculateDockVersion(bare.PNP));
        }

        [Fact]
        public void Monitor_provider_on_a_virtual_machine_reports_the_whole_width_of_max_resolution()
        {
            // Mono's registry gives subkey names back in lower case, and the provider compares them
            // with the device path as written.
            using (RegistryKey monitors = Registry.LocalMachine.CreateSubKey(@"System\CurrentControlSet\Services\Monitor\Enum"))
            {
                monitors.SetValue("Count", 1, RegistryValueKind.DWord);
                monitors.SetValue("0", @"DISPLAY\vmw0001\5&1&0&uid0");
            }
            using (RegistryKey display = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\display\vmw0001\5&1&0&uid0"))
            {
                display.SetValue("Driver", @"{4d36e96e-e325-11ce-bfc1-08002be10318}\0000");
            }
            using (RegistryKey driver = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{4d36e96e-e325-11ce-bfc1-08002be10318}\0000"))
            {
                driver.SetValue("MaxResolution", "1024,768");
            }
            FieldInfo goMon = typeof(ResolutionDetails).GetField("goMon", BindingFlags.Static | BindingFlags.NonPublic);
            typeof(ResolutionDetails).GetField("Mon_count", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
            goMon.SetValue(null, new ResolutionDetails.Res_data[257]);

            typeof(ResolutionDetails).GetMethod("GetDisplayInfoIfVM", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

            ResolutionDetails.Res_data monitor = ((ResolutionDetails.Res_data[])goMon.GetValue(null))[0];
            Assert.Equal(new[] { "vmw0001", "1024", "768" }, new[] { monitor.EI_MonitorName, monitor.sCurrentRes_Horiz, monitor.sCurrentRes_Vert });
        }

        [Fact]
        public void Monitor_provider_stamps_dates_as_cim_datetime_with_a_signed_offset()
        {
            string date = (string)typeof(ResolutionDetails).GetMethod("CreateWMIDate", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

            Assert.Matches(@"^\d{14}\.000000[+-]\d{3}$", date);
            Assert.Equal(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes, double.Parse(date.Substring(21)));
        }

        /// <summary>
        /// The registry part of the agent plug-in's start (run when the Endpoint Insights licence is
        /// valid, which no licence here can be).
        /// </summary>
        private static void WriteAgentSettings()
        {
            var plugin = new ObvilixEndpointInsightsAgent(new ServiceCollection().BuildServiceProvider(), NullLogger<ObvilixEndpointInsightsAgent>.Instance);
            typeof(ObvilixEndpointInsightsAgent).GetMethod("VerifyEndpointInsightRegistryKeys", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        }

        [Fact]
        public void Verbose_logging_switched_on_on_the_device_stays_on_after_the_agent_starts()
        {
            using (RegistryKey ei = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).CreateSubKey(WmiGlobals.EIRegKey))
            {
                ei.SetValue(WmiGlobals.EIVerboseLoggingRegName, 1, RegistryValueKind.DWord);
            }
            MonitorUtils.VerboseLogging = false;

            WriteAgentSettings();
            MonitorUtils.ReadDefaultsFromRegistry();

            Assert.True(MonitorUtils.VerboseLogging);
        }
    }
}
