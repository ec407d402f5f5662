/*
 * Wraps the Unified Write Filter WMI classes in the local embedded namespace so callers can read
 * and change filter, overlay, registry, servicing and volume settings through plain method calls.
 * Every public method starts by calling getManagementObjects, which opens a fresh WMI connection
 * and queries one UWF class. It then walks the returned instances, mostly acting only on those
 * whose CurrentSession is false, and either invokes a WMI method on them or reads properties into
 * a result. Volume methods take a drive letter such as "c:" or a "\\?\" volume path and match it
 * against each instance's DriveLetter or prefixed VolumeName. No state is kept between calls apart
 * from the namespace constant, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace EvviBex.Node.UnifiedWriteFilter
{
    /// <summary>
    /// Provides functions to handle Unified Write Filters via WMI-commands.
    /// </summary>
    public class UWFManager
    {
        /// <summary>
        /// The wmi namespace
        /// </summary>
        private const string wmiNamespace = @"\\.\Root\StandardCimv2\embedded";
        /// <summary>
        /// Gets the management objects.
        /// </summary>
        /// <param name="uwfclass">The uwfclass.</param>
        /// <returns>returns ManagementObjectCollection</returns>
        private ManagementObjectCollection getManagementObjects(string uwfclass)
        {
            // Each call builds and connects a new scope on the local machine (the "." host in the
            // path), so no connection outlives the call and no WMI objects are shared between
            // public methods.
            ManagementScope scope = new ManagementScope(wmiNamespace);
            scope.Connect();

            string queryString = "";

            // The class name is lowercased before matching, so "UWF_Filter" and "uwf_filter" give
            // the same WQL query; every caller in this class passes one of the six mapped names.
            switch (uwfclass.ToLower())
            {
                case "uwf_filter":
                    queryString = @"select * from UWF_Filter";
                    break;

                case "uwf_overlay":
                    queryString = @"select * from UWF_Overlay";
                    break;

                case "uwf_overlayconfig":
                    queryString = @"select * from UWF_OverlayConfig";
                    break;

                case "uwf_registryfilter":
                    queryString = @"select * from UWF_RegistryFilter";
                    break;

                case "uwf_servicing":
                    queryString = @"select * from UWF_Servicing";
                    break;

                case "uwf_volume":
                    queryString = @"select * from UWF_Volume";
                    break;

                default:
                    break;
            }

            ObjectQuery uwfFilterQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, uwfFilterQuery);
            // Get runs the query and returns the collection, which callers enumerate directly;
            // UWF_Volume_Protect and UWF_RegistryFilter_RemoveAllExclusions enumerate the same
            // returned collection more than once.
            return searcher.Get();

        }

        #region UWF_Filter functions
        /// <summary>
        ///  Gets the current UWF filter status.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is enabled]; otherwise, <c>false</c>.
        /// </returns>
        public bool UWF_Filter_Status()
        {
            // Starts as null so that having no UWF_Filter instance, or a CurrentEnabled value that
            // is not a bool, ends up as false below.
            bool? isEnabled = null;

            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                // Only the last instance's value is kept; with a single filter instance this is
                // simply its CurrentEnabled flag.
                isEnabled = ((ManagementObject)uwfFilter).GetPropertyValue("CurrentEnabled") as bool?;
            };

            // Comparing the nullable with true folds both null and false into a false result, e.g.
            // no instances gives null and then false.
            if (isEnabled == true)
                return true;

            return false;
        }

        /// <summary>
        /// Resets the UWF settings.
        /// </summary>
        public void UWF_Filter_ResetSettings()
        {
            // ResetSettings is invoked with no input parameters on every UWF_Filter instance
            // returned; the filter actions below follow the same pattern and differ only in the
            // WMI method name.
            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                var returnValue = ((ManagementObject)uwfFilter).InvokeMethod("ResetSettings", null, null)["ReturnValue"];
            };
        }

        /// <summary>
        /// Starts (enables) the UWF.
        /// </summary>
        public void UWF_Filter_Enable()
        {
            // Enable is sent whatever the current CurrentEnabled value is, so calling it on a
            // filter that is already enabled still sends the request.
            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                var returnValue = ((ManagementObject)uwfFilter).InvokeMethod("Enable", null, null)["ReturnValue"];
            };
        }

        /// <summary>
        /// Stops (disables) the UWF.
        /// </summary>
        public void UWF_Filter_Disable()
        {
            // Disable is sent to every UWF_Filter instance in the same way, with no check of the
            // current state first.
            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                var returnValue = ((ManagementObject)uwfFilter).InvokeMethod("Disable", null, null)["ReturnValue"];
            };
        }

        /// <summary>
        /// Enables host-owned RAM file mode for the filter driver.
        /// </summary>
        public void UWF_Filter_EnableHORM()
        {
            // EnableHORM takes no input parameters and, like the other filter actions, returns
            // nothing to the caller.
            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                var returnValue = ((ManagementObject)uwfFilter).InvokeMethod("EnableHORM", null, null)["ReturnValue"];
            };
        }

        /// <summary>
        /// Disables host-owned RAM file mode for the filter driver.
        /// </summary>
        public void UWF_Filter_DisableHORM()
        {
            // DisableHORM mirrors EnableHORM, with the same no-argument call on each instance.
            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                var returnValue = ((ManagementObject)uwfFilter).InvokeMethod("DisableHORM", null, null)["ReturnValue"];
            };
        }

        /// <summary>
        /// Shuts down the computer.
        /// </summary>
        public void UWF_Filter_ShutdownSystem()
        {
            // ShutdownSystem goes through the filter class rather than an operating-system call,
            // once per UWF_Filter instance returned.
            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                var returnValue = ((ManagementObject)uwfFilter).InvokeMethod("ShutdownSystem", null, null)["ReturnValue"];
            };
        }

        /// <summary>
        /// Restarts the computer.
        /// </summary>
        public void UWF_Filter_RestartSystem()
        {
            // RestartSystem is invoked in the same way as ShutdownSystem, once per instance.
            foreach (var uwfFilter in getManagementObjects("UWF_Filter"))
            {
                var returnValue = ((ManagementObject)uwfFilter).InvokeMethod("RestartSystem", null, null)["ReturnValue"];
            };
        }
        #endregion

        #region UWF_Overlay functions
        /// <summary>
        /// Sets the WarningThreshold for the UWF.
        /// </summary>
        /// <param name="size">The size.</param>
        public void UWF_Overlay_SetWarningThreshold(uint size)
        {
            // Every UWF_Overlay instance gets the same threshold; the instances are not filtered
            // by session here.
            foreach (ManagementObject overlay in getManagementObjects("UWF_Overlay"))
            {
                // GetMethodParameters returns an input object shaped by the WMI method's own
                // signature, so the size field below is typed by the class.
                ManagementBaseObject inParams = overlay.GetMethodParameters("SetWarningThreshold");
                // The size is passed through unchanged, with no range check in this method.
                inParams["size"] = size;
                var returnValue = overlay.InvokeMethod("SetWarningThreshold", inParams, null)["ReturnValue"];
                
            };
        }

        /// <summary>
        /// Gets the warning threshold for the UWF.
        /// </summary>
        /// <returns></returns>
        public uint? UWF_Overlay_GetWarningThreshold()
        {
            // Stays null when no UWF_Overlay instance exists or the property is not a uint, so
            // callers can tell an unknown value apart from 0.
            uint? threshold = null;
            foreach (var overlay in getManagementObjects("UWF_Overlay"))
            {
                // With several instances, the last one's WarningOverlayThreshold is the one
                // returned.
                threshold = ((ManagementObject)overlay).GetPropertyValue("WarningOverlayThreshold") as uint?;
            };
            return threshold;
        }

        /// <summary>
        /// Sets the critical threshold for the UWF.
        /// </summary>
        /// <param name="size">The size.</param>
        public void UWF_Overlay_SetCriticalThreshold(uint size)
        {
            // Same flow as UWF_Overlay_SetWarningThreshold; only the WMI method name differs.
            foreach (ManagementObject overlay in getManagementObjects("UWF_Overlay"))
            {
                ManagementBaseObject inParams = overlay.GetMethodParameters("SetCriticalThreshold");
                inParams["size"] = size;
                var returnValue = overlay.InvokeMethod("SetCriticalThreshold", inParams, null)["ReturnValue"];
            };
        }

        /// <summary>
        /// Gets the critical threshold for the UWF.
        /// </summary>
        /// <returns></returns>
        public uint? UWF_Overlay_GetCriticalThreshold()
        {
            // Null here means no instance was found or CriticalOverlayThreshold was not a uint.
            uint? threshold = null;
            foreach (var overlay in getManagementObjects("UWF_Overlay"))
            {
                // The last instance's value wins when more than one overlay instance is returned.
                threshold = ((ManagementObject)overlay).GetPropertyValue("CriticalOverlayThreshold") as uint?;
            };
            return threshold;
        }

        /// <summary>
        /// Lists the files held in the overlay for one volume as a map from file name to size. The
        /// volume string is lowercased before it is sent as the Volume parameter, e.g. "C:" becomes
        /// "c:".
        /// </summary>
        public Dictionary<string, ulong> UWF_Overlay_GetOverlayFiles(string drive)
        {
            Dictionary<string, ulong> dict = new Dictionary<string, ulong>();
            ManagementBaseObject[] files = null;
            drive = drive.ToLower();

            foreach (ManagementObject overlay in getManagementObjects("UWF_Overlay"))
            {

                ManagementBaseObject inParams = overlay.GetMethodParameters("GetOverlayFiles");
                inParams["Volume"] = drive;
                // files is replaced on each pass, so only the last UWF_Overlay instance's
                // OverlayFiles array is used; a null or non-array result leaves it null.
                files = overlay.InvokeMethod("GetOverlayFiles", inParams, null)["OverlayFiles"] as ManagementBaseObject[];


            };

            // With no array, the empty dictionary is returned, never null.
            if (files != null)
            {
                foreach (var f in files)
                {
                    // Dictionary.Add throws if two entries share a FileName, and the casts need
                    // FileName to be a string and FileSize to be a boxed ulong.
                    dict.Add((string)f["FileName"], (ulong)f["FileSize"]);
                }
            }


            return dict;
        }
        #endregion

        #region UWF_OverlayConfig functions
        /// <summary>
        /// Sets the type of the overlay (RAM or disk)
        /// </summary>
        /// <param name="type">The type.</param>
        public void UWF_OverlayConfig_SetType(uint type)
        {
            // Only instances with CurrentSession false are changed, so the new type applies to the
            // next-session configuration and not to the running one.
            foreach (ManagementObject overlayConfig in getManagementObjects("UWF_OverlayConfig"))
            {
                // The (bool) cast unboxes CurrentSession; a null value would throw at this point.
                if ((bool)overlayConfig.GetPropertyValue("CurrentSession") == false)
                {
                    ManagementBaseObject inParams = overlayConfig.GetMethodParameters("SetType");
                    // type is passed through as given; what each number means is decided by the
                    // WMI SetType method, not by this code.
                    inParams["type"] = type;
                    var returnValue = overlayConfig.InvokeMethod("SetType", inParams, null)["ReturnValue"];
                }
            };
        }

        /// <summary>
        /// Gets the type of the overlay.
        /// </summary>
        /// <returns></returns>
        public uint? UWF_OverlayConfig_GetType()
        {
            // Stays null when there is no next-session UWF_OverlayConfig instance or its Type is
            // not a uint.
            uint? type = null;

            foreach (var overlayConfig in getManagementObjects("UWF_OverlayConfig"))
            {
                if ((bool)overlayConfig.GetPropertyValue("CurrentSession") == false)
                {
                    // The next-session instance's Type is read, so a value set with
                    // UWF_OverlayConfig_SetType can be read back here.
                    type = overlayConfig.GetPropertyValue("Type") as uint?;
                }
            };

            return type;
        }
        /// <summary>
        /// Sets the maximum size of the overlay.
        /// </summary>
        /// <param name="size">The size.</param>
        public void UWF_OverlayConfig_SetMaximumSize(uint size)
        {
            // Like SetType, only the next-session configuration instance receives SetMaximumSize.
            foreach (ManagementObject overlayConfig in getManagementObjects("UWF_OverlayConfig"))
            {
                if ((bool)overlayConfig.GetPropertyValue("CurrentSession") == false)
                {
                    ManagementBaseObject inParams = overlayConfig.GetMethodParameters("SetMaximumSize");
                    // size is handed to WMI unchanged; no bounds are checked in this method.
                    inParams["size"] = size;
                    var returnValue = overlayConfig.InvokeMethod("SetMaximumSize", inParams, null)["ReturnValue"];
                }
            };
        }
        /// <summary>
        /// Gets the maximum size of the overlay.
        /// </summary>
        /// <returns></returns>
        public uint? UWF_OverlayConfig_GetMaximumSize()
        {
            // Null means no next-session configuration instance, or a MaximumSize that is not a
            // uint.
            uint? size = null;

            foreach (var overlayConfig in getManagementObjects("UWF_OverlayConfig"))
            {
                if ((bool)overlayConfig.GetPropertyValue("CurrentSession") == false)
                {
                    // Reads the next-session instance's MaximumSize, the value that
                    // UWF_OverlayConfig_SetMaximumSize writes.
                    size = overlayConfig.GetPropertyValue("MaximumSize") as uint?;
                }
            };

            return size;
        }

        #endregion

        #region UWF_RegistryFilter functions
        /// <summary>
        /// Adds the exclusion.
        /// </summary>
        /// <param name="registryKey">The registry key.</param>
        public void UWF_RegistryFilter_AddExclusion(string registryKey)
        {
            // AddExclusion is sent only to registry filter instances whose CurrentSession is
            // false.
            foreach (ManagementObject regFilter in getManagementObjects("UWF_RegistryFilter"))
            {
                if ((bool)regFilter.GetPropertyValue("CurrentSession") == false)
                {
                    ManagementBaseObject inParams = regFilter.GetMethodParameters("AddExclusion");
                    // The key string is passed exactly as given; unlike the volume methods, it is
                    // not lowercased or parsed.
                    inParams["RegistryKey"] = registryKey;
                    var returnValue = regFilter.InvokeMethod("AddExclusion", inParams, null)["ReturnValue"];
                }
            };
        }

        /// <summary>
        /// Removes the exclusion.
        /// </summary>
        /// <param name="registryKey">The registry key.</param>
        public void UWF_RegistryFilter_RemoveExclusion(string registryKey)
        {
            // Mirrors UWF_RegistryFilter_AddExclusion, calling RemoveExclusion on each
            // next-session instance with the same key.
            foreach (ManagementObject regFilter in getManagementObjects("UWF_RegistryFilter"))
            {
                if ((bool)regFilter.GetPropertyValue("CurrentSession") == false)
                {
                    ManagementBaseObject inParams = regFilter.GetMethodParameters("RemoveExclusion");
                    inParams["RegistryKey"] = registryKey;
                    var returnValue = regFilter.InvokeMethod("RemoveExclusion", inParams, null)["ReturnValue"];
                }
            };
        }

        /// <summary>
        /// Removes every registry exclusion by first reading the list through
        /// UWF_RegistryFilter_GetExclusions and then calling RemoveExclusion once per key.
        /// </summary>
        public void UWF_RegistryFilter_RemoveAllExclusions()
        {
            // The keys are collected before any removal, so the loop below runs over a fixed array
            // while the exclusion set changes.
            var excludedKeys = UWF_RegistryFilter_GetExclusions();

            // The instances are queried once and the collection is walked again for each key; e.g.
            // keys K1 and K2 with one next-session instance give two RemoveExclusion calls, one
            // per key.
            var wmiObjectCollection = getManagementObjects("UWF_RegistryFilter");

            foreach (string registryKey in excludedKeys)
            {


                foreach (ManagementObject regFilter in wmiObjectCollection)
                {
                    // Current-session instances are skipped here, just as in the single-key
                    // remove.
                    if ((bool)regFilter.GetPropertyValue("CurrentSession") == false)
                    {
                        ManagementBaseObject inParams = regFilter.GetMethodParameters("RemoveExclusion");
                        inParams["RegistryKey"] = registryKey;
                        var returnValue = regFilter.InvokeMethod("RemoveExclusion", inParams, null)["ReturnValue"];
                    }
                };
            }

        }

        /// <summary>
        /// Finds the exclusion.
        /// </summary>
        /// <param name="registryKey">The registry key.</param>
        /// <returns></returns>
        public bool? UWF_RegistryFilter_FindExclusion(string registryKey)
        {
            // null until an instance has been seen; the two branches below decide what each kind
            // of instance contributes.
            bool? excludedKeyExists = null;

            foreach (ManagementObject regFilter in getManagementObjects("UWF_RegistryFilter"))
            {
                if ((bool)regFilter.GetPropertyValue("CurrentSession") == false)
                {
                    ManagementBaseObject inParams = regFilter.GetMethodParameters("FindExclusion");
                    inParams["RegistryKey"] = registryKey;
                    // The bFound result from a next-session instance overwrites whatever was
                    // recorded before it.
                    excludedKeyExists = regFilter.InvokeMethod("FindExclusion", inParams, null)["bFound"] as bool?;
                }
                else if (excludedKeyExists == null)
                {
                    // A current-session instance fills in false only when nothing has been
                    // recorded yet, so [current, next] gives false and then the next-session
                    // bFound, while [next, current] keeps a non-null bFound.
                    excludedKeyExists = false;
                }
            };
            // Null is returned when no instances exist, or when the next-session call gives no
            // bool and no current-session instance follows it.
            return excludedKeyExists;
        }

        /// <summary>
        /// Gets the registry exclusions.
        /// </summary>
        /// <returns></returns>
        public string[] UWF_RegistryFilter_GetExclusions()
        {
            // Keys from every next-session instance are collected into one list in query order.
            List<string> exclusions = new List<string>();
            foreach (ManagementObject regFilter in getManagementObjects("UWF_RegistryFilter"))
            {
                if ((bool)regFilter.GetPropertyValue("CurrentSession") == false)
                {
                    // GetExclusions takes no inputs; a null or non-array ExcludedKeys adds
                    // nothing.
                    ManagementBaseObject[] excludedKeys = regFilter.InvokeMethod("GetExclusions", null, null)["ExcludedKeys"] as ManagementBaseObject[];
                    if (excludedKeys != null)
                    {
                        foreach (ManagementBaseObject exclusion in excludedKeys)
                        {
                            // A RegistryKey that is not a string is added as a null entry.
                            exclusions.Add(exclusion["RegistryKey"] as string);
                        }
                    }
                }
            };
            // Returns an empty array, not null, when there are no exclusions.
            return exclusions.ToArray();
        }

        /// <summary>
        /// Commits the registry.
        /// </summary>
        /// <param name="registrykey">The registrykey.</param>
        /// <param name="valueName">Name of the value.</param>
        public void UWF_RegistryFilter_CommitRegistry(string registrykey, string valueName)
        {
            // CommitRegistry is sent to next-session registry filter instances with both the key
            // and the value name; CommitRegistryDeletion below takes the same two inputs.
            foreach (ManagementObject regFilter in getManagementObjects("UWF_RegistryFilter"))
            {
                if ((bool)regFilter.GetPropertyValue("CurrentSession") == false)
                {
                    ManagementBaseObject inParams = regFilter.GetMethodParameters("CommitRegistry");
                    inParams["Registrykey"] = registrykey;
                    inParams["ValueName"] = valueName;
                    var returnValue = regFilter.InvokeMethod("CommitRegistry", inParams, null)["ReturnValue"];
                }
            };
        }

        /// <summary>
        /// Commits the registry deletion.
        /// </summary>
        /// <param name="registrykey">The registrykey.</param>
        /// <param name="valueName">Name of the value.</param>
        public void UWF_RegistryFilter_CommitRegistryDeletion(string registrykey, string valueName)
        {
            // Same matching and parameters as UWF_RegistryFilter_CommitRegistry; only the invoked
            // method differs.
            foreach (ManagementObject regFilter in getManagementObjects("UWF_RegistryFilter"))
            {
                if ((bool)regFilter.GetPropertyValue("CurrentSession") == false)
                {

                    ManagementBaseObject inParams = regFilter.GetMethodParameters("CommitRegistryDeletion");
                    inParams["Registrykey"] = registrykey;
                    inParams["ValueName"] = valueName;
                    var returnValue = regFilter.InvokeMethod("CommitRegistryDeletion", inParams, null)["ReturnValue"];
                }
            };
        }
        #endregion

        #region UWF_Servicing functions
        /// <summary>
        /// Enables servicing mode.
        /// </summary>
        public void UWF_Servicing_Enable()
        {
            // Servicing mode is switched on through the next-session UWF_Servicing instance only.
            foreach (ManagementObject servicing in getManagementObjects("UWF_Servicing"))
            {
                if ((bool)servicing.GetPropertyValue("CurrentSession") == false)
                {
                    var returnValue = servicing.InvokeMethod("Enable", null, null)["ReturnValue"];
                }
            };
        }

        /// <summary>
        /// Disables servicing mode.
        /// </summary>
        public void UWF_Servicing_Disable()
        {
            // Disable mirrors Enable and targets the same next-session instance.
            foreach (ManagementObject servicing in getManagementObjects("UWF_Servicing"))
            {
                if ((bool)servicing.GetPropertyValue("CurrentSession") == false)
                {
                    var returnValue = servicing.InvokeMethod("Disable", null, null)["ReturnValue"];
                }
            };
        }

        /// <summary>
        /// Updates the windows.
        /// </summary>
        /// <returns></returns>
        public uint? UWF_Servicing_UpdateWindows()
        {
            // Stays null when no next-session servicing instance exists or UpdateStatus is not a
            // uint.
            uint? updateStatus = null;
            foreach (ManagementObject servicing in getManagementObjects("UWF_Servicing"))
            {
                if ((bool)servicing.GetPropertyValue("CurrentSession") == false)
                {
                    // Both output values come from one out-parameters object, so the method is
                    // invoked only once per instance.
                    ManagementBaseObject outParams = servicing.InvokeMethod("UpdateWindows", null, null);
                    var returnValue = outParams["ReturnValue"];
                    // With several next-session instances, the last one's UpdateStatus is
                    // returned.
                    updateStatus = outParams["UpdateStatus"] as uint?;
                }
            };
            return updateStatus;
        }
        #endregion

        #region UWF_Volume functions
        /// <summary>
        /// Commits the file.
        /// </summary>
        /// <param name="driveAndFile">The drive and file.</param>
        public void UWF_Volume_CommitFile(string driveAndFile)
        {
            // The whole path is lowercased before parsing, so the file name sent to WMI is
            // lowercase too, e.g. "C:\Data\A.txt" gives fileName "\data\a.txt".
            driveAndFile = driveAndFile.ToLower();

            string volumeName = "";
            string fileName = "";

            // volumePattern matches "\\?\" followed by one or more non-backslash characters;
            // driveLetterPattern matches a word character followed by a colon.
            string volumePattern = @"\\\\\?\\[^\\]+";
            string driveLetterPattern = @"\w:";

            Regex volumeRegex = new Regex(volumePattern, RegexOptions.IgnoreCase);
            Regex driveLetterRegex = new Regex(driveLetterPattern, RegexOptions.IgnoreCase);
            Match match;

            // The volume form is tried first, e.g. "\\?\vol1\dir\a.txt" gives volumeName
            // "\\?\vol1" and fileName "\dir\a.txt".
            if (volumeRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, volumePattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else if (driveLetterRegex.IsMatch(driveAndFile))
            {
                // A drive-letter path such as "c:\dir\a.txt" gives volumeName "c:" and fileName
                // "\dir\a.txt".
                match = Regex.Match(driveAndFile, driveLetterPattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else
            {
                // Input in neither form returns without any WMI call.
                return;
            }

            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    // volumeName is compared, ignoring case, with the instance's VolumeName after
                    // "\\?\" is put in front, or with its DriveLetter; every matching next-session
                    // instance receives the call.
                    if (String.Equals(volumeName, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                    || String.Equals(volumeName, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        ManagementBaseObject inParams = volume.GetMethodParameters("CommitFile");
                        inParams["FileName"] = fileName;
                        // CommitFile gets the path relative to the volume, starting with the
                        // backslash left over after the volume part.
                        var returnValue = volume.InvokeMethod("CommitFile", inParams, null)["ReturnValue"];
                    }
                }
            };
        }

        /// <summary>
        /// Commits the file deletion.
        /// </summary>
        /// <param name="driveAndFile">The drive and file.</param>
        public void UWF_Volume_CommitFileDeletion(string driveAndFile)
        {
            // Parsing and matching here are the same as in UWF_Volume_CommitFile; only the WMI
            // method differs.
            driveAndFile = driveAndFile.ToLower();

            string volumeName = "";
            string fileName = "";

            string volumePattern = @"\\\\\?\\[^\\]+";
            string driveLetterPattern = @"\w:";

            Regex volumeRegex = new Regex(volumePattern, RegexOptions.IgnoreCase);
            Regex driveLetterRegex = new Regex(driveLetterPattern, RegexOptions.IgnoreCase);
            Match match;

            if (volumeRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, volumePattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else if (driveLetterRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, driveLetterPattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else
            {
                // Unparsable input returns silently, as in UWF_Volume_CommitFile.
                return;
            }

            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (String.Equals(volumeName, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(volumeName, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        ManagementBaseObject inParams = volume.GetMethodParameters("CommitFileDeletion");
                        inParams["FileName"] = fileName;
                        // CommitFileDeletion receives the same relative, lowercased file name that
                        // CommitFile would get.
                        var returnValue = volume.InvokeMethod("CommitFileDeletion", inParams, null)["ReturnValue"];
                    }
                }
            };
        }

        /// <summary>
        /// Protects the volume.
        /// </summary>
        /// <param name="drive">The drive.</param>
        public void UWF_Volume_Protect(string drive)
        {
           // Kept in a variable because the fallback below walks the same instances again to find
           // the existing one for the volume.
           ManagementObjectCollection uwfVolumes= getManagementObjects("UWF_Volume");
             bool containsVolume = false;
            foreach (ManagementObject volume in uwfVolumes)
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    // drive is compared as given, ignoring case, against the prefixed VolumeName
                    // or the DriveLetter.
                    if (String.Equals(drive, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(drive, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        containsVolume = true;
                        // A volume that is already protected returns without invoking anything.
                        if((bool)volume.GetPropertyValue("Protected") == true)
                        { return; }
                        var returnValue = volume.InvokeMethod("Protect", null, null)["ReturnValue"];
                        // Returns after the first match, so at most one instance is protected per
                        // call.
                        return;
                    }

                }
            };
            // Reached whenever no next-session instance matched drive, e.g. a volume known only
            // through a current-session instance; the code then creates a next-session instance
            // for it.
            if (!containsVolume)
            {
                //Create volume
                ManagementScope scope = new ManagementScope(@"\\.\root\cimv2");
                scope.Connect();

                // Win32_Volume in root\cimv2 is queried to link the drive letter to a device ID.
                string queryString = "select * from Win32_Volume";

                ObjectQuery volumeQuery = new ObjectQuery(queryString);
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, volumeQuery);
               foreach(ManagementObject win32Volume in searcher.Get())
                {
                    // DriveLetter can be null for volumes without a letter; such volumes are
                    // skipped by the check below.
                    string driveLetter = win32Volume.GetPropertyValue("DriveLetter") as string;
                    // The lowercased DeviceID is cut to a fixed slice that is compared below with
                    // UWF VolumeName values.
                    string volumeName = (win32Volume.GetPropertyValue("DeviceID") as string).ToLower().Substring(4,44);
                    // Both sides are lowercased, so "C:" and "c:" match.
                    if (driveLetter != null && drive.ToLower() == driveLetter.ToLower())
                    {
                        // All UWF_Volume instances from the first query are searched here, of
                        // either session, for one whose VolumeName equals the slice.
                        foreach (ManagementObject uwfVolume in uwfVolumes)
                        {
                            if ((uwfVolume.GetPropertyValue("VolumeName") as string).ToLower() == volumeName)
                            {
                                ManagementClass volumeClass = new ManagementClass(@"Root\StandardCimv2\embedded", "UWF_Volume", null);
                                // The new instance is built with CurrentSession false and takes
                                // DriveLetter, VolumeName, BindByDriveLetter, CommitPending and
                                // Protected from the instance that was found.
                                ManagementObject newVolume = volumeClass.CreateInstance();
                                newVolume["CurrentSession"] = false;
                                newVolume["DriveLetter"] = uwfVolume.GetPropertyValue("DriveLetter");
                                newVolume["VolumeName"] = uwfVolume.GetPropertyValue("VolumeName");
                                newVolume["BindByDriveLetter"] = uwfVolume.GetPropertyValue("BindByDriveLetter");
                                newVolume["CommitPending"] = uwfVolume.GetPropertyValue("CommitPending");
                                newVolume["Protected"] = uwfVolume.GetPropertyValue("Protected");
                                // Put stores the new instance in WMI before Protect is invoked on
                                // it.
                                newVolume.Put();
                                var returnValue = newVolume.InvokeMethod("Protect", null, null)["ReturnValue"];
                                // Stops after the first created instance.
                                return;
                            }
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Determines whether [is volume protected] [the specified drive].
        /// </summary>
        /// <param name="drive">The drive.</param>
        /// <returns>
        ///   <c>true</c> if [is volume protected] [the specified drive]; otherwise, <c>false</c>.
        /// </returns>
        public bool? UWF_Volume_IsProtected(string drive)
        {
            // Null tracks whether any matching next-session volume was found.
            bool? isProtected = null;

            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (String.Equals(drive, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(drive, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The last matching instance's Protected value is kept; a non-bool value
                        // becomes null.
                        isProtected = volume.GetPropertyValue("Protected") as bool?;
                    }
                }
            };

            // No match or a non-bool value is reported as false, so this method never actually
            // returns null.
            if(isProtected == null)
            { return false; }
            return isProtected;
        }

        /// <summary>
        /// Unprotects the volume
        /// </summary>
        /// <param name="drive">The drive.</param>
        public void UWF_Volume_Unprotect(string drive = "all")
        {
            // Unprotect can reach many volumes in one call, depending on the drive filter below.
            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    // The default "all" is compared with ==, so only the exact lowercase "all"
                    // matches every next-session instance; any other value is treated as a drive
                    // letter or volume path.
                    if (drive == "all"
                        || String.Equals(drive, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(drive, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        var returnValue = volume.InvokeMethod("Unprotect", null, null)["ReturnValue"];
                    }
                }
            };
        }

        /// <summary>
        /// Sets the bind by drive letter.
        /// </summary>
        /// <param name="onOff">if set to <c>true</c> [on off].</param>
        /// <param name="drive">The drive.</param>
        public void UWF_Volume_SetBindByDriveLetter(bool onOff, string drive = "all")
        {
            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (drive == "all"
                        || String.Equals(drive, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(drive, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        ManagementBaseObject inParams = volume.GetMethodParameters("SetBindByDriveLetter");
                        // onOff is sent as the bBindByDriveLetter input for every matching
                        // next-session volume, or for all of them with "all".
                        inParams["bBindByDriveLetter"] = onOff;
                        var returnValue = volume.InvokeMethod("SetBindByDriveLetter", inParams, null)["ReturnValue"];
                    }
                }
            };
        }

        /// <summary>
        /// Adds the exclusion.
        /// </summary>
        /// <param name="driveAndFile">The drive and file.</param>
        public void UWF_Volume_AddExclusion(string driveAndFile)
        {
            // Same parsing as UWF_Volume_CommitFile, e.g. "C:\Logs\X.log" gives volumeName "c:"
            // and fileName "\logs\x.log".
            driveAndFile = driveAndFile.ToLower();

            string volumeName = "";
            string fileName = "";

            string volumePattern = @"\\\\\?\\[^\\]+";
            string driveLetterPattern = @"\w:";

            Regex volumeRegex = new Regex(volumePattern, RegexOptions.IgnoreCase);
            Regex driveLetterRegex = new Regex(driveLetterPattern, RegexOptions.IgnoreCase);
            Match match;

            if (volumeRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, volumePattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else if (driveLetterRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, driveLetterPattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else
            {
                return;
            }

            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (String.Equals(volumeName, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(volumeName, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        ManagementBaseObject inParams = volume.GetMethodParameters("AddExclusion");
                        inParams["FileName"] = fileName;
                        // AddExclusion receives the lowercased path relative to the volume.
                        var returnValue = volume.InvokeMethod("AddExclusion", inParams, null)["ReturnValue"];
                    }
                }
            };
        }

        /// <summary>
        /// Removes the exclusion.
        /// </summary>
        /// <param name="driveAndFile">The drive and file.</param>
        public void UWF_Volume_RemoveExclusion(string driveAndFile)
        {
            // Parses its input exactly like UWF_Volume_AddExclusion, so a path added there can be
            // removed here with the same string.
            driveAndFile = driveAndFile.ToLower();

            string volumeName = "";
            string fileName = "";

            string volumePattern = @"\\\\\?\\[^\\]+";
            string driveLetterPattern = @"\w:";

            Regex volumeRegex = new Regex(volumePattern, RegexOptions.IgnoreCase);
            Regex driveLetterRegex = new Regex(driveLetterPattern, RegexOptions.IgnoreCase);
            Match match;

            if (volumeRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, volumePattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else if (driveLetterRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, driveLetterPattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else
            {
                // Input that is neither a volume path nor has a drive letter is ignored.
                return;
            }


            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (String.Equals(volumeName, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(volumeName, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        ManagementBaseObject inParams = volume.GetMethodParameters("RemoveExclusion");
                        inParams["FileName"] = fileName;
                        var returnValue = volume.InvokeMethod("RemoveExclusion", inParams, null)["ReturnValue"];
                    }
                }
            };
        }

        /// <summary>
        /// Removes all exclusions.
        /// </summary>
        /// <param name="drive">The drive.</param>
        public void UWF_Volume_RemoveAllExclusions(string drive = "all")
        {

            // Every next-session volume is cleared with "all"; otherwise only those matching drive
            // are.
            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (drive == "all"
                        || String.Equals(drive, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(drive, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        var returnValue = volume.InvokeMethod("RemoveAllExclusions", null, null)["ReturnValue"];
                    }
                }
            };
        }

        /// <summary>
        /// Finds the exclusion.
        /// </summary>
        /// <param name="driveAndFile">The drive and file.</param>
        /// <returns></returns>
        public bool? UWF_Volume_FindExclusion(string driveAndFile)
        {
            // Null is left only when the input parses but no next-session volume matches.
            bool? excludedFileExists = null;

            driveAndFile = driveAndFile.ToLower();

            string volumeName = "";
            string fileName = "";

            string volumePattern = @"\\\\\?\\[^\\]+";
            string driveLetterPattern = @"\w:";

            Regex volumeRegex = new Regex(volumePattern, RegexOptions.IgnoreCase);
            Regex driveLetterRegex = new Regex(driveLetterPattern, RegexOptions.IgnoreCase);
            Match match;

            if (volumeRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, volumePattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else if (driveLetterRegex.IsMatch(driveAndFile))
            {
                match = Regex.Match(driveAndFile, driveLetterPattern);
                volumeName = match.Groups[0].Value;
                fileName = driveAndFile.Substring(match.Groups[0].Length);
            }
            else
            {
                // Input that cannot be parsed gives false rather than null.
                return false;
            }


            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (String.Equals(volumeName, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(volumeName, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        ManagementBaseObject inParams = volume.GetMethodParameters("FindExclusion");
                        inParams["FileName"] = fileName;
                        // The last matching volume's bFound wins; a non-bool result becomes null.
                        excludedFileExists = volume.InvokeMethod("FindExclusion", inParams, null)["bFound"] as bool?;
                    }
                }
            };

            return excludedFileExists;
        }

        /// <summary>
        /// Gets the file exclusions.
        /// </summary>
        /// <returns></returns>
        public IList<string> GetFileExclusions()
        {
            // Collects file exclusions from all next-session volumes into one flat list.
            List<string> exclusions = new List<string>();
            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                // Reads CurrentSession through the indexer, which gives the same value as
                // GetPropertyValue.
                if ((bool)volume["CurrentSession"] == false)
                {
                    ManagementBaseObject[] excludedFiles = volume.InvokeMethod("GetExclusions", null, null)["ExcludedFiles"] as ManagementBaseObject[];
                    if (excludedFiles != null)
                    {
                        foreach (ManagementBaseObject exclusion in excludedFiles)
                        {
                            // Each entry is DriveLetter followed by FileName, e.g. "C:" +
                            // "\dir\a.txt" gives "C:\dir\a.txt".
                            exclusions.Add(volume["DriveLetter"].ToString() + exclusion["FileName"].ToString());
                        }
                    }
                }
            };
            return exclusions;
        }

        /// <summary>
        /// Gets the registry exclusions.
        /// </summary>
        /// <returns></returns>
        public IList<string> GetRegistryExclusions()
        {
            // Gives the same keys as UWF_RegistryFilter_GetExclusions but returns them as a list.
            List<string> exclusions = new List<string>();
            foreach (ManagementObject regFilter in getManagementObjects("UWF_RegistryFilter"))
            {
                if ((bool)regFilter["CurrentSession"] == false && (bool)regFilter.GetPropertyValue("CurrentSession") == false)
                {
                    ManagementBaseObject[] excludedKeys = regFilter.InvokeMethod("GetExclusions", null, null)["ExcludedKeys"] as ManagementBaseObject[];
                    if (excludedKeys != null)
                    {
                        foreach (ManagementBaseObject exclusion in excludedKeys)
                        {
                            exclusions.Add(exclusion["RegistryKey"] as string);
                        }
                    }
                }
            };
            return exclusions;
        }
        
        /// <summary>
        /// Returns (drive, file) pairs for the exclusions of one volume or of all next-session
        /// volumes.
        /// </summary>
        public List<Tuple<string,string>> UWF_Volume_GetExclusions(string drive="all")
        {
            // Lowercasing first means "ALL" also selects every volume here, unlike in
            // UWF_Volume_Unprotect.
            drive = drive.ToLower();
            List<Tuple<string, string>> exclusions = new List<Tuple<string, string>>();
            foreach (ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    if (drive == "all"
                        || String.Equals(drive, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(drive, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {

                        // A null or non-array ExcludedFiles leaves this volume without entries.
                        ManagementBaseObject[] excludedFiles = volume.InvokeMethod("GetExclusions", null, null)["ExcludedFiles"] as ManagementBaseObject[];
                        if (excludedFiles != null)
                        {
                            foreach (ManagementBaseObject exclusion in excludedFiles)
                            {
                                //remove "\" from beginning of string
                                string pureFileName = (exclusion["FileName"] as string).Substring(1);
                                // With "all", DriveLetter "C:" and FileName "\dir\a.txt" give
                                // ("C:", "dir\a.txt"); when a drive is passed, the first item is
                                // that argument uppercased, and a null DriveLetter gives a null
                                // first item.
                                exclusions.Add(new Tuple<string, string>(drive == "all" ? ((string)volume.GetPropertyValue("DriveLetter"))?.ToUpper() : drive.ToUpper(),pureFileName));
                            }
                        }
                    }
                }
            };
            return exclusions;
        }
        
        /// <summary>
        /// Prints the six properties of each matching next-session volume to the console, one "Name
        /// = value" line each, and returns nothing.
        /// </summary>
        public void UWF_Volume_GetConfig(string drive="all")
        {
            foreach(ManagementObject volume in getManagementObjects("UWF_Volume"))
            {
                if ((bool)volume.GetPropertyValue("CurrentSession") == false)
                {
                    // "all" is compared exactly here, since drive is not lowercased in this
                    // method.
                    if (drive == "all"
                        || String.Equals(drive, @"\\?\" + (string)volume.GetPropertyValue("VolumeName"), System.StringComparison.OrdinalIgnoreCase)
                        || String.Equals(drive, (string)volume.GetPropertyValue("DriveLetter"), System.StringComparison.OrdinalIgnoreCase))
                    {
                        // A null property gives null through ?., which string concatenation prints
                        // as nothing after "= ".
                        Console.WriteLine("BindByDriveLetter = " +volume.GetPropertyValue("BindByDriveLetter")?.ToString() );
                        Console.WriteLine("CommitPending = " + volume.GetPropertyValue("CommitPending")?.ToString());
                        // Always prints False, because only instances with CurrentSession false
                        // get past the filter above.
                        Console.WriteLine("CurrentSession = " +volume.GetPropertyValue("CurrentSession")?.ToString());
                        Console.WriteLine("DriveLetter = " + volume.GetPropertyValue("DriveLetter")?.ToString());
                        Console.WriteLine("Protected = " + volume.GetPropertyValue("Protected")?.ToString());
                        Console.WriteLine("VolumeName = " + volume.GetPropertyValue("VolumeName")?.ToString());
                    }
                }
            };
        }
        
        #endregion
    }
}
