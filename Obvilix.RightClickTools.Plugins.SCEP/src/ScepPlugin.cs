using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.RightClickTools.Plugins.SCEP.Abstractions;

namespace Obvilix.RightClickTools.Plugins.SCEP
{
    /// <summary>
    /// Microsoft Defender Antivirus on a device, over the Defender CIM provider (root\Microsoft\Windows\Defender)
    /// and the device's registry for the exclusion lists.
    /// </summary>
    public class ScepPlugin : IScepPlugin
    {
        private const string DefenderNamespace = @"root\Microsoft\Windows\Defender";

        /// <summary>Registry keys (under HKLM) holding one value per exclusion, by exclusion type.</summary>
        private static readonly string[] ExclusionRoots =
        {
            @"SOFTWARE\Microsoft\Windows Defender\Exclusions",
            @"SOFTWARE\Policies\Microsoft\Windows Defender\Exclusions"
        };

        private static readonly Dictionary<ExclusionType, string> ExclusionKeys = new Dictionary<ExclusionType, string>
        {
            { ExclusionType.Path, "Paths" },
            { ExclusionType.Process, "Processes" },
            { ExclusionType.Extension, "Extensions" },
            { ExclusionType.TemporaryPath, "TemporaryPaths" },
            { ExclusionType.IpAddress, "IpAddresses" }
        };

        private readonly IObvilixCimSessionProvider _sessionProvider;
        private readonly IRegistrySessionProvider _registrySessionProvider;

        public ScepPlugin(IObvilixCimSessionProvider sessionProvider, IRegistrySessionProvider registrySessionProvider)
        {
            _sessionProvider = sessionProvider;
            _registrySessionProvider = registrySessionProvider;
        }

        public void FullSCEPScan(string computerName)
        {
            StartDefenderScan(computerName, ScanType.Full);
        }

        public void UpdateSCEPDefinitions(string computerName)
        {
            var result = _sessionProvider.GetSession(computerName, DefenderNamespace)
                .InvokeMethod("MSFT_MpSignature", "Update");
            CheckReturnValue(result, "Updating the definitions");
        }

        public void GatherSCEPLogs(string computerName)
        {
            // MpCmdRun collects the support logs into a cab under ProgramData\Microsoft\Windows Defender\Support
            var result = _sessionProvider.GetSession(computerName, @"root\cimv2")
                .Win32_Process_CreateProcessHidden("cmd.exe /c \"\"%ProgramFiles%\\Windows Defender\\MpCmdRun.exe\" -GetFiles\"");
            CheckReturnValue(result, "Starting the log collection");
        }

        public DefenderSettings GetDefenderStatus(string computerName)
        {
            var session = _sessionProvider.GetSession(computerName, DefenderNamespace);
            var status = session.QueryInstances("select * from MSFT_MpComputerStatus").FirstOrDefault();
            if (status == null)
            {
                throw new Exception("Microsoft Defender Antivirus status is not available on " + computerName);
            }

            return new DefenderSettings
            {
                ProtectionEnabled = status["AntivirusEnabled"]?.Value as bool?,
                RealTimeProtectionEnabled = status["RealTimeProtectionEnabled"]?.Value as bool?,
                LastSignatureUpdate = status["AntivirusSignatureLastUpdated"]?.Value as DateTime?,
                SignatureVersion = ToVersion(status["AntivirusSignatureVersion"]?.Value),
                LastFullScan = status["FullScanEndTime"]?.Value as DateTime?,
                LastQuickScan = status["QuickScanEndTime"]?.Value as DateTime?,
                DefenderClientVersion = ToVersion(status["AMProductVersion"]?.Value),
                EngineVersion = ToVersion(status["AMEngineVersion"]?.Value)
            };
        }

        public async Task<IEnumerable<DefenderExclusion>> GetDefenderExclusions(string ComputerName)
        {
            var exclusions = new List<DefenderExclusion>();

            using (var baseKey = await _registrySessionProvider.GetSession(ComputerName)
                       .OpenBaseKey(ObvilixRegistryHive.LocalMachine, ObvilixRegistryView.Registry64))
            {
                foreach (var root in ExclusionRoots)
                {
                    foreach (var type in ExclusionKeys)
                    {
                        var location = root + @"\" + type.Value;
                        using (var key = baseKey.OpenSubKey(location, false))
                        {
                            if (key == null)
                            {
                                continue;
                            }

                            foreach (var name in key.GetValueNames().Where(n => !string.IsNullOrEmpty(n)))
                            {
                                exclusions.Add(new DefenderExclusion
                                {
                                    Type = type.Key,
                                    Path = name,
                                    RegLocation = @"HKEY_LOCAL_MACHINE\" + location
                                });
                            }
                        }
                    }
                }
            }

            return exclusions;
        }

        public void AddDefenderExclusion(string ComputerName, string Path, ExclusionType Type)
        {
            string property;
            switch (Type)
            {
                case ExclusionType.Path:
                    property = "ExclusionPath";
                    break;
                case ExclusionType.Process:
                    property = "ExclusionProcess";
                    break;
                case ExclusionType.Extension:
                    property = "ExclusionExtension";
                    break;
                case ExclusionType.IpAddress:
                    property = "ExclusionIpAddress";
                    break;
                default:
                    throw new ArgumentException("Microsoft Defender does not add exclusions of type " + Type);
            }

            var result = _sessionProvider.GetSession(ComputerName, DefenderNamespace)
                .InvokeMethod("MSFT_MpPreference", "Add", new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter { Name = property, Value = new[] { Path } }
                });
            CheckReturnValue(result, "Adding the exclusion");
        }

        public void StartDefenderScan(string computerName, ScanType ScanType)
        {
            var result = _sessionProvider.GetSession(computerName, DefenderNamespace)
                .InvokeMethod("MSFT_MpScan", "Start", new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter { Name = "ScanType", Value = (byte)ScanType }
                });
            CheckReturnValue(result, "Starting the scan");
        }

        private static Version ToVersion(object value)
        {
            return Version.TryParse(value as string, out var version) ? version : null;
        }

        private static void CheckReturnValue(IObvilixCimMethodResult result, string what)
        {
            var value = result?.ReturnValue?.Value;
            if (value != null && Convert.ToInt64(value) != 0)
            {
                throw new Exception(what + " failed with exit code " + value);
            }
        }
    }
}
