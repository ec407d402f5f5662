/*
 * Drives disk encryption on remote Windows machines through WMI calls against the
 * Win32_EncryptableVolume class. Most per-drive methods follow the same steps. Each opens its own
 * session through GetSession and enumerates every encryptable volume. It picks the first volume
 * whose DriveLetter string equals the caller's argument, invokes one WMI method on it, and maps
 * the return code to success or an Exception with a readable message. A zero return code always
 * means success, and unlisted codes fall through to a generic message carrying the raw value.
 * Apart from the injected logger and session provider, nothing is kept between calls, so methods
 * can run in any order; AddProtectorsAndEncrypt chains several of them itself.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.BitLocker.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.RightClickTools.Plugins.BitLocker
{
    /// <summary>
    /// Serves both the BitLocker-specific interface and the host's server plug-in interface. Every
    /// operation is synchronous and reports failure only by throwing, never through a status return
    /// value.
    /// </summary>
    public class BitLockerPlugin : IBitLockerPlugin, IObvilixServerPluginInterface
    {
        /// <summary>
        /// Used only by GetBitLockerStatus, which logs the target computer name at debug level.
        /// </summary>
        private readonly ILogger<BitLockerPlugin> _logger;
        /// <summary>
        /// Supplies sessions for both WMI namespaces this class touches: the volume-encryption
        /// namespace via GetSession, and root\cimv2 for volume capacity.
        /// </summary>
        private readonly IObvilixCimSessionProvider _sessionProvider;
        /// <summary>
        /// Selects every encryptable volume with all properties. Methods acting on one drive filter
        /// the results client-side by comparing DriveLetter rather than adding a WHERE clause,
        /// except the recovery-password methods, which filter in the query.
        /// </summary>
        private const string encryptableVolumeQuery = "select * from win32_encryptablevolume";

        /// <summary>
        /// Stores the injected dependencies without checking them; a null provider surfaces only
        /// when the first session is requested.
        /// </summary>
        public BitLockerPlugin(ILogger<BitLockerPlugin> logger, IObvilixCimSessionProvider sessionProvider)
        {
            _logger = logger;
            _sessionProvider = sessionProvider;
        }

        /// <summary>
        /// Builds one status record per encryptable volume. Each record combines the volume's own
        /// properties, several WMI method calls on the volume, and the capacity read from
        /// Win32_Volume. Per volume this costs a capacity query, GetConversionStatus,
        /// GetLockStatus, GetKeyProtectors and one GetKeyProtectorType call per protector. A
        /// GetSuspendCount call is added when the volume reports Unprotected. Any failing call or
        /// cast aborts the whole list, not just that volume.
        /// </summary>
        public IEnumerable<BitLockerVolumeStatus> GetBitLockerStatus(string computerName)
        {
            _logger.LogDebug(computerName);
            List<BitLockerVolumeStatus> st = new List<BitLockerVolumeStatus>();
            var session = GetSession(computerName);
            // This second session targets root\cimv2, where Win32_Volume lives, and is opened
            // without the packet-privacy option that GetSession applies.
            var cimv2Session = _sessionProvider.GetSession(computerName, "root\\cimv2");
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                string driveLetter = null;
                string deviceID = null;
                ulong? diskSize = null;
                // These defaults stand whenever a property or method output is absent: Unknown
                // states, no encryption method, an empty protector list and null counters.
                var protectionStatus = ProtectionStates.Unknown;
                var encryptionMethod = EncryptionMethods.None;
                var conversionStatus = ConversionStates.Unknown;
                uint? encryptionPercentage = null;
                var lockStatus = LockStates.Unknown;
                List<KeyProtectorTypes> keyProtectorTypeList = new List<KeyProtectorTypes>();
                uint? suspendCount = null;
                // VolumeType is read directly rather than inside the property loop. The cast
                // through uint? followed by .Value means the volume must expose VolumeType as a
                // uint; otherwise this line throws and the whole status call fails.
                var volumeUsageType = (VolumeTypes)(volume["VolumeType"]?.Value as uint?).Value;

                // Walks the returned properties once and picks the four that matter by name; every
                // other property is ignored.
                foreach (var property in volume)
                {
                    if (property.Name == "DriveLetter")
                    {
                        driveLetter = property.Value?.ToString();
                    }
                    else if (property.Name == "DeviceID")
                    {
                        deviceID = property.Value?.ToString();
                    }
                    else if (property.Name == "ProtectionStatus")
                    {
                        protectionStatus = (ProtectionStates)property.Value;
                        // Unprotected alone cannot tell a volume with suspended protectors from
                        // one that is simply unprotected, so the suspend count is fetched.
                        // Example: a count of 2 reports Suspended, while a count of 0 leaves
                        // Unprotected. For any other protection status, SuspendCount stays null in
                        // the result.
                        if (protectionStatus == ProtectionStates.Unprotected)
                        {
                            var suspend = session.InvokeMethod(volume, "GetSuspendCount");
                            suspendCount = (uint)suspend.OutParameters["SuspendCount"].Value;
                            if (suspendCount > 0)
                            {
                                protectionStatus = ProtectionStates.Suspended;
                            }
                        }
                    }
                    else if (property.Name == "EncryptionMethod")
                    {
                        encryptionMethod = (EncryptionMethods)property.Value;
                    }
                }

                // Volumes that report no DeviceID keep a null DiskSize, since there is nothing to
                // match in Win32_Volume.
                if (deviceID != null)
                {
                    // WQL string literals treat backslash as an escape character, so every
                    // backslash in the device path is doubled before it is placed between the
                    // quotes; a path segment \Volume\ becomes \\Volume\\ in the query text.
                    var escapedDeviceID = deviceID.Replace("\\", "\\\\");
                    foreach (var win32Volume in cimv2Session.QueryInstances($"select capacity from win32_volume where DeviceID = '{escapedDeviceID}'"))
                    {
                        // Each returned property overwrites diskSize, so the last one read wins. A
                        // null capacity is recorded as 0 rather than left null, which means 0
                        // covers both an empty reading and a zero-size volume.
                        foreach (var capacityProperty in win32Volume)
                        {
                            var propertyValue = (ulong?)capacityProperty?.Value;
                            diskSize = propertyValue ?? 0;
                        }
                    }
                }

                // Output parameters are matched by name, so their order does not matter. If
                // EncryptionPercentage is missing, the percentage stays null while the conversion
                // state may still be set.
                foreach (var outputParameter in session.InvokeMethod(volume, "GetConversionStatus").OutParameters)
                {
                    if (outputParameter.Name == "ConversionStatus")
                    {
                        conversionStatus = (ConversionStates)outputParameter.Value;
                    }
                    if (outputParameter.Name == "EncryptionPercentage")
                    {
                        encryptionPercentage = (uint)outputParameter.Value;
                    }
                }

                // Only LockStatus is read from this call; any other outputs are ignored.
                foreach (var outputParameter in session.InvokeMethod(volume, "GetLockStatus").OutParameters)
                {
                    if (outputParameter.Name == "LockStatus")
                    {
                        lockStatus = (LockStates)outputParameter.Value;
                    }
                }

                // Asks GetKeyProtectors for KeyProtectorType 0, then resolves each returned ID's
                // type with a separate call below. The list therefore records the types the volume
                // reports for each protector, not the filter value.
                var keyProtectorArgs = new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter
                    {
                        Name ="KeyProtectorType",
                        Value = 0,
                    }
                };

                // The loop below enumerates this array directly, so the call must return an ID
                // array for the status request to complete.
                var keyProtectorIDs = session.InvokeMethod(volume, "GetKeyProtectors", keyProtectorArgs).OutParameters["VolumeKeyProtectorID"].Value as string[];

                foreach (var vKeyProtectorID in keyProtectorIDs)
                {

                    var keyProtectorTypeArgs = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="VolumeKeyProtectorID",
                            Value = vKeyProtectorID
                        }
                    };
                    
                    // One round trip per protector. Two protectors of the same type add that type
                    // twice, so KeyProtectors can contain duplicates and its count equals the
                    // number of protector IDs.
                    foreach (var outputParameter in session.InvokeMethod(volume, "GetKeyProtectorType", keyProtectorTypeArgs).OutParameters)
                    {
                        if (outputParameter.Name == "KeyProtectorType")
                        {
                            keyProtectorTypeList.Add(KeyProtectorTypesExtensions.FromKeyProtectorType((uint)outputParameter.Value));
                        }
                    }
                }

                // DeviceID is used only for the capacity lookup and is not copied into the
                // returned record.
                var volumeStatus = new BitLockerVolumeStatus
                {
                    DriveLetter = driveLetter,
                    DiskSize = diskSize,
                    EncryptionMethod = encryptionMethod,
                    ProtectionStatus = protectionStatus,
                    ConversionStatus = conversionStatus,
                    EncryptionPercentage = encryptionPercentage,
                    LockStatus = lockStatus,
                    KeyProtectors = keyProtectorTypeList,
                    SuspendCount = suspendCount,
                    VolumeType = volumeUsageType
                };
                // Records are added in the order WMI enumerates the volumes; an empty result means
                // no encryptable volume was reported.
                st.Add(volumeStatus);
            }
            return st;
        }

        /// <summary>
        /// Sets the identification field on the first volume whose DriveLetter equals driveLetter.
        /// The comparison is an ordinal, case-sensitive string equality: "C:" and "c:" differ, and
        /// volumes without a letter never match a non-null argument. This search, and the closing
        /// "No matching Drive Letter" exception when the loop ends without a match, is repeated in
        /// every per-drive method below.
        /// </summary>
        public void SetVolumeIDField(string computerName, string volumeIdentification, string driveLetter)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var setIDFieldParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="IdentificationField",
                            Value = volumeIdentification
                        }
                    };

                    var set = session.InvokeMethod(volume, "SetIdentificationField", setIDFieldParams);
                    // Return codes with a known meaning get their own message. Every other
                    // non-zero code is reported with its raw value so it can still be identified.
                    switch ((uint)set.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80310000:
                            throw new Exception("Identification Field cannot be set while the volume is locked.");
                        case 0x80310008:
                            throw new Exception("At least one key protector must be added to set Identification Field");
                        default:
                            throw new Exception("Could not set Volume ID field. Return code " + set.ReturnValue.Value);
                    }
                    // Returning here is what skips the fall-through exception; only the first
                    // matching volume is ever changed.
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Suspends protection on one drive by calling DisableKeyProtectors with DisableCount 1,
        /// typed explicitly as uint. ResumeBitLockerVolume reverses it, and GetBitLockerStatus
        /// reports the result as Suspended once the suspend count is above zero.
        /// </summary>
        public void SuspendBitLockerVolume(string computerName, string driveLetter)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var setDisableParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="DisableCount",
                            Value = (uint)1
                        }
                    };

                    var sus = session.InvokeMethod(volume, "DisableKeyProtectors", setDisableParams);
                    // Only the locked-volume code has its own message here; any other failure is
                    // reported with its raw return code.
                    switch ((uint)sus.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80310000:
                            throw new Exception("Cannot suspend Key Protectors. The volume is locked.");
                        default:
                            throw new Exception("Could not suspend Key Protectors. Return code " + sus.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Re-enables the protectors of the matching drive by calling EnableKeyProtectors with no
        /// arguments. It undoes SuspendBitLockerVolume, and its error mapping covers volumes
        /// without protectors or without encryption enabled.
        /// </summary>
        public void ResumeBitLockerVolume(string computerName, string driveLetter)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var resume = session.InvokeMethod(volume, "EnableKeyProtectors");
                    switch ((uint)resume.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80310007:
                            throw new Exception("No Key Protectors exist on this volume. Add one or more and try again.");
                        case 0x80310008:
                            throw new Exception("BitLocker is not enabled on this volume.");
                        default:
                            throw new Exception("Could not resume Key Protectors. Return code " + resume.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Backs up recovery information for protectors of KeyProtectorType 3, the value
        /// RegenerateBitLockerRecoveryKey labels Numerical/Recovery, to the directory. Volumes are
        /// visited in order, and the method returns after the first protector whose backup
        /// succeeds, so one call backs up at most one protector. Any failure throws immediately. A
        /// volume with no such protectors is skipped; if no volume has one, the method ends with
        /// the "No encryptable volumes were found" exception.
        /// </summary>
        public void BackupProtectorToAD(string computerName)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                var getParams = new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter
                    {
                        Name = "KeyProtectorType",
                        Value = 3
                    }
                };

                // Unlike the per-drive methods, there is no drive-letter filter here; every
                // encryptable volume is a candidate.
                var IDs = session.InvokeMethod(volume, "GetKeyProtectors", getParams).OutParameters["VolumeKeyProtectorID"].Value as string[];

                foreach (var id in IDs)
                {
                    var setParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="VolumeKeyProtectorID",
                            Value = id
                        }
                    };

                    var backup = session.InvokeMethod(volume, "BackupRecoveryInformationtoActiveDirectory", setParams);
                    // A zero code returns from the whole method, not just the inner loop, which is
                    // why later protectors and volumes are not processed.
                    switch ((uint)backup.ReturnValue.Value)
                    {
                        case 0:
                            return;
                        case 1:
                            throw new Exception("Group Policy does not permit the storage of recovery information in Active Directory.");
                        case 0x80310008:
                            throw new Exception("BitLocker is not enabled on the volume. Enable BitLocker with a numerical password key protector and try again.");
                        case 0x8031003A:
                            throw new Exception("The specified key protector is not a numerical password key protector");
                        default:
                            throw new Exception("Could not backup key protector. Return code " + backup.ReturnValue.Value);
                    }
                }
            }
            throw new Exception("No encryptable volumes were found.");
        }

        /// <summary>
        /// Follows the same traversal as BackupProtectorToAD: recovery-password protectors, the
        /// first success returns, and an empty result ends in the closing exception. The difference
        /// is that it calls the cloud-domain backup method, and every non-zero code shares one
        /// generic message with the raw value.
        /// </summary>
        public void BackupProtectorToAzureAD(string computerName)     
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                var getParams = new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter
                    {
                        Name = "KeyProtectorType",
                        Value = 3
                    }
                };
                var IDs = session.InvokeMethod(volume, "GetKeyProtectors", getParams).OutParameters["VolumeKeyProtectorID"].Value as string[];
                
                foreach (var id in IDs)
                {
                    var setParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="VolumeKeyProtectorID",
                            Value = id
                        }
                    };

                    var backup = session.InvokeMethod(volume, "BackupRecoveryInformationtoCloudDomain", setParams);
                    switch ((uint)backup.ReturnValue.Value)
                    {
                        case 0:
                            return;
                        default:
                            throw new Exception("Unable to backup Recovery Key to Azure Active Directory. Return code " + backup.ReturnValue.Value);
                    }
                }
            }
            throw new Exception("No encryptable volumes were found.");
        }

        /// <summary>
        /// Starts decryption of the matching drive. A zero return means the request was accepted;
        /// progress can then be followed through ConversionStatus and EncryptionPercentage in
        /// GetBitLockerStatus.
        /// </summary>
        public void DecryptVolume(string computerName, string driveLetter)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var dec = session.InvokeMethod(volume, "Decrypt");
                    // The automatic-unlock case is reported separately because decryption is
                    // refused while those keys exist, as its message states.
                    switch ((uint)dec.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80310000:
                            throw new Exception("The volume is locked");
                        case 0x80310029:
                            throw new Exception("This volume cannot be decrypted because keys used to automatically unlock data volumes are avaialable");
                        default:
                            throw new Exception("Unable to start decryption. Return code " + dec.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Starts encryption of the matching drive, passing the caller's EncryptionMethods value as
        /// the EncryptionMethod argument. The volume must already have key protectors, as the
        /// messages for missing protectors show. AddProtectorsAndEncrypt is the variant that adds
        /// them first and repeats this same Encrypt call and error mapping.
        /// </summary>
        public void EncryptVolume(string computerName, string driveLetter, EncryptionMethods encryptionMethod, bool usedSpaceOnly)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var encParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="EncryptionMethod",
                            Value = encryptionMethod
                        }
                    };

                    // EncryptionFlags is sent only when usedSpaceOnly is true, with value 1;
                    // otherwise the parameter is left out of the call entirely.
                    if (usedSpaceOnly)
                    {
                        encParams.Add(new ObvilixCimMethodParameter
                        {
                            Name = "EncryptionFlags",
                            Value = 1
                        });
                    }

                    var enc = session.InvokeMethod(volume, "Encrypt", encParams);
                    // The mapped codes cover missing or policy-required protectors, policy
                    // conflicts, locked or clustered volumes, and a method mismatch with an
                    // already partly encrypted volume. Any other non-zero code is reported raw.
                    switch ((uint)enc.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x8031002C:
                            throw new Exception("Numerical Password Key Protector has not been added to this volume, but Group Policy requires the backup of this value to Active Directory. Cannot begin encryption until at least one key protector of this type has been added.");
                        case 0x80070057:
                            throw new Exception("The Encryption Method specified conflicts with the current Group Policy setting on this machine.");
                        case 0x80310000:
                            throw new Exception("Cannot begin encryption. The volume is locked.");
                        case 0x8031002D:
                            throw new Exception("The Encryption Method specified does not match that of the partially or fully encrypted volume.");
                        case 0x8031001E:
                            throw new Exception("The volume cannot be encrypted because this computer is configured to be part of a server cluster.");
                        case 0x803100A5:
                            throw new Exception("Target volume only supports Used Space Only Encryption.");
                        case 0x8031002E:
                            throw new Exception("No Key Protectors have been added for this volume");
                        case 0x8031000A:
                            throw new Exception("Cannot save recovery information to the network. The computer has been configured to store recovery information to Active Directory Domain Services. For instructions on how to set up Active Directory, see BitLocker Drive Encryption Configuration Guide: Backing Up BitLocker and TPM Recovery Information to Active Directory.");
                        default:
                            throw new Exception("Unable to start Encryption." + "Return code " + enc.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Adds every protector whose flag is set in keyProtector, then starts encryption as
        /// EncryptVolume does. Flags are tested in a fixed order: TPM, TPM+PIN, TPM+startup key,
        /// passphrase, then recovery password. Each helper opens its own session and repeats the
        /// drive-letter search. The first helper that throws aborts the method before Encrypt runs,
        /// and protectors already added stay on the volume. pin and passphrase reach only the
        /// helpers that use them.
        /// </summary>
        public void AddProtectorsAndEncrypt(string computerName, KeyProtectorTypes keyProtector, string driveLetter, EncryptionMethods encryptionMethod, bool usedSpaceOnly, string pin = "", string passphrase = "")
        {
            var session = GetSession(computerName);
            // The volume list is requested here, before any protector is added; the Encrypt call
            // further down runs against these instances.
            var volumes = session.QueryInstances(encryptableVolumeQuery);

            // HasFlag tests individual bits, so a combined value such as TPM plus recovery
            // password adds both protectors in one call.
            if (keyProtector.HasFlag(KeyProtectorTypes.Tpm))
            {
                AddTPMKeyProtector(computerName, driveLetter);
            }
            if (keyProtector.HasFlag(KeyProtectorTypes.TpmAndPin))
            {
                AddTPMAndPINKeyProtector(computerName, driveLetter, pin);
            }
            if (keyProtector.HasFlag(KeyProtectorTypes.TpmAndStartupKey))
            {
                AddTPMAndSKKeyProtector(computerName, driveLetter);
            }
            if (keyProtector.HasFlag(KeyProtectorTypes.Passphrase))
            {
                AddPassphraseKeyProtector(computerName, driveLetter, passphrase);
            }
            if(keyProtector.HasFlag(KeyProtectorTypes.RecoveryPassword))
            {
                AddNumericalPasswordKeyProtector(computerName, driveLetter);
            }

            // The Encrypt call and error mapping below mirror EncryptVolume; a change to one needs
            // repeating in the other.
            foreach (var volume in volumes)
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var encParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="EncryptionMethod",
                            Value = encryptionMethod
                        }
                    };

                    if (usedSpaceOnly) 
                    {
                        encParams.Add(new ObvilixCimMethodParameter
                        {
                            Name = "EncryptionFlags",
                            Value = 1
                        });
                    }

                    var enc = session.InvokeMethod(volume, "Encrypt", encParams);
                    switch ((uint)enc.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x8031002C:
                            throw new Exception("Numerical Password Key Protector has not been added to this volume, but Group Policy requires the backup of this value to Active Directory. Cannot begin encryption until at least one key protector of this type has been added.");
                        case 0x80070057:
                            throw new Exception("The Encryption Method specified conflicts with the current Group Policy setting on this machine.");
                        case 0x80310000:
                            throw new Exception("Cannot begin encryption. The volume is locked.");
                        case 0x8031002D:
                            throw new Exception("The Encryption Method specified does not match that of the partially or fully encrypted volume.");
                        case 0x8031001E:
                            throw new Exception("The volume cannot be encrypted because this computer is configured to be part of a server cluster.");
                        case 0x803100A5:
                            throw new Exception("Target volume only supports Used Space Only Encryption.");
                        case 0x8031002E:
                            throw new Exception("No Key Protectors have been added for this volume");
                        case 0x8031000A:
                            throw new Exception("Cannot save recovery information to the network. The computer has been configured to store recovery information to Active Directory Domain Services. For instructions on how to set up Active Directory, see BitLocker Drive Encryption Configuration Guide: Backing Up BitLocker and TPM Recovery Information to Active Directory.");
                        default:
                            throw new Exception("Unable to start Encryption." + "Return code " + enc.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Adds a TPM-only protector with a fixed friendly name, so protectors created here can be
        /// told apart on the volume. The mapped errors show it needs a present, initialized TPM and
        /// a volume holding the running operating system.
        /// </summary>
        public void AddTPMKeyProtector(string computerName, string driveLetter)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var setTPMParams = new ObvilixCimMethodParametersCollection 
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="FriendlyName",
                            Value = "Key Protector Added by Obvilix"
                        }
                    };

                    // Only FriendlyName is passed; no platform validation profile is supplied, so
                    // the remote method chooses its own.
                    var tpm = session.InvokeMethod(volume, "ProtectKeyWithTPM", setTPMParams);
                    switch ((uint)tpm.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80284008:
                            throw new Exception("No compatible TPM is found on this computer.");
                        case 0x80310023:
                            throw new Exception("The TPM cannot secure the volume's encryption key because the volume does not contain the currently running operating system.");
                        case 0x80310000:
                            throw new Exception("Cannot add TPM Key Protector. The volume is locked.");
                        case 0x80310018:
                            throw new Exception("You must initialize the Trusted Platform Module (TPM) before you can use BitLocker Drive Encryption.");
                        default:
                            throw new Exception("Unable to add TPM Key Protector. Return code " + tpm.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Adds a recovery-password protector. No password value is passed, so the value comes from
        /// the remote side; it can later be read with GetRecoveryPasswordsFromDevice or backed up
        /// with BackupProtectorToAD.
        /// </summary>
        public void AddNumericalPasswordKeyProtector(string computerName, string driveLetter)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var numPassParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="FriendlyName",
                            Value = "Numerical Password Added by Obvilix"
                        }
                    };

                    var numpass = session.InvokeMethod(volume, "ProtectKeyWithNumericalPassword", numPassParams);
                    switch ((uint)numpass.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80310000:
                            throw new Exception("Cannot add Numerical Password Key Protector. The volume is locked.");
                        default:
                            throw new Exception("Unable to add Numerical Password Key Protector. Return code " + numpass.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Adds a TPM-plus-PIN protector. The PIN is forwarded unchanged, and its length and
        /// character rules are enforced remotely and surface through the mapped messages, for
        /// example the 6 to 20 character range. Here an existing protector of the same type is
        /// reported as its own error.
        /// </summary>
        public void AddTPMAndPINKeyProtector(string computerName, string driveLetter, string pin)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var tpmPinParams = new ObvilixCimMethodParametersCollection 
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="FriendlyName",
                            Value = "Key Protector Added by Obvilix"
                        },
                    new ObvilixCimMethodParameter
                        {
                            Name ="PIN",
                            Value = pin
                        }
                    };

                    var tpmpin = session.InvokeMethod(volume, "ProtectKeyWithTPMAndPIN", tpmPinParams);
                    switch ((uint)tpmpin.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80284008:
                            throw new Exception("No compatible TPM is found on this computer.");
                        case 0x80310000:
                            throw new Exception("The volume is locked.");
                        case 0x80310068:
                            throw new Exception("The PIN parameter supplied is either longer than 20 characters, shorter than 6 characters, or shorter than the minimum length specified by Group Policy.");
                        case 0x80310030:
                            throw new Exception("A bootable CD/DVD is found in this computer. Remove the CD/DVD and restart the computer.");
                        case 0x80310023:
                            throw new Exception("The TPM cannot secure the volume's encryption key because the volume does not contain the currently running operating system.");
                        case 0x8031009A:
                            throw new Exception("The PIN parameter contains characters that are not valid. When the \"Allow enhanced PINs for startup\" Group Policy is disabled, only numbers are supported.");
                        case 0x80310031:
                            throw new Exception("A key protector of this type already exists.");
                        default:
                            throw new Exception("Unable to add TPM and PIN Key Protector. Return code " + tpmpin.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Adds a TPM-plus-startup-key protector using only a friendly name; no external key value
        /// is supplied by this method.
        /// </summary>
        public void AddTPMAndSKKeyProtector(string computerName, string driveLetter)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var skParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="FriendlyName",
                            Value = "Key Protector Added by Obvilix"
                        }
                    };

                    var sk = session.InvokeMethod(volume, "ProtectKeyWithTPMAndStartupKey", skParams);
                    switch ((uint)sk.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80284008:
                            throw new Exception("No compatible TPM is found on this computer.");
                        case 0x80310000:
                            throw new Exception("The volume is locked.");
                        case 0x80310023:
                            throw new Exception("The TPM cannot secure the volume's encryption key because the volume does not contain the currently running operating system.");
                        case 0x80310030:
                            throw new Exception("A bootable CD/DVD is found in this computer. Remove the CD/DVD and restart the computer.");
                        case 0x80310031:
                            throw new Exception("A key protector of this type already exists.");
                        default:
                            throw new Exception("Unable to add TPM and StartupKey Key Protector. Return code " + sk.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Adds a passphrase protector. The passphrase is sent as an ordinary method argument over
        /// the session from GetSession, which requests packet privacy. Length, complexity and
        /// policy checks all happen remotely. The mapped codes show that a passphrase cannot be
        /// added to the operating system volume.
        /// </summary>
        public void AddPassphraseKeyProtector(string computerName, string driveLetter, string passphrase)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                if ((volume["DriveLetter"].Value as string) == driveLetter)
                {
                    var ppParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="FriendlyName",
                            Value = "Key Protector Added by Obvilix"
                        },
                        new ObvilixCimMethodParameter
                        {
                            Name = "Passphrase",
                            Value = passphrase
                        }
                    };
                    var pp = session.InvokeMethod(volume, "ProtectKeyWithPassphrase", ppParams);
                    switch ((uint)pp.ReturnValue.Value)
                    {
                        case 0:
                            break;
                        case 0x80310000:
                            throw new Exception("The volume is already locked by BitLocker Drive Encryption.You must unlock the drive from Control Panel.");
                        case 0x80310040:
                            throw new Exception("BitLocker Drive Encryption can only be used for recovery purposes when used in Safe Mode.");
                        case 0x80310030:
                            throw new Exception("A bootable CD/DVD is found in this computer. Remove the CD/DVD and restart the computer.");
                        case 0x80310031:
                            throw new Exception("The provided key protector already exists on this volume.");
                        case 0x8031006A:
                            throw new Exception("Group policy does not permit the creation of a passphrase.");
                        case 0x8031006D:
                            throw new Exception("A passphrase cannot be added to the operating system volume.");
                        case 0x8031006C:
                            throw new Exception("The group policy setting that requires FIPS compliance prevented the passphrase from being generated or used.");
                        case 0x80310081:
                            throw new Exception("The passphrase does not meet the complexity requirements set by the administrator in group policy.");
                        case 0x80310080:
                            throw new Exception("The passphrase provided does not meet the minimum or maximum length requirements.");
                        case 0x80310069:
                            throw new Exception("The key protector is not supported by the version of BitLocker Drive Encryption currently on the volume.");
                        case 0x80310024:
                            throw new Exception("The control block for the encrypted volume was updated by another thread.");
                        default:
                            throw new Exception("Could not add Passphrase Key Protector. Return code " + pp.ReturnValue.Value);
                    }
                    return;
                }
            }
            throw new Exception("No matching Drive Letter found or Drive Letter is not an encryptable volume.");
        }

        /// <summary>
        /// Lists protectors of KeyProtectorType 1, which the error text calls TPM key protectors,
        /// and deletes them with DeleteKeyProtector. The method returns after the first successful
        /// deletion, so one call removes one protector on the first volume that has any. Volumes
        /// with none are skipped, and if no volume has one, the closing exception is thrown.
        /// </summary>
        public void ForceBitLockerRecovery(string computerName)
        {
            var session = GetSession(computerName);
            foreach (var volume in session.QueryInstances(encryptableVolumeQuery))
            {
                var getParams = new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter
                    {
                        Name = "KeyProtectorType",
                        Value = 1
                    }
                };
                var IDs = session.InvokeMethod(volume, "GetKeyProtectors", getParams).OutParameters["VolumeKeyProtectorID"].Value as string[];
                foreach (var id in IDs)
                {
                    var setParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="VolumeKeyProtectorID",
                            Value = id
                        }
                    };

                    var tpm = session.InvokeMethod(volume, "DeleteKeyProtector", setParams);

                    switch ((uint)tpm.ReturnValue.Value)
                    {
                        case 0:
                            return;
                        default:
                            throw new Exception("Could not force Bitlocker Recovery. Error deleting TPM key protector. Return code " + tpm.ReturnValue.Value);
                    }
                }
            }
            throw new Exception("No encryptable volumes found.");
        }

        /// <summary>
        /// Reads the recovery passwords of one drive. The letter is normalised first: "C" becomes
        /// "C:" (length 2, accepted) and "C:" is unchanged, while "C:\" becomes "C:\:" (length 4)
        /// and is rejected. The filter is placed in the WQL query instead of being matched
        /// client-side.
        /// </summary>
        public IEnumerable<NumericalPassword> GetRecoveryPasswordsFromDevice(string computerName, string driveLetter)
        {
            var ret = new List<NumericalPassword>();
            var session = GetSession(computerName);
            if (!driveLetter.EndsWith(":"))
            {
                driveLetter += ":";
            }
            // Only the length is checked, so any single character followed by a colon reaches the
            // query.
            if(driveLetter.Length > 2)
            {
                throw new Exception("Drive Letter input parameter must be in one of the following example formats: C: or C");
            }

            foreach (var volume in session.QueryInstances($"Select * from win32_encryptablevolume where DriveLetter = '{driveLetter}'"))
            {
                var args = new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter
                    {
                        Name = "KeyProtectorType",
                        Value = 3
                    }
                };

                // Type 3 restricts the list to recovery-password protectors, the only kind that
                // has a numerical password to read.
                var IDs = session.InvokeMethod(volume, "GetKeyProtectors", args).OutParameters["VolumeKeyProtectorID"].Value as string[];

                foreach (var id in IDs)
                {
                    var setParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="VolumeKeyProtectorID",
                            Value = id
                        }
                    };

                    var password = session.InvokeMethod(volume, "GetKeyProtectorNumericalPassword", setParams);
                    // Protectors whose password call returns a non-zero code are skipped silently
                    // rather than failing the whole request.
                    if ((uint)password.ReturnValue.Value == 0)
                    {
                        ret.Add(new NumericalPassword() 
                        { 
                            RecoveryPassword = password.OutParameters["NumericalPassword"]?.Value as string,
                            VolumeKeyProtectorID = id
                        });
                    }                    
                }
            }

            // An empty result is never returned. A missing drive, a drive without recovery
            // passwords and a drive whose password reads all failed all produce this same
            // exception.
            if(ret.Count > 0)
            {
                return ret;
            }
            else
            {
                throw new Exception($"Could not retrieve any recovery passwords from {computerName}.");
            }
        }

        /// <summary>
        /// Replaces a drive's recovery passwords. It takes a snapshot of the existing
        /// recovery-password IDs, adds a new protector, and deletes the snapshot only if the add
        /// succeeds. Taking the snapshot before adding keeps the new protector out of the deletion
        /// list, and adding first means a failed add leaves the old passwords in place. A failed
        /// deletion throws after earlier deletions have already happened, leaving the new password
        /// and any old ones not yet removed.
        /// </summary>
        public void RegenerateBitLockerRecoveryKey(string computerName, string driveLetter)
        {
            var session = GetSession(computerName);

            // Find volume with DriveLetter
            var escapedDriveLetter = driveLetter?.Replace("\\", "\\\\").Replace("'", "\\'");
            // Backslashes and single quotes are escaped so the value can sit inside the WQL string
            // literal; an input such as C' is sent as C\'.
            var volume = TrySingleOrDefault(session.QueryInstances($"select * from win32_encryptablevolume where DriveLetter = '{escapedDriveLetter}'"));
            // TrySingleOrDefault returns null both when nothing matches and when several volumes
            // match, so both cases share this exception.
            if (volume is null)
            {
                throw new ArgumentException($"Drive letter {driveLetter} was not found or matched multiple volumes", nameof(driveLetter));
            }
            
            var existingKeyProtectors = new List<string>();
            var getParams = new ObvilixCimMethodParametersCollection
            {
                new ObvilixCimMethodParameter
                {
                    Name = "KeyProtectorType",
                    Value = 3 // Numerical/Recovery Protector
                }
            };
            var ids = session.InvokeMethod(volume, "GetKeyProtectors", getParams).OutParameters["VolumeKeyProtectorID"].Value as string[];
            // The IDs are copied into a separate list before the new protector exists; this list,
            // not a fresh query, drives the deletions below.
            foreach (var id in ids)
            {
                existingKeyProtectors.Add(id);
            }

            // Add new Numerical/Recovery Protector
            var setParams = new ObvilixCimMethodParametersCollection
                {
                    new ObvilixCimMethodParameter
                    {
                        Name ="FriendlyName",
                        Value = "Numerical Password Added by Obvilix"
                    }
                };
            // The new protector's ID is not captured. It is absent from existingKeyProtectors, so
            // the deletion loop can never remove it.
            var numpass = session.InvokeMethod(volume, "ProtectKeyWithNumericalPassword", setParams);
            if ((uint)numpass.ReturnValue.Value == 0)
            {
                // Remove old Numerical/Recovery protector
                foreach (var id in existingKeyProtectors)
                {
                    var removeParams = new ObvilixCimMethodParametersCollection
                    {
                        new ObvilixCimMethodParameter
                        {
                            Name ="VolumeKeyProtectorID",
                            Value = id
                        }
                    };

                    var delete = session.InvokeMethod(volume, "DeleteKeyProtector", removeParams);

                    switch ((uint)delete.ReturnValue.Value)
                    {
                        case 0: // Success
                            break;
                        default:
                            // The message states the new password was added, since this branch
                            // runs only after the add returned zero.
                            throw new Exception("Could not remove old Numerical/Recovery Password key protector. Error code: " + delete.ReturnValue.Value.ToString() + ". New password was added successfully.");
                    }
                }
            }
            else
            {
                // Nothing has been deleted at this point, which the message reports.
                throw new Exception("Could not add new Numerical/Recovery Password key protector. Error code: " + numpass.ReturnValue.Value.ToString() + ". Current password was not deleted.");
            }
        }

        /// <summary>
        /// Opens a session on the volume-encryption WMI namespace with packet privacy requested.
        /// Every Win32_EncryptableVolume call in this class goes through here, and each public
        /// method opens a fresh session instead of reusing one.
        /// </summary>
        protected IObvilixCimSession GetSession(string computerName)
        {
            var sessionOptions = new ObvilixCimSessionOptions
            {
                PacketPrivacy = true
            };
            
            return _sessionProvider.GetSession(computerName, @"ROOT\CIMV2\Security\MicrosoftVolumeEncryption", sessionOptions);
        }

        /// <summary>
        /// Works like SingleOrDefault but never throws for several elements. It reads at most two
        /// items and returns the single item if exactly one exists, otherwise default. Example: an
        /// empty sequence gives null, [a] gives a, and [a, b, c] gives null after reading only a
        /// and b. Only a null source throws.
        /// </summary>
        private static T TrySingleOrDefault<T>(IEnumerable<T> source)
        {
            if (source is null) throw new ArgumentNullException(nameof(source));
            
            using (var enumerator = source.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return default;
                }

                var current = enumerator.Current;
                if (!enumerator.MoveNext())
                {
                    return current;
                }
                
                return default;
            }
        }
    }
}
