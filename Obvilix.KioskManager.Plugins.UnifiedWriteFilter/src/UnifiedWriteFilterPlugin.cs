/*
 * Manages the Windows Unified Write Filter (UWF) on a named computer through CIM sessions obtained
 * from the injected session provider. Installing and removing the optional feature starts dism.exe
 * as a hidden remote process in root\cimv2. Every other setting is read or written through the UWF
 * classes in Root\StandardCimv2\embedded: filter, overlay, servicing, registry and volume. Most
 * writes go only to the instance whose CurrentSession is false, so they apply to the next session.
 * ConfigureUnifiedWriteFilter chains these calls into a full reset-then-apply sequence, and
 * ApplyProfile feeds it from profiles kept by the profile provider. Methods hold no state of their
 * own between calls; each one opens the sessions it needs.
 */
#nullable enable

using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter
{
    /// <summary>
    /// Exposes the UWF operations through two interfaces. Nearly every public method takes the
    /// target computer name first and passes it unchanged to the session provider.
    /// </summary>
    public class UnifiedWriteFilterPlugin : IUnifiedWriteFilterPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// Used only by GetOsDrive, to record a failed operating-system query before it falls back
        /// to a default drive.
        /// </summary>
        private readonly ILogger<UnifiedWriteFilterPlugin> _logger;
        /// <summary>
        /// Source of every CIM session. Callers pick the namespace: root\cimv2 for Windows classes,
        /// or the embedded namespace through GetUwfSession.
        /// </summary>
        private readonly IObvilixCimSessionProvider _sessionProvider;
        /// <summary>
        /// Backs the profile methods: ApplyProfile, ListProfiles, SaveProfile and DeleteProfile.
        /// </summary>
        private readonly IUwfProfileProvider _profileProvider;
        /// <summary>
        /// Stores the three dependencies as given; nothing is validated or opened until a method
        /// runs.
        /// </summary>
        public UnifiedWriteFilterPlugin(ILogger<UnifiedWriteFilterPlugin> logger, IObvilixCimSessionProvider sessionProvider, IUwfProfileProvider profileProvider)
        {
            _logger = logger;
            _sessionProvider = sessionProvider;
            _profileProvider = profileProvider;
        }

        /// <summary>
        /// Reads the install state of the Client-UnifiedWriteFilter optional feature. The first
        /// matching Win32_OptionalFeature instance decides the result; if none is returned the
        /// method falls through to Unknown.
        /// </summary>
        public UwfInstallState GetUnifiedWriteFilterFeatureStatus(string name)
        {
            // The session is requested outside the try block, so any failure to open it propagates
            // to the caller rather than being mapped to an install state.
            var session = _sessionProvider.GetSession(name, @"root\cimv2", new ObvilixCimSessionOptions() { PacketPrivacy = true });
            try
            {
                // The query is filtered by feature name, so at most the UWF feature's instance is
                // expected back.
                var uwfFeature = session.QueryInstances(@"select * from win32_optionalfeature where name = 'client-unifiedwritefilter'");
                foreach (var feature in uwfFeature)
                {
                    // Returns on the first instance, and the raw InstallState value is cast
                    // straight to the enum. The loop therefore never reaches a second iteration.
                    return (UwfInstallState)feature["InstallState"].Value;
                }
            }
            catch (ManagementException ex)
            {
                // Only a ManagementException carrying this exact HResult is mapped to Disabled.
                // Any other ManagementException is rethrown, and exceptions of other types are not
                // caught at all.
                if (ex.HResult == -2146233087)
                {
                    // CIM not installed
                    return UwfInstallState.Disabled;
                }

                throw ex;
            }


            // Reached only when the query succeeds but yields no instance.
            return UwfInstallState.Unknown;
        }

        /// <summary>
        /// Starts dism on the target to enable the UWF feature and returns the new process id. With
        /// waitForExit it polls for that process roughly once per second and gives up after timeout
        /// seconds; for example, the default of 120 allows up to 120 polls.
        /// </summary>
        public uint InstallUnifiedWriteFilter(string name, bool waitForExit = false, int timeout = 120)
        {
            var osDrive = GetOsDrive(name);
            var session = _sessionProvider.GetSession(name, @"root\cimv2");
            // The dism path is built on the target's own system drive as reported by GetOsDrive,
            // with C: as the fallback. /all also enables parent features, and /norestart leaves
            // any reboot to the caller.
            var installUwfCommand = osDrive + @"\Windows\System32\dism.exe /online /enable-feature /featurename:Client-UnifiedWriteFilter /all /norestart";
            var currentLocation = osDrive + @"\Windows\System32";
            // The check that follows covers only process creation. dism's own exit code is never
            // read here, so a pid coming back does not mean the feature was enabled.
            var result = session.Win32_Process_CreateProcessHidden(installUwfCommand, currentLocation);
            // The return value is read through as uint?, so a null or non-uint value also counts
            // as failure and throws.
            if ((result.ReturnValue.Value as uint?) != 0)
            {
                throw new Exception("Failed to enable Unified Write Filter with exit code " + result.ReturnValue.Value);
            }

            // The pid comes from the method's out parameters. It is the only handle the wait loop
            // has on the process.
            uint pid = (uint)result.OutParameters["ProcessId"].Value;

            // The wait reruns the same win32_process query by pid until it returns nothing. Each
            // loop pass requeries, sleeps one second and spends one unit of timeout.
            if (waitForExit)
            {
                var proc = session.QueryInstances("select * from win32_process where ProcessId='" + pid + "'");
                // A timeout of zero or less skips the loop entirely, and the check below then
                // throws straight away without any waiting.
                while (proc != null && proc.Count() > 0 && timeout > 0)
                {
                    proc = session.QueryInstances("select * from win32_process where ProcessId='" + pid + "'");
                    Thread.Sleep(1000);
                    timeout -= 1;
                }

                // The check runs on the remaining budget, not on the last query result. Whenever
                // the loop has used up every second, the method throws.
                if (timeout <= 0)
                {
                    throw new Exception("Timed out waiting for " + pid + " to exit");
                }
            }

            return pid;
        }

        /// <summary>
        /// Mirrors InstallUnifiedWriteFilter with dism /disable-feature. It returns 0 without
        /// starting anything when the feature already reports Disabled; otherwise it returns the
        /// dism pid.
        /// </summary>
        public uint RemoveUnifiedWriteFilter(string name, bool waitForExit = false, int timeout = 120)
        {
            var osDrive = GetOsDrive(name);
            var session = _sessionProvider.GetSession(name, @"root\cimv2");
            // The drive lookup and session request above happen before this check, so they still
            // run even when the method returns early.
            var state = GetUnifiedWriteFilterFeatureStatus(name);
            if (state == UwfInstallState.Disabled)
            {
                return 0;
            }

            // Unlike the install command this has no /all switch. It likewise uses /norestart, so
            // a reboot is still needed to finish the change.
            var removeUwfCommand = osDrive + @"\Windows\System32\dism.exe /online /disable-feature /featurename:Client-UnifiedWriteFilter /norestart";
            var currentLocation = osDrive + @"\Windows\System32";
            var result = session.Win32_Process_CreateProcessHidden(removeUwfCommand, currentLocation);
            if ((result.ReturnValue.Value as uint?) != 0)
            {
                throw new Exception("Failed to disable Unified Write Filter with exit code " + result.ReturnValue.Value);
            }

            uint pid = (uint)result.OutParameters["ProcessId"].Value;

            // Uses the same one-second polling and timeout rules as the install path. Here too,
            // only the process-creation return value was checked, not dism's exit code.
            if (waitForExit)
            {
                var proc = session.QueryInstances("select * from win32_process where ProcessId='" + pid + "'");
                while (proc != null && proc.Count() > 0 && timeout > 0)
                {
                    proc = session.QueryInstances("select * from win32_process where ProcessId='" + pid + "'");
                    Thread.Sleep(1000);
                    timeout -= 1;
                }

                if (timeout <= 0)
                {
                    throw new Exception("Timed out waiting for " + pid + " to exit");
                }
            }

            return pid;
        }

        /// <summary>
        /// Calls Enable on every UWF_Filter instance and throws on the first non-zero return. If
        /// the query returns no instances, the method does nothing and raises no error.
        /// </summary>
        public void EnableUnifiedWriteFilter(string name)
        {
            var session = GetUwfSession(name);
            var uwfFilter = session.QueryInstances("select * from uwf_filter");
            foreach (var filter in uwfFilter)
            {
                // A null or non-uint return value becomes a null uint?, which is not equal to 0
                // and so counts as failure.
                var result = session.InvokeMethod(filter, "Enable", null).ReturnValue.Value as uint?;
                if (result != 0)
                {
                    throw new Exception("Failed to enable UWF with exit code " + result);
                }
            }
        }

        /// <summary>
        /// Calls Disable on every UWF_Filter instance, but first returns quietly when the feature
        /// is reported Disabled or Absent. That lets callers disable without checking installation
        /// themselves.
        /// </summary>
        public void DisableUnifiedWriteFilter(string name)
        {
            var session = GetUwfSession(name);
            // The install state is read through its own root\cimv2 session, separate from the UWF
            // session opened just above.
            var installState = GetUnifiedWriteFilterFeatureStatus(name);
            if (installState == UwfInstallState.Disabled || installState == UwfInstallState.Absent)
            {
                return;
            }

            var uwfFilter = session.QueryInstances("select * from uwf_filter");
            foreach (var filter in uwfFilter)
            {
                var result = session.InvokeMethod(filter, "Disable", null).ReturnValue.Value as uint?;
                if (result != 0)
                {
                    throw new Exception("Failed to disable UWF with exit code " + result);
                }
            }
        }

        /// <summary>
        /// Calls ResetSettings on each UWF_Filter instance and throws on any non-zero return. The
        /// exception text is shared with the enable path.
        /// </summary>
        public void ResetUnifedWriteFilterSettings(string name)
        {
            var session = GetUwfSession(name);
            var uwfFilter = session.QueryInstances("select * from uwf_filter");
            foreach (var filter in uwfFilter)
            {
                var result = session.InvokeMethod(filter, "ResetSettings", null).ReturnValue.Value as uint?;
                if (result != 0)
                {
                    throw new Exception("Failed to enable UWF with exit code " + result);
                }
            }
        }

        /// <summary>
        /// Builds a status object from the UWF_Filter instances. With no instances, the
        /// default-constructed status is returned unchanged.
        /// </summary>
        public UnifiedWriteFilterStatus GetWriteFilterStatus(string name)
        {
            var session = GetUwfSession(name);
            var uwfFilter = session.QueryInstances("select * from uwf_filter");
            var uwfStatus = new UnifiedWriteFilterStatus();
            // Each instance overwrites both flags in turn, so when several instances exist the
            // last one enumerated is the one reported.
            foreach (var filter in uwfFilter)
            {
                uwfStatus.CurrentEnabled = (bool)filter["CurrentEnabled"].Value;
                uwfStatus.NextEnabled = (bool)filter["NextEnabled"].Value;
            }
            return uwfStatus;
        }

        /// <summary>
        /// Asks the UWF provider on the target to shut the machine down through the UWF_Filter
        /// ShutdownSystem method. Any non-zero return throws.
        /// </summary>
        public void ShutdownSystem(string name)
        {
            var session = GetUwfSession(name);
            var uwfFilter = session.QueryInstances("select * from uwf_filter");
            foreach (var filter in uwfFilter)
            {
                var result = session.InvokeMethod(filter, "ShutdownSystem", null).ReturnValue.Value as uint?;
                if (result != 0)
                {
                    throw new Exception("Failed to enable UWF with exit code " + result);
                }
            }
        }

        /// <summary>
        /// Same pattern as ShutdownSystem, but invokes the UWF_Filter RestartSystem method.
        /// </summary>
        public void RestartSystem(string name)
        {
            var session = GetUwfSession(name);
            var uwfFilter = session.QueryInstances("select * from uwf_filter");
            foreach (var filter in uwfFilter)
            {
                var result = session.InvokeMethod(filter, "RestartSystem", null).ReturnValue.Value as uint?;
                if (result != 0)
                {
                    throw new Exception("Failed to enable UWF with exit code " + result);
                }
            }
        }

        /// <summary>
        /// Sets the next-session overlay type to Disk. It is equivalent to SetOverlayType with
        /// OverlayType.Disk but has its own error text.
        /// </summary>
        public void UseDiskOverlay(string name)
        {
            var session = GetUwfSession(name);
            var uwfOverlayConfig = session.QueryInstances("select * from UWF_OverlayConfig");
            foreach (var overlay in uwfOverlayConfig)
            {
                // Only the next-session configuration is writable through this path. The instance
                // describing the running session is skipped, so the change takes effect after a
                // restart.
                if ((bool)overlay["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(overlay, "SetType", new ObvilixCimMethodParametersCollection()
                    {
                        new ObvilixCimMethodParameter()
                        {
                            Name = "Type",
                            Value = (uint)OverlayType.Disk,
                        },
                    }).ReturnValue.Value as uint?;
                    if (result != 0)
                    {
                        throw new Exception("Failed to set overlay type to 'disk' with return value " + result);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the next-session overlay type to Ram, following the same pattern as UseDiskOverlay.
        /// </summary>
        public void UseRamOverlay(string name)
        {
            var session = GetUwfSession(name);
            var uwfOverlayConfig = session.QueryInstances("select * from UWF_OverlayConfig");
            foreach (var overlay in uwfOverlayConfig)
            {
                if ((bool)overlay["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(overlay, "SetType", new ObvilixCimMethodParametersCollection()
                    {
                        new ObvilixCimMethodParameter()
                        {
                            Name = "Type",
                            Value = (uint)OverlayType.Ram,
                        },
                    }).ReturnValue.Value as uint?;
                    if (result != 0)
                    {
                        throw new Exception("Failed to set overlay type to 'RAM' with return value " + result);
                    }
                }
            }
        }


        /// <summary>
        /// General form of UseDiskOverlay and UseRamOverlay. The enum value is converted to uint
        /// and passed as the SetType Type parameter.
        /// </summary>
        public void SetOverlayType(string name, OverlayType type)
        {
            var session = GetUwfSession(name);
            var uwfOverlayConfig = session.QueryInstances("select * from UWF_OverlayConfig");
            foreach (var overlay in uwfOverlayConfig)
            {
                // A CurrentSession value that is null or not a bool makes this cast throw, and the
                // same holds wherever the file casts CurrentSession this way.
                if ((bool)overlay["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(overlay, "SetType", new ObvilixCimMethodParametersCollection()
                    {
                        new ObvilixCimMethodParameter()
                        {
                            Name = "Type",
                            Value = (uint)type,
                        },
                    }).ReturnValue.Value as uint?;
                    if (result != 0)
                    {
                        throw new Exception("Failed to set overlay type with return value " + result);
                    }
                }
            }
        }

        /// <summary>
        /// Passes size unchanged as the SetMaximumSize "size" parameter, and only to next-session
        /// overlay configurations. ConfigureUnifiedWriteFilter never sends a value below 1024 here.
        /// </summary>
        public void SetMaximumOverlaySize(string name, uint size)
        {
            var session = GetUwfSession(name);
            var uwfOverlayConfig = session.QueryInstances("select * from UWF_OverlayConfig");
            foreach (var overlay in uwfOverlayConfig)
            {
                if ((bool)overlay["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(overlay, "SetMaximumSize", new ObvilixCimMethodParametersCollection()
                    {
                        new ObvilixCimMethodParameter()
                        {
                            Name = "size",
                            Value = size,
                        },
                    }).ReturnValue.Value as uint?;
                    if (result != 0)
                    {
                        throw new Exception("Failed to set overlay size with return value " + result);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the critical threshold on every UWF_Overlay instance. This class is not filtered by
        /// CurrentSession, so every instance the query returns receives the call.
        /// </summary>
        public void SetOverlayCriticalThreshold(string name, uint size)
        {
            var session = GetUwfSession(name);
            // Queries UWF_Overlay, not UWF_OverlayConfig; the thresholds live on the overlay
            // object itself.
            var uwfOverlayConfig = session.QueryInstances("select * from UWF_Overlay");
            foreach (var overlay in uwfOverlayConfig)
            {
                var result = session.InvokeMethod(overlay, "SetCriticalThreshold", new ObvilixCimMethodParametersCollection()
                {
                    new ObvilixCimMethodParameter()
                    {
                        Name = "size",
                        Value = size,
                    },
                }).ReturnValue.Value as uint?;
                if (result != 0)
                {
                    throw new Exception("Failed to set critical threshold with return value " + result);
                }
            }
        }

        /// <summary>
        /// Same as SetOverlayCriticalThreshold but calls SetWarningThreshold.
        /// ConfigureUnifiedWriteFilter passes 512 less than the critical value.
        /// </summary>
        public void SetOverlayWarningThreshold(string name, uint size)
        {
            var session = GetUwfSession(name);
            var uwfOverlayConfig = session.QueryInstances("select * from UWF_Overlay");
            foreach (var overlay in uwfOverlayConfig)
            {
                var result = session.InvokeMethod(overlay, "SetWarningThreshold", new ObvilixCimMethodParametersCollection()
                {
                    new ObvilixCimMethodParameter()
                    {
                        Name = "size",
                        Value = size,
                    },
                }).ReturnValue.Value as uint?;
                if (result != 0)
                {
                    throw new Exception("Failed to set warning threshold with return value " + result);
                }
            }
        }

        /// <summary>
        /// Splits the UWF_OverlayConfig instances into current-session and next-session settings. A
        /// slot with no matching instance stays at whatever OverlayConfiguration initialises it to.
        /// </summary>
        public OverlayConfiguration GetOverlayConfiguration(string name)
        {
            var session = GetUwfSession(name);
            var uwfOverlayConfig = session.QueryInstances("select * from UWF_OverlayConfig");
            var overlayConfig = new OverlayConfiguration();
            foreach (var overlay in uwfOverlayConfig)
            {
                var config = new SessionConfiguration()
                {
                    Type = (OverlayType)(uint)overlay["Type"].Value,
                    MaximumSize = (uint?)overlay["MaximumSize"].Value,
                };

                // The nullable comparison sends a CurrentSession of false or null into the
                // next-session slot. If several instances land in the same slot, the last one
                // wins.
                if (((bool?)overlay["CurrentSession"].Value) == true)
                {
                    overlayConfig.CurrentSession = config;
                }
                else
                {
                    overlayConfig.NextSession = config;
                }
            }
            return overlayConfig;
        }

        /// <summary>
        /// Calls Enable on the next-session UWF_Servicing instance; any non-zero return throws.
        /// </summary>
        public void EnableServicing(string name)
        {
            var session = GetUwfSession(name);
            var uwfServicing = session.QueryInstances("select * from UWF_Servicing");
            foreach (var servicing in uwfServicing)
            {
                // The current-session servicing instance is left alone, so the change applies only
                // from the next session.
                if ((bool)servicing["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(servicing, "Enable", null).ReturnValue.Value as uint?;
                    if (result != 0)
                    {
                        throw new Exception("Failed to enable servicing with exit code " + result);
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of EnableServicing, calling Disable on the next-session servicing instance.
        /// </summary>
        public void DisableServicing(string name)
        {
            var session = GetUwfSession(name);
            var uwfServicing = session.QueryInstances("select * from UWF_Servicing");
            foreach (var servicing in uwfServicing)
            {
                if ((bool)servicing["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(servicing, "Disable", null).ReturnValue.Value as uint?;
                    if (result != 0)
                    {
                        throw new Exception("Failed to disable servicing with exit code " + result);
                    }
                }
            }
        }

        /// <summary>
        /// Invokes UpdateWindows on the next-session UWF_Servicing instance and throws on any
        /// non-zero return.
        /// </summary>
        public void UpdateWindows(string name)
        {
            var session = GetUwfSession(name);
            var uwfServicing = session.QueryInstances("select * from UWF_Servicing");
            foreach (var servicing in uwfServicing)
            {
                if ((bool)servicing["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(servicing, "UpdateWindows", null).ReturnValue.Value as uint?;
                    if (result != 0)
                    {
                        throw new Exception("Failed to update windows with exit code " + result);
                    }
                }
            }
        }

        /// <summary>
        /// Adds each key as a registry exclusion on the next-session UWF_RegistryFilter and returns
        /// one result per key per matching instance. Failures are collected rather than thrown,
        /// except for unexpected ManagementExceptions. With no next-session instance, the returned
        /// list is empty.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> AddRegistryExclusions(string name, IEnumerable<string> registryKeys)
        {
            var session = GetUwfSession(name);
            var uwfRegistry = session.QueryInstances("select * from UWF_RegistryFilter");
            var results = new List<ObvilixResult<string>>();
            // This foreach has no braces, so its body is the single if statement that follows.
            foreach (var registry in uwfRegistry)
            if ((bool)registry["CurrentSession"].Value == false)
            {
                foreach (var key in registryKeys)
                {
                    uint? result;
                    try
                    {
                        result = session.InvokeMethod(registry, "AddExclusion", new ObvilixCimMethodParametersCollection()
                        {
                            new ObvilixCimMethodParameter()
                            {
                                Name = "RegistryKey",
                                Value = key,
                            }
                        }).ReturnValue.Value as uint?;
                    }
                    catch (ManagementException ex)
                    {
                        // Only this HResult is turned into success. Any other ManagementException
                        // escapes, and the results gathered so far are lost with it.
                        if(ex.HResult == -2146233087)
                        {
                            // Already exists
                            result = 0;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                    
                    // A null return value also lands in the failure branch, because null != 0
                    // holds for uint?.
                    if (result != 0)
                    {
                        // The failed key is stored in Result so callers can tell which entry
                        // failed without parsing the message.
                        var failure = ObvilixResult<string>.Failure($"Failed to add {key} with exit code {result}", null, null);
                        failure.Result = key;
                        results.Add(failure);
                    }
                    else
                    {
                        results.Add(ObvilixResult<string>.Success($"Successfully added {key}"));
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Removes one key from the next-session registry exclusions and throws on a non-zero
        /// return, unlike the batch methods, which collect per-item results.
        /// </summary>
        public void RemoveRegistryExclusion(string name, string registryKey)
        {
            var session = GetUwfSession(name);
            var uwfRegistry = session.QueryInstances("select * from UWF_RegistryFilter");
            foreach (var registry in uwfRegistry)
            {
                if ((bool)registry["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(registry, "RemoveExclusion", new ObvilixCimMethodParametersCollection()
                    {
                        new ObvilixCimMethodParameter()
                        {
                            Name = "RegistryKey",
                            Value = registryKey,
                        }
                    }).ReturnValue.Value as uint?;

                    if (result != 0)
                    {
                        throw new Exception("Failed to remove registry exclusion with exit code " + result);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the next-session exclusion list with GetExclusions, then removes each entry one at
        /// a time. It returns one result per entry, with the key as the success message or in the
        /// failure's Result.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> RemoveAllRegistryExclusions(string name)
        {
            var session = GetUwfSession(name);
            var uwfRegistry = session.QueryInstances("select * from UWF_RegistryFilter");
            var results = new List<ObvilixResult<string>>();
            foreach (var registry in uwfRegistry)
            {
                if ((bool)registry["CurrentSession"].Value == false)
                {
                    // If ExcludedKeys is absent or is not an IEnumerable<ManagementBaseObject>,
                    // the as cast yields null and nothing is removed for this instance.
                    var exclusions = session.InvokeMethod(registry, "GetExclusions", null).OutParameters["ExcludedKeys"].Value as IEnumerable<ManagementBaseObject>;
                    if(exclusions != null)
                    {
                        foreach (var exclusion in exclusions)
                        {
                            // Each entry's own RegistryKey property is sent back unchanged, so the
                            // removal matches the exclusion exactly as the provider reported it.
                            var result = session.InvokeMethod(registry, "RemoveExclusion", new ObvilixCimMethodParametersCollection()
                            {
                                new ObvilixCimMethodParameter()
                                {
                                    Name = "RegistryKey",
                                    Value = (exclusion["RegistryKey"] as string)!,
                                }
                            }).ReturnValue.Value as uint?;

                            // Only an exact return of 0 counts as success; null and every other
                            // value go to the failure branch.
                            if (result == 0)
                            {
                                results.Add(ObvilixResult<string>.Success(exclusion["RegistryKey"] as string));
                            }
                            else
                            {
                                var failure = ObvilixResult<string>.Failure($"Failed to remove {exclusion["RegistryKey"] as string} with exit code {result}", null, null);
                                failure.Result = exclusion["RegistryKey"] as string;
                                results.Add(failure);
                            }
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Collects the RegistryKey of every next-session registry exclusion. An empty list means
        /// no exclusions, or no next-session instance was found.
        /// </summary>
        public IEnumerable<string> GetRegistryExclusions(string name)
        {
            var session = GetUwfSession(name);
            var uwfRegistry = session.QueryInstances("select * from UWF_RegistryFilter");
            var exclusions = new List<string>();
            foreach (var registry in uwfRegistry)
            {
                if ((bool)registry["CurrentSession"].Value == false)
                {
                    var queryExclusions = session.InvokeMethod(registry, "GetExclusions", null).OutParameters["ExcludedKeys"].Value as IEnumerable<ManagementBaseObject>;
                    if (queryExclusions != null)
                    {
                        foreach (var exclusion in queryExclusions)
                        {
                            // The as string cast can add null if an entry's RegistryKey is not a
                            // string.
                            exclusions.Add(exclusion["RegistryKey"] as string);
                        }
                    }
                }
            }

            return exclusions;
        }

        /// <summary>
        /// Asks each next-session UWF_RegistryFilter whether registryKey is excluded. It returns
        /// one dictionary per instance holding the queried key and the raw bFound value.
        /// </summary>
        public IEnumerable<IDictionary<string, object>> FindExclusion(string name, string registryKey)
        {
            var session = GetUwfSession(name);
            var uwfRegistry = session.QueryInstances("select * from UWF_RegistryFilter");
            var returnValue = new List<Dictionary<string, object>>();
            foreach (var registry in uwfRegistry)
            {
                if ((bool)registry["CurrentSession"].Value == false)
                {
                    var result = session.InvokeMethod(registry, "FindExclusion", new ObvilixCimMethodParametersCollection()
                    {
                        new ObvilixCimMethodParameter()
                        {
                            Name = "RegistryKey",
                            Value = registryKey,
                        }
                    });

                    // bFound is passed through unconverted, so callers receive whatever object the
                    // provider returned.
                    returnValue.Add(new Dictionary<string, object>()
                    {
                        { "RegistryKey", registryKey },
                        { "Found", result.OutParameters["bFound"].Value }
                    });
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Calls CommitRegistry once for each value name under registryKey, on each next-session
        /// registry filter. Every outcome is recorded and none are thrown; an empty registryValues
        /// yields an empty result.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> CommitRegistryValues(string name, string registryKey, List<string> registryValues)
        {
            var session = GetUwfSession(name);
            var uwfRegistry = session.QueryInstances("select * from UWF_RegistryFilter");
            var results = new List<ObvilixResult<string>>();
            foreach (var registry in uwfRegistry)
            {
                if ((bool)registry["CurrentSession"].Value == false)
                {
                    foreach (var registryValue in registryValues)
                    {
                        // The key and the value name go as two separate parameters; the value name
                        // is not appended to the key.
                        var commit = session.InvokeMethod(registry, "CommitRegistry", new ObvilixCimMethodParametersCollection()
                        {
                            new ObvilixCimMethodParameter()
                            {
                                Name = "RegistryKey",
                                Value = registryKey,
                            },
                            new ObvilixCimMethodParameter()
                            {
                                Name = "ValueName",
                                Value = registryValue,
                            }
                        });

                        // Failures are reported through the message-only Failure overload, without
                        // the Result field that AddRegistryExclusions fills.
                        if ((commit.ReturnValue.Value as uint?) == 0)
                        {
                            results.Add(ObvilixResult<string>.Success($"Successfully committed {registryValue} under {registryKey}"));
                        }
                        else
                        {
                            results.Add(ObvilixResult<string>.Failure($"Failed to commit {registryValue} under {registryKey} with exit code {commit.ReturnValue.Value as uint?}"));
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Same flow as CommitRegistryValues but calls CommitRegistryDeletion for each value name
        /// under registryKey.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> CommitRegistryDeletion(string name, string registryKey, List<string> registryValues)
        {
            var session = GetUwfSession(name);
            var uwfRegistry = session.QueryInstances("select * from UWF_RegistryFilter");
            var results = new List<ObvilixResult<string>>();
            foreach (var registry in uwfRegistry)
            {
                if ((bool)registry["CurrentSession"].Value == false)
                {
                    foreach (var registryValue in registryValues)
                    {
                        var commit = session.InvokeMethod(registry, "CommitRegistryDeletion", new ObvilixCimMethodParametersCollection()
                        {
                            new ObvilixCimMethodParameter()
                            {
                                Name = "RegistryKey",
                                Value = registryKey,
                            },
                            new ObvilixCimMethodParameter()
                            {
                                Name = "ValueName",
                                Value = registryValue,
                            }
                        });

                        if ((commit.ReturnValue.Value as uint?) == 0)
                        {
                            results.Add(ObvilixResult<string>.Success($"Successfully deleted {registryValue} under {registryKey}"));
                        }
                        else
                        {
                            results.Add(ObvilixResult<string>.Failure($"Failed to delete {registryValue} under {registryKey} with exit code {commit.ReturnValue.Value as uint?}"));
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Marks a volume as protected for the next session and returns a status message. Volume
        /// may be a drive letter such as "D:" or a path of the form \\?\ plus the UWF VolumeName.
        /// If no volume matches, the method throws.
        /// </summary>
        public string ProtectVolume(string name, string Volume)
        {
            var volume = Volume;

            var session = GetUwfSession(name);
            var protectableVolumes = session.QueryInstances("select * from uwf_volume");

            // Try to find the volume in the list of protectable volumes.
            foreach (var protectableVolume in protectableVolumes)
            {
                if ((bool)protectableVolume["CurrentSession"].Value == false)
                {
                    // Matching ignores case and accepts either form. For example, "d:" matches a
                    // volume whose DriveLetter is "D:".
                    if (string.Equals(volume, "\\\\?\\" + (string)protectableVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(volume, (string)protectableVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        // Returning early here means Protect is never invoked twice on an already
                        // protected next-session volume.
                        if ((bool)protectableVolume["Protected"].Value)
                        {
                            return "Volume already protected";
                        }
                        var result = session.InvokeMethod(protectableVolume, "Protect", null).ReturnValue.Value as uint?;
                        if (result != 0)
                        {
                            throw new Exception("Failed to protect volume with return value " + result);
                        }

                        return "Successfully protected volume";
                    }
                }
            }

            // If the volume was not in the list of protectable volumes,
            // we may have a DeviceID or volume name formatted as GUID, e.g. {33e1c7a8-0006-0000-0000-101f00000000}
            // We should attempt to get the mapped drive letter from the volume and then find the matching volume
            // in the list of protectable volumes.
            var cimv2Session = _sessionProvider.GetSession(name, @"root\cimv2");
            // This fallback runs only when the first pass found no next-session UWF volume
            // matching the input.
            var volumesCim = cimv2Session.QueryInstances("select * from Win32_Volume");

            // The fallback only proceeds when the input equals a volume's drive letter. It then
            // pairs the Win32_Volume to a UWF volume by its volume name.
            foreach (var volumeCim in volumesCim)
            {
                var driveLetter = volumeCim["DriveLetter"].Value as string;
                // This assumes DeviceID has the form \\?\Volume{GUID}\. Skipping the
                // four-character \\?\ prefix and taking 44 characters yields "volume{" (7) plus a
                // 36-character GUID plus "}" (1). A DeviceID shorter than 48 characters makes
                // Substring throw.
                var volumeName = (volumeCim["DeviceID"].Value as string).ToLower().Substring(4, 44);
                if (driveLetter != null && (volume.ToLower() == driveLetter.ToLower()))
                {
                    foreach (var protectableVolume in protectableVolumes)
                    {
                        // Unlike the first pass, this loop ignores CurrentSession, so it can match
                        // a volume known only through its current-session instance.
                        if ((protectableVolume["VolumeName"].Value as string).ToLower() == volumeName)
                        {
                            // Builds a next-session UWF_Volume instance by copying the matched
                            // volume's properties with CurrentSession forced to false. Protect is
                            // then invoked on that instance; the using block disposes it
                            // afterwards.
                            using (var volumeInstance = GetUwfSession(name).CreateInstance("UWF_Volume", new Dictionary<string, object>
                            {
                                { "CurrentSession", false },
                                { "DriveLetter", protectableVolume["DriveLetter"].Value },
                                { "VolumeName", protectableVolume["VolumeName"].Value },
                                { "BindByDriveLetter", protectableVolume["BindByDriveLetter"].Value },
                                { "CommitPending", protectableVolume["CommitPending"].Value },
                                { "Protected", protectableVolume["Protected"].Value }
                            }))
                            {
                                // The Protect call goes through the earlier session, while the
                                // instance was created through a fresh GetUwfSession session.
                                var result = session.InvokeMethod(volumeInstance, "Protect", null).ReturnValue.Value as uint?;
                                if (result != 0)
                                {
                                    throw new Exception("Failed to protect volume with return value " + result);
                                }

                                return "Successfully protected volume";
                            }
                        }
                    }
                }
            }

            // Reached when neither pass matched the input, including input that is neither a drive
            // letter nor a \\?\ volume name.
            throw new Exception("Failed to find volume to protect");
        }

        /// <summary>
        /// Protects each lettered NTFS volume whose DriveType is 3, by looking up its UWF_Volume
        /// instance through the volume name. Any non-zero Protect return throws and stops the
        /// remaining volumes.
        /// </summary>
        public void ProtectAllVolumes(string name)
        {
            var cimv2Session = _sessionProvider.GetSession(name, @"root\cimv2");
            // The WQL filter keeps only volumes with a drive letter, DriveType 3 and an NTFS file
            // system; the same DriveType value is used by GetCompatibleVolumes.
            var volumes = cimv2Session.QueryInstances("select DeviceID from win32_volume where DriveLetter != null and drivetype = '3' and filesystem = 'NTFS'");
            foreach (var volume in volumes)
            {
                var deviceId = volume["DeviceID"].Value as string;
                // For example, "\\?\Volume{g}\" loses its prefix and then every remaining
                // backslash, leaving "Volume{g}" to compare against UWF_Volume.VolumeName.
                string volumeName = deviceId.Replace("\\\\?\\", "").Replace("\\", ""); // required because deviceId returned with scopes in different places

                var session = GetUwfSession(name);
                // There is no CurrentSession filter here, so every UWF_Volume instance with that
                // name gets a Protect call.
                var uwfVolumes = session.QueryInstances("select * from uwf_volume where VolumeName = '" + volumeName + "'");

                foreach (var uwfVolume in uwfVolumes)
                {
                    try
                    {
                        // Protect is invoked through the root\cimv2 session on an instance that
                        // came from the UWF session.
                        var result = cimv2Session.InvokeMethod(uwfVolume, "Protect", null).ReturnValue.Value as uint?;
                        if (result != 0)
                        {
                            throw new Exception("Failed to protect volume " + uwfVolume["VolumeName"]);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Unprotects matching next-session volumes. The literal "all" selects every one; otherwise
        /// a drive letter or a \\?\ volume name selects a volume. No match is not an error.
        /// </summary>
        public void UnprotectVolume(string name, string Volume)
        {
            var volume = Volume;

            var session = GetUwfSession(name);
            var protectableVolumes = session.QueryInstances("select * from uwf_volume");
            foreach (var protectableVolume in protectableVolumes)
            {
                var currentSession = (bool)protectableVolume["CurrentSession"].Value;
                if (currentSession == false)
                {
                    // The "all" check is an exact, case-sensitive comparison, while the other two
                    // comparisons ignore case. The same applies to the bind-by-drive-letter and
                    // exclusion-removal methods.
                    if (volume == "all" || string.Equals(volume, "\\\\?\\" + (string)protectableVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(volume, (string)protectableVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        var result = session.InvokeMethod(protectableVolume, "Unprotect", null).ReturnValue.Value as uint?;
                        if (result != 0)
                        {
                            throw new Exception("Failed to unprotect volume " + protectableVolume["DriveLetter"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports the next-session Protected flag of the first matching volume, matched by drive
        /// letter or \\?\ volume name.
        /// </summary>
        public bool VolumeIsProtected(string name, string Volume)
        {
            var volume = Volume;

            var session = GetUwfSession(name);
            var protectableVolumes = session.QueryInstances("select * from uwf_volume");
            foreach (var protectableVolume in protectableVolumes)
            {
                var currentSession = (bool)protectableVolume["CurrentSession"].Value;
                if (currentSession == false)
                {
                    if (string.Equals(volume, "\\\\?\\" + (string)protectableVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(volume, (string)protectableVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        // A Protected value that is missing or not a bool reads as not protected.
                        var result = protectableVolume["Protected"].Value as bool?;
                        return result ?? false;
                    }
                }
            }

            // Thrown when no next-session volume matched, so a false return always means a volume
            // was found.
            throw new Exception("Failed to find protection status");
        }

        /// <summary>
        /// Sets SetBindByDriveLetter to true on matching next-session volumes; "all" matches every
        /// one. Any non-zero return throws.
        /// </summary>
        public void EnableBindByDriveLetter(string name, string Volume)
        {
            var volume = Volume;
            var session = GetUwfSession(name);
            var protectableVolumes = session.QueryInstances("select * from uwf_volume");
            foreach (var protectableVolume in protectableVolumes)
            {
                var currentSession = (bool)protectableVolume["CurrentSession"].Value;
                if (currentSession == false)
                {
                    if (volume == "all" || string.Equals(volume, "\\\\?\\" + (string)protectableVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(volume, (string)protectableVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        // The parameter name bBindByDriveLetter must match the provider's method
                        // signature exactly.
                        var result = session.InvokeMethod(protectableVolume, "SetBindByDriveLetter", new ObvilixCimMethodParametersCollection()
                        {
                            new ObvilixCimMethodParameter()
                            {
                                Name = "bBindByDriveLetter",
                                Value = true,
                            }
                        }).ReturnValue.Value as uint?;

                        if (result != 0)
                        {
                            throw new Exception($"Failed to enable bind by drive letter for volume {Volume}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of EnableBindByDriveLetter that passes false for the next session.
        /// </summary>
        public void DisableBindByDriveLetter(string name, string Volume)
        {
            var volume = Volume;
            var session = GetUwfSession(name);
            var protectableVolumes = session.QueryInstances("select * from uwf_volume");
            foreach (var protectableVolume in protectableVolumes)
            {
                var currentSession = (bool)protectableVolume["CurrentSession"].Value;
                if (currentSession == false)
                {
                    if (volume == "all" || string.Equals(volume, "\\\\?\\" + (string)protectableVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(volume, (string)protectableVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        var result = session.InvokeMethod(protectableVolume, "SetBindByDriveLetter", new ObvilixCimMethodParametersCollection()
                        {
                            new ObvilixCimMethodParameter()
                            {
                                Name = "bBindByDriveLetter",
                                Value = false,
                            }
                        }).ReturnValue.Value as uint?;

                        if (result != 0)
                        {
                            throw new Exception($"Failed to disable bind by drive letter for volume {Volume}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a file exclusion for each path. Each path is split into a volume part and a
        /// volume-relative part, and AddExclusion is called on each next-session UWF_Volume that
        /// matches the volume part. A path that matches no volume produces no result entry, so the
        /// result can be shorter than the input.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> AddFileExclusions(string name, IEnumerable<string> paths)
        {
            // In this verbatim regex, \\\\ matches two backslashes, \? a literal question mark, \\
            // one backslash, and [^\\]+ the run up to the next backslash. For example,
            // "\\?\volume{x}\logs\a.txt" yields drive "\\?\volume{x}".
            var volumePrefix = @"\\\\\?\\[^\\]+"; // volume prefix
            // Matches a word character followed by a colon, so "c:\kiosk\log.txt" yields "c:".
            // Neither pattern is anchored, so a match may also be found later in the string.
            var driveLetterPrefix = @"\w:"; // only Windows style paths
            var volumePrefixRegex = new Regex(volumePrefix, RegexOptions.IgnoreCase);
            var driveLetterPrefixRegex = new Regex(driveLetterPrefix, RegexOptions.IgnoreCase);
            var drive = "";
            var relativePath = "";

            var results = new List<ObvilixResult<string>>();

            foreach (var path in paths)
            {
                // The whole path is lowercased, so the relative path sent to the provider is
                // lowercase too.
                var exclusion = path.ToLower();

                // The volume form is tried first, so a \\?\ path is never split by the
                // drive-letter pattern.
                if (volumePrefixRegex.IsMatch(exclusion))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(exclusion, volumePrefix);
                    drive = matching.Groups[0].Value;
                    // The relative part is taken by skipping as many characters as the match is
                    // long. For "c:\kiosk\log.txt" that leaves "\kiosk\log.txt".
                    relativePath = exclusion.Substring(matching.Groups[0].Length);
                }
                else if (driveLetterPrefixRegex.IsMatch(exclusion))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(exclusion, driveLetterPrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = exclusion.Substring(matching.Groups[0].Length);
                }
                else
                {
                    results.Add(ObvilixResult<string>.Failure($"Failed to resolve {exclusion}"));
                    continue;
                }

                // The session and the volume list are fetched again for every path, not once per
                // call.
                var session = GetUwfSession(name);
                var uwfVolumes = session.QueryInstances("select * from uwf_volume");
                // A path whose drive matches several next-session instances produces one result
                // per match.
                foreach (var uwfVolume in uwfVolumes)
                {
                    var currentSession = (bool)uwfVolume["CurrentSession"].Value;
                    if (currentSession == false)
                    {
                        // Drive comparison ignores case and accepts either the drive letter or
                        // "\\?\" plus VolumeName, the same two forms ProtectVolume accepts.
                        if (string.Equals(drive, "\\\\?\\" + (string)uwfVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(drive, (string)uwfVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                        {
                            uint? result;
                            try
                            {
                                result = session.InvokeMethod(uwfVolume, "AddExclusion", new ObvilixCimMethodParametersCollection()
                                {
                                    new ObvilixCimMethodParameter()
                                    {
                                        Name = "FileName",
                                        Value = relativePath,
                                    }
                                }).ReturnValue.Value as uint?;
                            }
                            catch (ManagementException ex)
                            {
                                // As in AddRegistryExclusions, only this HResult counts as
                                // success; other ManagementExceptions propagate and discard the
                                // results gathered so far.
                                if (ex.HResult == -2146233087)
                                {
                                    // Already exists
                                    result = 0;
                                }
                                else
                                {
                                    throw ex;
                                }
                            }

                            // The failure message leaves out the return value, unlike the registry
                            // and commit variants.
                            if (result != 0)
                            {
                                results.Add(ObvilixResult<string>.Failure($"Failed to add exclusion for {exclusion}"));
                            }
                            else
                            {
                                results.Add(ObvilixResult<string>.Success($"Successfully added exclusion for {exclusion}"));
                            }
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Removes file exclusions, parsing and matching each path exactly as AddFileExclusions
        /// does. It calls RemoveExclusion on the matching next-session volumes and records one
        /// result per match; unparsable paths produce a failure entry.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> RemoveFileExclusions(string name, IEnumerable<string> paths)
        {
            var volumePrefix = @"\\\\\?\\[^\\]+"; // volume prefix
            var driveLetterPrefix = @"\w:"; // only Windows style paths
            var volumePrefixRegex = new Regex(volumePrefix, RegexOptions.IgnoreCase);
            var driveLetterPrefixRegex = new Regex(driveLetterPrefix, RegexOptions.IgnoreCase);
            var drive = "";
            var relativePath = "";

            var results = new List<ObvilixResult<string>>();

            foreach (var path in paths)
            {
                var exclusion = path.ToLower();

                if (volumePrefixRegex.IsMatch(exclusion))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(exclusion, volumePrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = exclusion.Substring(matching.Groups[0].Length);
                }
                else if (driveLetterPrefixRegex.IsMatch(exclusion))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(exclusion, driveLetterPrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = exclusion.Substring(matching.Groups[0].Length);
                }
                else
                {
                    results.Add(ObvilixResult<string>.Failure($"Failed to resolve {exclusion}"));
                    continue;
                }

                var session = GetUwfSession(name);
                var uwfVolumes = session.QueryInstances("select * from uwf_volume");
                foreach (var uwfVolume in uwfVolumes)
                {
                    var currentSession = (bool)uwfVolume["CurrentSession"].Value;
                    if (currentSession == false)
                    {
                        if (string.Equals(drive, "\\\\?\\" + (string)uwfVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(drive, (string)uwfVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                        {
                            // There is no ManagementException handling on this call, so provider
                            // exceptions propagate directly.
                            var result = session.InvokeMethod(uwfVolume, "RemoveExclusion", new ObvilixCimMethodParametersCollection()
                            {
                                new ObvilixCimMethodParameter()
                                {
                                    Name = "FileName",
                                    Value = relativePath,
                                }
                            }).ReturnValue.Value as uint?;

                            // A null or non-zero return is recorded as a failure without stopping
                            // the remaining paths.
                            if (result != 0)
                            {
                                results.Add(ObvilixResult<string>.Failure($"Failed to remove exclusion for {exclusion}"));
                            }
                            else
                            {
                                results.Add(ObvilixResult<string>.Success($"Successfully removed exclusion for {exclusion}"));
                            }
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Calls RemoveAllExclusions on the matching next-session volumes; "all" selects every
        /// volume. It throws on the first non-zero return, and earlier volumes stay cleared.
        /// </summary>
        public void RemoveAllFileExclusions(string name, string volume)
        {
            var session = GetUwfSession(name);
            var uwfVolumes = session.QueryInstances("select * from uwf_volume");
            foreach (var uwfVolume in uwfVolumes)
            {
                var currentSession = (bool)uwfVolume["CurrentSession"].Value;
                if (currentSession == false)
                {
                    // ConfigureUnifiedWriteFilter passes drive letters here, which match through
                    // the DriveLetter comparison.
                    if (volume == "all" || string.Equals(volume, "\\\\?\\" + (string)uwfVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(volume, (string)uwfVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        var result = session.InvokeMethod(uwfVolume, "RemoveAllExclusions", null).ReturnValue.Value as uint?;
                        if (result != 0)
                        {
                            throw new Exception("Failed to remove all exclusions for " + volume);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether each path is excluded, using the same prefix split as AddFileExclusions.
        /// Each match adds a Success whose dictionary holds the raw bFound value and the lowercased
        /// path, so Success here means the query ran, not that the path is excluded.
        /// </summary>
        public IEnumerable<ObvilixResult<IDictionary<string, object>>> FindFileExclusions(string name, IEnumerable<string> filePaths)
        {
            var results = new List<ObvilixResult<IDictionary<string, object>>>();
            var volumePrefix = @"\\\\\?\\[^\\]+"; // volume prefix
            var driveLetterPrefix = @"\w:"; // only Windows style paths
            var volumePrefixRegex = new Regex(volumePrefix, RegexOptions.IgnoreCase);
            var driveLetterPrefixRegex = new Regex(driveLetterPrefix, RegexOptions.IgnoreCase);

            // Unlike the add and remove methods, the volume list is read once and reused for every
            // path.
            var session = GetUwfSession(name);
            var uwfVolumes = session.QueryInstances("select * from uwf_volume");

            foreach (var filePath in filePaths)
            {
                // The lowercased path is also the value reported back under FilePath.
                var path = filePath.ToLower();
                var drive = "";
                var relativePath = "";

                if (volumePrefixRegex.IsMatch(path))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(path, volumePrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = path.Substring(matching.Groups[0].Length);
                }
                else if (driveLetterPrefixRegex.IsMatch(path))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(path, driveLetterPrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = path.Substring(matching.Groups[0].Length);
                }
                else
                {
                    // This overload places the message third, after two null arguments, unlike the
                    // one-argument Failure calls elsewhere.
                    results.Add(ObvilixResult<IDictionary<string, object>>.Failure(null, null, $"Failed to resolve {path}"));
                    continue;
                }

                // A path on a volume with no next-session instance adds nothing, so its absence in
                // the results shows that no volume matched.
                foreach (var uwfVolume in uwfVolumes)
                {
                    var currentSession = (bool)uwfVolume["CurrentSession"].Value;
                    if (currentSession == false)
                    {
                        if (string.Equals(drive, "\\\\?\\" + (string)uwfVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(drive, (string)uwfVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                        {
                            var result = session.InvokeMethod(uwfVolume, "FindExclusion", new ObvilixCimMethodParametersCollection()
                            {
                                new ObvilixCimMethodParameter()
                                {
                                    Name = "FileName",
                                    Value = relativePath,
                                }
                            });

                            // Only FindExclusion's out parameter is read; its return value is not
                            // checked.
                            results.Add(ObvilixResult<IDictionary<string, object>>.Success(new Dictionary<string, object>()
                            {
                                { "Found", result.OutParameters["bFound"].Value },
                                { "FilePath", path },
                            }));
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Commits each path's current overlay contents to the underlying volume through the
        /// UWF_Volume CommitFile method. Paths are split as in AddFileExclusions, and one result is
        /// recorded per matching next-session volume.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> CommitFiles(string name, IEnumerable<string> paths)
        {
            var results = new List<ObvilixResult<string>>();
            var session = GetUwfSession(name);
            var uwfVolumes = session.QueryInstances("select * from uwf_volume");

            foreach (var filePath in paths)
            {
                // The regexes are rebuilt for each path, but the matching behaves the same as in
                // the other file methods.
                var path = filePath.ToLower();
                var volumePrefix = @"\\\\\?\\[^\\]+"; // volume prefix
                var driveLetterPrefix = @"\w:"; // only Windows style paths
                var volumePrefixRegex = new Regex(volumePrefix, RegexOptions.IgnoreCase);
                var driveLetterPrefixRegex = new Regex(driveLetterPrefix, RegexOptions.IgnoreCase);
                var drive = "";
                var relativePath = "";

                if (volumePrefixRegex.IsMatch(path))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(path, volumePrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = path.Substring(matching.Groups[0].Length);
                }
                else if (driveLetterPrefixRegex.IsMatch(path))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(path, driveLetterPrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = path.Substring(matching.Groups[0].Length);
                }
                else
                {
                    results.Add(ObvilixResult<string>.Failure($"Failed to parse {path}"));
                    continue;
                }

                foreach (var uwfVolume in uwfVolumes)
                {
                    var currentSession = (bool)uwfVolume["CurrentSession"].Value;
                    if (currentSession == false)
                    {
                        if (string.Equals(drive, "\\\\?\\" + (string)uwfVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(drive, (string)uwfVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                        {
                            // The lowercased relative path is what gets committed; for example,
                            // "C:\Data\A.txt" is sent as "\data\a.txt".
                            var result = session.InvokeMethod(uwfVolume, "CommitFile", new ObvilixCimMethodParametersCollection()
                            {
                                new ObvilixCimMethodParameter()
                                {
                                    Name = "FileName",
                                    Value = relativePath,
                                }
                            }).ReturnValue.Value as uint?;

                            // The error code is kept in the failure message so callers can tell
                            // provider errors apart.
                            if (result != 0)
                            {
                                results.Add(ObvilixResult<string>.Failure($"Failed to commit {path} with error code {result}"));
                            }
                            else
                            {
                                results.Add(ObvilixResult<string>.Success($"Successfully committed {path}"));
                            }
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Same flow as CommitFiles but calls CommitFileDeletion, recording one result per matching
        /// next-session volume.
        /// </summary>
        public IEnumerable<ObvilixResult<string>> CommitFileDeletions(string name, IEnumerable<string> paths)
        {
            var session = GetUwfSession(name);
            var uwfVolumes = session.QueryInstances("select * from uwf_volume");
            var results = new List<ObvilixResult<string>>();

            foreach (var filePath in paths)
            {
                var path = filePath.ToLower();
                var volumePrefix = @"\\\\\?\\[^\\]+"; // volume prefix
                var driveLetterPrefix = @"\w:"; // only Windows style paths
                var volumePrefixRegex = new Regex(volumePrefix, RegexOptions.IgnoreCase);
                var driveLetterPrefixRegex = new Regex(driveLetterPrefix, RegexOptions.IgnoreCase);
                var drive = "";
                var relativePath = "";

                if (volumePrefixRegex.IsMatch(path))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(path, volumePrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = path.Substring(matching.Groups[0].Length);
                }
                else if (driveLetterPrefixRegex.IsMatch(path))
                {
                    var matching = System.Text.RegularExpressions.Regex.Match(path, driveLetterPrefix);
                    drive = matching.Groups[0].Value;
                    relativePath = path.Substring(matching.Groups[0].Length);
                }
                else
                {
                    results.Add(ObvilixResult<string>.Failure($"Failed to parse {path}", null, null));
                    continue;
                }

                foreach (var uwfVolume in uwfVolumes)
                {
                    var currentSession = (bool)uwfVolume["CurrentSession"].Value;
                    if (currentSession == false)
                    {
                        if (string.Equals(drive, "\\\\?\\" + (string)uwfVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(drive, (string)uwfVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                        {
                            // Each deletion is attempted independently; a failure is recorded and
                            // the loop moves on.
                            var result = session.InvokeMethod(uwfVolume, "CommitFileDeletion", new ObvilixCimMethodParametersCollection()
                            {
                                new ObvilixCimMethodParameter()
                                {
                                    Name = "FileName",
                                    Value = relativePath,
                                }
                            }).ReturnValue.Value as uint?;

                            if (result != 0)
                            {
                                results.Add(ObvilixResult<string>.Failure($"Failed to commit deletion for {path} with error code {result}"));
                            }
                            else
                            {
                                results.Add(ObvilixResult<string>.Success($"Successfully committed deletion for {path}"));
                            }
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Lists the next-session file exclusions as drive-letter paths, either for one drive or
        /// for every volume when drive is "all".
        /// </summary>
        public IEnumerable<string> GetFileExclusions(string name, string drive = "all")
        {
            // Lowercasing first makes the "all" check case-insensitive here, unlike the other
            // methods that accept "all".
            drive = drive.ToLower();
            var session = GetUwfSession(name);
            var uwfVolumes = session.QueryInstances("select * from uwf_volume");
            var exclusions = new List<string>();
            foreach (var uwfVolume in uwfVolumes)
            {
                var currentSession = (bool)uwfVolume["CurrentSession"].Value;
                if (currentSession == false)
                {
                    if (drive == "all" || string.Equals(drive, "\\\\?\\" + (string)uwfVolume["VolumeName"].Value, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(drive, (string)uwfVolume["DriveLetter"].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        var result = session.InvokeMethod(uwfVolume, "GetExclusions", null);
                        // Entries come back under ExcludedFiles. If that value is not an
                        // IEnumerable<ManagementBaseObject>, the as cast yields null and the
                        // volume contributes nothing.
                        var queryExclusions = result.OutParameters["ExcludedFiles"].Value as IEnumerable<ManagementBaseObject>;

                        if (queryExclusions != null)
                        {
                            foreach (var exclusion in queryExclusions)
                            {
                                // the exclusion names only allow '\' prefixed relative paths.
                                var absolutePath = (string)uwfVolume["DriveLetter"].Value + (exclusion["FileName"] as string).Substring(1);
                                // The path is the volume's DriveLetter followed by FileName with
                                // its first character removed, so a volume with no drive letter
                                // yields paths with no drive part.
                                exclusions.Add(absolutePath);
                            }
                        }
                    }
                }
            }

            return exclusions;
        }

        /// <summary>
        /// Resets and reapplies the whole UWF configuration for the next session, then enables the
        /// filter. In order, it checks the feature, guards overlay changes, protects volumes and
        /// clears their exclusions, clears registry exclusions, sets overlay type and size, adds
        /// the new exclusions, and finally calls Enable.
        /// </summary>
        public void ConfigureUnifiedWriteFilter(string name, IEnumerable<string> exclusions, OverlayType type, uint maximumSize)
        {
            // Stops before touching any UWF class when the feature is reported Disabled or Absent.
            // An Unknown state still continues.
            var featureState = GetUnifiedWriteFilterFeatureStatus(name);
            if (featureState == UwfInstallState.Disabled || featureState == UwfInstallState.Absent)
            {
                throw new Exception("The 'Unified Write Filter' Windows feature is not installed.");
            }

            // The CurrentSession slot must be filled here; the comparison below dereferences it
            // without a null check.
            var overlayConfig = GetOverlayConfiguration(name);

            // MaximumSize is a uint?, so a null current size always counts as different and
            // triggers the enabled check.
            if (overlayConfig.CurrentSession.MaximumSize != maximumSize || overlayConfig.CurrentSession.Type != type)
            {
                // Only when the requested type or size differs from the running session does the
                // method require the filter to be off in that session.
                if (GetWriteFilterStatus(name).CurrentEnabled == true)
                {
                    throw new Exception("The write filter must be disabled in the current session before changing the overlay type or maximum size.");
                }
            }

            // Every volume whose DriveType is 3 is returned here, including non-NTFS ones, and the
            // lettered ones are all passed to ProtectVolume below.
            var refreshedVolumes = GetCompatibleVolumes(name);

            // Protect all volumes and remove file exclusions
            foreach (var volume in refreshedVolumes)
            {
                // Volumes without a drive letter are skipped, because ProtectVolume and
                // RemoveAllFileExclusions are addressed by drive letter here.
                if (string.IsNullOrEmpty(volume.DriveLetter) == false)
                {
                    // ProtectVolume throws when it cannot match the volume, which aborts the
                    // configuration partway through.
                    ProtectVolume(name, volume.DriveLetter);
                    RemoveAllFileExclusions(name, volume.DriveLetter);
                }
            }

            // Remove all registry exclusions
            RemoveAllRegistryExclusions(name);

            // Set the overlay type
            SetOverlayType(name, type);

            // Values above 1024 also set both thresholds. For example, 4096 gives a maximum of
            // 4096, a critical threshold of 4096 and a warning threshold of 3584, and the
            // subtraction cannot underflow because maximumSize is at least 1025.
            if (maximumSize > 1024)
            {
                SetMaximumOverlaySize(name, maximumSize);
                SetOverlayCriticalThreshold(name, maximumSize);
                SetOverlayWarningThreshold(name, maximumSize - 512);
            }
            else
            {
                // Any request of 1024 or less, such as 600, is raised to 1024, and the thresholds
                // are left as they were.
                SetMaximumOverlaySize(name, 1024);
            }

            var registryExclusions = new List<string>();
            var fileExclusions = new List<string>();
            foreach (var exclusion in exclusions)
            {
                // The lowercased copy is used only for classification; the original string is what
                // gets stored and sent.
                var preppedExclusion = exclusion.ToLower();
                // Anything starting with hklm or hkey_local_machine, with or without a colon and
                // followed by a backslash, is treated as a registry key. Every other entry goes to
                // the file list, where unparsable paths simply produce failure results.
                if (preppedExclusion.StartsWith("hklm:\\") || preppedExclusion.StartsWith("hklm\\") ||
                    preppedExclusion.StartsWith("hkey_local_machine:\\") || preppedExclusion.StartsWith("hkey_local_machine\\"))
                {
                    registryExclusions.Add(exclusion);
                }
                else
                {
                    fileExclusions.Add(exclusion);
                }
            }

            // Add registry exclusions
            AddRegistryExclusions(name, registryExclusions);

            // Add file exclusions
            AddFileExclusions(name, fileExclusions);

            // Enable the filter 
            EnableUnifiedWriteFilter(name);
        }

        /// <summary>
        /// Lists the target's Win32_Volume entries whose DriveType is 3, with drive letter, device
        /// id and an NTFS flag. Volumes of other types are left out entirely.
        /// </summary>
        public IList<Volume> GetCompatibleVolumes(string computerName)
        {
            var session = _sessionProvider.GetSession(computerName, @"root\cimv2");
            var volumes = new List<Volume>();

            foreach (var volume in session.QueryInstances("select * from Win32_Volume"))
            {
                // The as casts mean a missing or differently typed property becomes null instead
                // of throwing.
                var driveType = volume["DriveType"].Value as uint?;
                var driveLetter = volume["DriveLetter"].Value as string;
                var deviceId = volume["DeviceID"].Value as string;
                var fileSystem = volume["FileSystem"].Value as string;
                var isNTFS = false;

                // A null DriveType fails this comparison, so such volumes are excluded.
                if (driveType == 3)
                {
                    // The file-system check ignores case, and a null FileSystem leaves IsNTFS
                    // false.
                    if (fileSystem?.ToLower().Equals("ntfs") == true)
                    {
                        isNTFS = true;
                    }

                    volumes.Add(new Volume()
                    {
                        DriveLetter = driveLetter,
                        DeviceID = deviceId,
                        IsNTFS = isNTFS,
                    });
                }
            }

            return volumes;
        }

        /// <summary>
        /// Finds the stored profile with this Guid and applies it through
        /// ConfigureUnifiedWriteFilter. Throws ArgumentException when no profile matches.
        /// </summary>
        public async Task ApplyProfile(string computerName, Guid profileId)
        {
            var profiles = await _profileProvider.GetUwfProfiles();
            foreach (var profile in profiles)
            {
                // The first profile with a matching Guid is applied and the method returns, so any
                // later duplicates are ignored.
                if (profile.Guid == profileId)
                {
                    var exclusions = new List<string>();
                    // File and registry exclusions are merged into one list;
                    // ConfigureUnifiedWriteFilter separates them again by their registry prefixes.
                    exclusions.AddRange(profile.FileExclusions);
                    exclusions.AddRange(profile.RegistryExclusions);
                    // ConfigureUnifiedWriteFilter is synchronous, so all the remote work runs on
                    // the calling thread after the profile load completes.
                    ConfigureUnifiedWriteFilter(computerName, exclusions, profile.OverlayType, profile.OverlaySize);
                    return;
                }
            }

            // The message contains only the requested id.
            throw new ArgumentException(profileId.ToString() + " not found");
        }

        /// <summary>
        /// Passes the provider's task straight through without awaiting it.
        /// </summary>
        public Task<IEnumerable<UnifiedWriteFilterProfile>> ListProfiles()
        {
            return _profileProvider.GetUwfProfiles();
        }

        /// <summary>
        /// Returns the provider's save task so callers can await completion or errors.
        /// </summary>
        public Task SaveProfile(UnifiedWriteFilterProfile unifiedWriteFilterProfile)
        {
            return _profileProvider.SaveUwfProfile(unifiedWriteFilterProfile);
        }

        /// <summary>
        /// Delegates deletion by id to the profile provider's task.
        /// </summary>
        public Task DeleteProfile(Guid id)
        {
            return _profileProvider.DeleteUwfProfile(id);
        }

        /// <summary>
        /// Returns the target's SystemDrive, such as "C:", from the first Win32_OperatingSystem
        /// instance. On any exception, or when no instance is returned, it falls back to "C:".
        /// </summary>
        private string GetOsDrive(string computerName)
        {
            try
            {
                // The session request sits inside the try block, so connection failures are also
                // logged and replaced by the default drive.
                foreach (var operatingSystem in _sessionProvider.GetSession(computerName, @"root\cimv2").QueryInstances("select * from Win32_OperatingSystem"))
                {
                    // The null-conditional chain returns null, not "C:", when the property or its
                    // value is null.
                    return operatingSystem["SystemDrive"]?.Value?.ToString();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; callers see only the fallback drive.
                _logger.LogError(ex, nameof(GetOsDrive) + "()");
            }

            // Used by InstallUnifiedWriteFilter and RemoveUnifiedWriteFilter to build the dism
            // path when the lookup fails.
            return "C:";
        }

        /// <summary>
        /// The UWF WMI classes live in the Root\StandardCimv2\embedded namespace, so every UWF_*
        /// query and method call here uses this session rather than root\cimv2.
        /// </summary>
        private IObvilixCimSession GetUwfSession(string computerName) => _sessionProvider.GetSession(computerName, @"Root\StandardCimv2\embedded");

        private static readonly object ProfileLock = new object();
    }
}
