/*
 * Wraps instances of the Win32_EncryptableVolume WMI class, in the
 * Root\cimv2\Security\MicrosoftVolumeEncryption namespace, as typed C# objects. GetInstances
 * connects to that namespace on a chosen machine, runs a WQL select and wraps each returned
 * ManagementObject. Each property then reads or writes that object by name. Each instance method
 * fetches the WMI in-parameters, fills in any arguments, invokes the method synchronously, and
 * then either returns its ReturnValue or wraps the whole out-parameter object in a nested
 * ReturnValue class. IsNumericalPasswordValid is the one method invoked on the class rather than
 * on a volume. The only state is the wrapped management object, so each call goes to WMI anew.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption{
    // Win32_EncryptableVolume
    public class Win32_EncryptableVolume 
    {
        /// <summary>
        /// The WMI instance that every property and instance method reads, writes or invokes on; it
        /// is the wrapper's only state. It is public and settable, so assigning another object
        /// sends all later calls to that volume. If it is null, every instance member throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Getters read the named property of the cached instance and convert with 'as', so a null
        /// value, or one of another CLR type, comes back as null instead of throwing. Setters
        /// change only the local copy held by ManagementObject. This class never calls Put, so a
        /// change reaches WMI only if the caller commits the object itself.
        /// </summary>
        public UInt32? ConversionStatus
        {
            get { return ManagementObject["ConversionStatus"] as UInt32?; }
            set { ManagementObject["ConversionStatus"] = value; }
        }
        /// <summary>
        /// DeviceID is read as a string by name. Like the other instance properties, it holds
        /// whatever value WMI returned when the object was fetched, not a live reading.
        /// </summary>
        public String DeviceID
        {
            get { return ManagementObject["DeviceID"] as String; }
            set { ManagementObject["DeviceID"] = value; }
        }
        /// <summary>
        /// Returns null whenever the WMI value is null. Code that matches volumes by letter must
        /// handle volumes that carry none, or filter them out in the GetInstances query.
        /// </summary>
        public String DriveLetter
        {
            get { return ManagementObject["DriveLetter"] as String; }
            set { ManagementObject["DriveLetter"] = value; }
        }
        /// <summary>
        /// This cached value comes from the enumeration snapshot. GetEncryptionMethod below asks
        /// WMI again at call time and also returns the method flags and a string form.
        /// </summary>
        public UInt32? EncryptionMethod
        {
            get { return ManagementObject["EncryptionMethod"] as UInt32?; }
            set { ManagementObject["EncryptionMethod"] = value; }
        }
        /// <summary>
        /// WMI booleans arrive boxed as bool, so the 'as bool?' cast keeps true and false and maps
        /// a null value to null. Treat null as unknown, not as false.
        /// </summary>
        public bool? IsVolumeInitializedForProtection
        {
            get { return ManagementObject["IsVolumeInitializedForProtection"] as bool?; }
            set { ManagementObject["IsVolumeInitializedForProtection"] = value; }
        }
        public String PersistentVolumeID
        {
            get { return ManagementObject["PersistentVolumeID"] as String; }
            set { ManagementObject["PersistentVolumeID"] = value; }
        }
        /// <summary>
        /// Also a snapshot from when the instance was fetched. After Encrypt, Decrypt, Lock or an
        /// Unlock call, this value stays as it was until the object is fetched again;
        /// GetProtectionStatus returns the current value.
        /// </summary>
        public UInt32? ProtectionStatus
        {
            get { return ManagementObject["ProtectionStatus"] as UInt32?; }
            set { ManagementObject["ProtectionStatus"] = value; }
        }
        public UInt32? VolumeType
        {
            get { return ManagementObject["VolumeType"] as UInt32?; }
            set { ManagementObject["VolumeType"] = value; }
        }
        /// <summary>
        /// Stores the object as given, with no null check and no check of its WMI class. Wrapping
        /// an object of another class succeeds here and fails only when a member touches a property
        /// or method that class lacks.
        /// </summary>
        public Win32_EncryptableVolume(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the current instances of the WMI class
        public static IList<MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.Win32_EncryptableVolume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // This list is returned even when the query matches nothing, so callers get an empty
            // list, never null.
            var instances = new List<MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption.Win32_EncryptableVolume>();
            // Builds a UNC-style WMI namespace path. The default "." names the local machine and
            // gives \\.\Root\cimv2\Security\MicrosoftVolumeEncryption; computerName "host1" gives
            // \\host1\Root\cimv2\Security\MicrosoftVolumeEncryption. The name is inserted
            // unescaped.
            var path = "\\\\" + computerName + "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption";
            // The scope gets default ConnectionOptions, so it connects with the current user's
            // identity and with no explicit credentials.
            var scope = new ManagementScope(path);
            // Connecting before the query makes an unknown namespace, an unreachable host or
            // denied access fail here with an exception, before any search is built.
            scope.Connect();
            var queryStr = "select * from Win32_EncryptableVolume";
            // The filter text is appended verbatim as a WQL where clause. For example, filter
            // "DriveLetter = 'C:'" yields select * from Win32_EncryptableVolume where DriveLetter
            // = 'C:'. Null and empty strings both mean no clause, and any quoting inside the
            // filter is up to the caller.
            if (!String.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes: the
            // default 20 gives a 20-minute limit. It applies to this search only, not to the
            // Connect call above, which follows the scope's own options.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and each result object is stored by reference in a new wrapper.
            // If enumeration throws, the exception propagates and the partly filled list is never
            // returned.
            foreach (ManagementObject queryObj in searcher.Get())
                instances.Add(new Win32_EncryptableVolume(queryObj));
            return instances;
        }
        
                        
        /// <summary>
        /// Instance methods follow one pattern: fetch the in-parameter object for the named WMI
        /// method, copy each argument into it by name, invoke the method on this volume, then read
        /// the out-parameters. Here the whole out object is wrapped, so conversion status, flags,
        /// percentages and ReturnValue all come from one call. PrecisionFactor is forwarded as
        /// given, null included.
        /// </summary>
        public Win32_EncryptableVolume_GetConversionStatusReturnValue GetConversionStatus(UInt32? PrecisionFactor)
        {
            // The in-parameter object is fetched fresh on every call and is never cached, so no
            // parameter object is shared between calls or threads.
            var inParams = ManagementObject.GetMethodParameters("GetConversionStatus");
            inParams["PrecisionFactor"] = PrecisionFactor;
            // Passing null as the options argument means default InvokeMethodOptions apply. The
            // method name here must match the one passed to GetMethodParameters, or the
            // in-parameters would not fit the method invoked.
            return new Win32_EncryptableVolume_GetConversionStatusReturnValue(ManagementObject.InvokeMethod("GetConversionStatus", inParams, null));
        }
        /// <summary>
        /// No arguments are set, but the empty in-parameter object is still fetched and passed. The
        /// wrapper exposes TestStatus, TestError and ReturnValue from the same call.
        /// </summary>
        public Win32_EncryptableVolume_GetHardwareTestStatusReturnValue GetHardwareTestStatus()
        {
            var inParams = ManagementObject.GetMethodParameters("GetHardwareTestStatus");
            return new Win32_EncryptableVolume_GetHardwareTestStatusReturnValue(ManagementObject.InvokeMethod("GetHardwareTestStatus", inParams, null));
        }
        /// <summary>
        /// LockStatus and ReturnValue come back together in one out object. Read both from the
        /// returned wrapper instead of calling twice, since the state can change between calls.
        /// </summary>
        public Win32_EncryptableVolume_GetLockStatusReturnValue GetLockStatus()
        {
            var inParams = ManagementObject.GetMethodParameters("GetLockStatus");
            return new Win32_EncryptableVolume_GetLockStatusReturnValue(ManagementObject.InvokeMethod("GetLockStatus", inParams, null));
        }
        /// <summary>
        /// Asks WMI at call time instead of reading the cached ProtectionStatus property. This
        /// gives the current value after operations that change protection on a volume enumerated
        /// earlier.
        /// </summary>
        public Win32_EncryptableVolume_GetProtectionStatusReturnValue GetProtectionStatus()
        {
            var inParams = ManagementObject.GetMethodParameters("GetProtectionStatus");
            return new Win32_EncryptableVolume_GetProtectionStatusReturnValue(ManagementObject.InvokeMethod("GetProtectionStatus", inParams, null));
        }
        /// <summary>
        /// The out object carries SuspendCount beside ReturnValue. Both are read from the returned
        /// wrapper, not from this instance.
        /// </summary>
        public Win32_EncryptableVolume_GetSuspendCountReturnValue GetSuspendCount()
        {
            var inParams = ManagementObject.GetMethodParameters("GetSuspendCount");
            return new Win32_EncryptableVolume_GetSuspendCountReturnValue(ManagementObject.InvokeMethod("GetSuspendCount", inParams, null));
        }
        /// <summary>
        /// The wrapper exposes HardwareEncryptionStatus as a nullable UInt32. Its values are passed
        /// through unchanged and are not interpreted here.
        /// </summary>
        public Win32_EncryptableVolume_GetHardwareEncryptionStatusReturnValue GetHardwareEncryptionStatus()
        {
            var inParams = ManagementObject.GetMethodParameters("GetHardwareEncryptionStatus");
            return new Win32_EncryptableVolume_GetHardwareEncryptionStatusReturnValue(ManagementObject.InvokeMethod("GetHardwareEncryptionStatus", inParams, null));
        }
        /// <summary>
        /// Methods typed UInt32? keep only ReturnValue from the out-parameters and drop anything
        /// else the WMI method returns. A null result means the out object held no UInt32 under
        /// that name. Both arguments are forwarded unchanged.
        /// </summary>
        public UInt32? Encrypt(UInt32? EncryptionFlags, UInt32? EncryptionMethod)
        {
            var inParams = ManagementObject.GetMethodParameters("Encrypt");
            inParams["EncryptionFlags"] = EncryptionFlags;
            inParams["EncryptionMethod"] = EncryptionMethod;
            var result = ManagementObject.InvokeMethod("Encrypt", inParams, null);
            // The out object is read once here and then goes out of scope; callers never see it,
            // unlike the methods that return a wrapper.
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Takes the same two in-parameters, in the same order, as Encrypt and handles the result
        /// the same way; only the WMI method name differs.
        /// </summary>
        public UInt32? EncryptAfterHardwareTest(UInt32? EncryptionFlags, UInt32? EncryptionMethod)
        {
            var inParams = ManagementObject.GetMethodParameters("EncryptAfterHardwareTest");
            inParams["EncryptionFlags"] = EncryptionFlags;
            inParams["EncryptionMethod"] = EncryptionMethod;
            var result = ManagementObject.InvokeMethod("EncryptAfterHardwareTest", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Wraps four out values from one live call: EncryptionMethod, EncryptionMethodFlags,
        /// ReturnValue, and SelfEncryptionDriveEncryptionMethod, which is typed as a string, not a
        /// number.
        /// </summary>
        public Win32_EncryptableVolume_GetEncryptionMethodReturnValue GetEncryptionMethod()
        {
            var inParams = ManagementObject.GetMethodParameters("GetEncryptionMethod");
            return new Win32_EncryptableVolume_GetEncryptionMethodReturnValue(ManagementObject.InvokeMethod("GetEncryptionMethod", inParams, null));
        }
        /// <summary>
        /// Takes no arguments. The caller learns the result only through the returned status code,
        /// and the cached ConversionStatus on this instance is not updated.
        /// </summary>
        public UInt32? Decrypt()
        {
            var inParams = ManagementObject.GetMethodParameters("Decrypt");
            var result = ManagementObject.InvokeMethod("Decrypt", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// PauseConversion and ResumeConversion form a pair that takes no arguments. Each returns
        /// only its status code, and GetConversionStatus shows the effect.
        /// </summary>
        public UInt32? PauseConversion()
        {
            var inParams = ManagementObject.GetMethodParameters("PauseConversion");
            var result = ManagementObject.InvokeMethod("PauseConversion", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        public UInt32? ResumeConversion()
        {
            var inParams = ManagementObject.GetMethodParameters("ResumeConversion");
            var result = ManagementObject.InvokeMethod("ResumeConversion", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Each ProtectKeyWith method adds a key protector and returns a wrapper whose
        /// VolumeKeyProtectorID string has the same name and type as the ID that
        /// DeleteKeyProtector, GetKeyProtectorType, ChangePIN and similar methods take.
        /// PlatformValidationProfile is passed as the given byte array, and null stores a null
        /// in-parameter.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithTPMReturnValue ProtectKeyWithTPM(string FriendlyName, byte[] PlatformValidationProfile)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithTPM");
            inParams["FriendlyName"] = FriendlyName;
            inParams["PlatformValidationProfile"] = PlatformValidationProfile;
            return new Win32_EncryptableVolume_ProtectKeyWithTPMReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithTPM", inParams, null));
        }
        /// <summary>
        /// Across this class, the arguments of every multi-argument method are in alphabetical
        /// order of their WMI names: ExternalKey comes before FriendlyName here, while
        /// ProtectKeyWithTPM starts with FriendlyName. Check the order at each call site.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithExternalKeyReturnValue ProtectKeyWithExternalKey(byte[] ExternalKey, string FriendlyName)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithExternalKey");
            inParams["ExternalKey"] = ExternalKey;
            inParams["FriendlyName"] = FriendlyName;
            return new Win32_EncryptableVolume_ProtectKeyWithExternalKeyReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithExternalKey", inParams, null));
        }
        /// <summary>
        /// Both arguments are strings, so swapping FriendlyName and NumericalPassword still
        /// compiles. The password text is sent unchanged, with no format check in this code;
        /// IsNumericalPasswordValid can check it first.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithNumericalPasswordReturnValue ProtectKeyWithNumericalPassword(string FriendlyName, string NumericalPassword)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithNumericalPassword");
            inParams["FriendlyName"] = FriendlyName;
            inParams["NumericalPassword"] = NumericalPassword;
            return new Win32_EncryptableVolume_ProtectKeyWithNumericalPasswordReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithNumericalPassword", inParams, null));
        }
        /// <summary>
        /// PIN and PlatformValidationProfile are both copied into the in-parameters in alphabetical
        /// order. The two string arguments, FriendlyName and PIN, can be swapped without a compile
        /// error.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithTPMAndPINReturnValue ProtectKeyWithTPMAndPIN(string FriendlyName, string PIN, byte[] PlatformValidationProfile)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithTPMAndPIN");
            inParams["FriendlyName"] = FriendlyName;
            inParams["PIN"] = PIN;
            inParams["PlatformValidationProfile"] = PlatformValidationProfile;
            return new Win32_EncryptableVolume_ProtectKeyWithTPMAndPINReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithTPMAndPIN", inParams, null));
        }
        /// <summary>
        /// ExternalKey is the byte array of the startup key and is passed by reference to the
        /// in-parameter object. The returned wrapper carries the new protector's ID like the other
        /// ProtectKeyWith methods.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithTPMAndStartupKeyReturnValue ProtectKeyWithTPMAndStartupKey(byte[] ExternalKey, string FriendlyName, byte[] PlatformValidationProfile)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithTPMAndStartupKey");
            inParams["ExternalKey"] = ExternalKey;
            inParams["FriendlyName"] = FriendlyName;
            inParams["PlatformValidationProfile"] = PlatformValidationProfile;
            return new Win32_EncryptableVolume_ProtectKeyWithTPMAndStartupKeyReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithTPMAndStartupKey", inParams, null));
        }
        /// <summary>
        /// Combines four in-parameters in alphabetical order: ExternalKey, FriendlyName, PIN and
        /// PlatformValidationProfile. As elsewhere, only ReturnValue and VolumeKeyProtectorID are
        /// exposed from the result.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithTPMAndPINAndStartupKeyReturnValue ProtectKeyWithTPMAndPINAndStartupKey(byte[] ExternalKey, string FriendlyName, string PIN, byte[] PlatformValidationProfile)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithTPMAndPINAndStartupKey");
            inParams["ExternalKey"] = ExternalKey;
            inParams["FriendlyName"] = FriendlyName;
            inParams["PIN"] = PIN;
            inParams["PlatformValidationProfile"] = PlatformValidationProfile;
            return new Win32_EncryptableVolume_ProtectKeyWithTPMAndPINAndStartupKeyReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithTPMAndPINAndStartupKey", inParams, null));
        }
        /// <summary>
        /// The WMI provider resolves PathWithFileName on the machine the instance came from. When
        /// GetInstances targeted a remote computer, the file must exist on that computer, not on
        /// the caller's.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithCertificateFileReturnValue ProtectKeyWithCertificateFile(string FriendlyName, string PathWithFileName)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithCertificateFile");
            inParams["FriendlyName"] = FriendlyName;
            inParams["PathWithFileName"] = PathWithFileName;
            return new Win32_EncryptableVolume_ProtectKeyWithCertificateFileReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithCertificateFile", inParams, null));
        }
        /// <summary>
        /// CertThumbprint is sent as the string given. FindValidCertificates below returns
        /// thumbprints of the same type, which can be passed here.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithCertificateThumbprintReturnValue ProtectKeyWithCertificateThumbprint(string CertThumbprint, string FriendlyName)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithCertificateThumbprint");
            inParams["CertThumbprint"] = CertThumbprint;
            inParams["FriendlyName"] = FriendlyName;
            return new Win32_EncryptableVolume_ProtectKeyWithCertificateThumbprintReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithCertificateThumbprint", inParams, null));
        }
        /// <summary>
        /// Both arguments are strings, in alphabetical order (FriendlyName, then PassPhrase), so a
        /// swapped call compiles. The returned ID can be used later with ChangePassPhrase.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithPassPhraseReturnValue ProtectKeyWithPassPhrase(string FriendlyName, string PassPhrase)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithPassPhrase");
            inParams["FriendlyName"] = FriendlyName;
            inParams["PassPhrase"] = PassPhrase;
            return new Win32_EncryptableVolume_ProtectKeyWithPassPhraseReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithPassPhrase", inParams, null));
        }
        /// <summary>
        /// Flags is a nullable UInt32 forwarded as given, and SidString is sent as text. The
        /// wrapper returns the new protector ID in the same way as the other ProtectKeyWith
        /// methods.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithAdSidReturnValue ProtectKeyWithAdSid(UInt32? Flags, string FriendlyName, string SidString)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithAdSid");
            inParams["Flags"] = Flags;
            inParams["FriendlyName"] = FriendlyName;
            inParams["SidString"] = SidString;
            return new Win32_EncryptableVolume_ProtectKeyWithAdSidReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithAdSid", inParams, null));
        }
        /// <summary>
        /// Takes a protector ID string, for example one returned by a ProtectKeyWith call or listed
        /// by GetKeyProtectors, and returns only the status code.
        /// </summary>
        public UInt32? EnableAutoUnlock(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("EnableAutoUnlock");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            var result = ManagementObject.InvokeMethod("EnableAutoUnlock", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Takes no arguments. It is the counterpart of EnableAutoUnlock, and IsAutoUnlockEnabled
        /// reports the resulting state.
        /// </summary>
        public UInt32? DisableAutoUnlock()
        {
            var inParams = ManagementObject.GetMethodParameters("DisableAutoUnlock");
            var result = ManagementObject.InvokeMethod("DisableAutoUnlock", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// The wrapper returns a nullable bool together with a VolumeKeyProtectorID string. Test
        /// the bool for null and true, not just for a true value.
        /// </summary>
        public Win32_EncryptableVolume_IsAutoUnlockEnabledReturnValue IsAutoUnlockEnabled()
        {
            var inParams = ManagementObject.GetMethodParameters("IsAutoUnlockEnabled");
            return new Win32_EncryptableVolume_IsAutoUnlockEnabledReturnValue(ManagementObject.InvokeMethod("IsAutoUnlockEnabled", inParams, null));
        }
        /// <summary>
        /// Takes no arguments and reports only the status. The state it changes can be checked with
        /// IsAutoUnlockKeyStored.
        /// </summary>
        public UInt32? ClearAllAutoUnlockKeys()
        {
            var inParams = ManagementObject.GetMethodParameters("ClearAllAutoUnlockKeys");
            var result = ManagementObject.InvokeMethod("ClearAllAutoUnlockKeys", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// The answer comes back as the nullable bool IsAutoUnlockKeyStored in the wrapper, next to
        /// ReturnValue.
        /// </summary>
        public Win32_EncryptableVolume_IsAutoUnlockKeyStoredReturnValue IsAutoUnlockKeyStored()
        {
            var inParams = ManagementObject.GetMethodParameters("IsAutoUnlockKeyStored");
            return new Win32_EncryptableVolume_IsAutoUnlockKeyStoredReturnValue(ManagementObject.InvokeMethod("IsAutoUnlockKeyStored", inParams, null));
        }
        /// <summary>
        /// Path is resolved by the WMI provider on the target machine, as with the other file-path
        /// arguments. The protector ID chooses which external key is saved.
        /// </summary>
        public UInt32? SaveExternalKeyToFile(string Path, string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("SaveExternalKeyToFile");
            inParams["Path"] = Path;
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            var result = ManagementObject.InvokeMethod("SaveExternalKeyToFile", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Returns only a FileName string for the given protector, with no directory. Pair it with
        /// the path given to SaveExternalKeyToFile to locate the file.
        /// </summary>
        public Win32_EncryptableVolume_GetExternalKeyFileNameReturnValue GetExternalKeyFileName(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetExternalKeyFileName");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetExternalKeyFileNameReturnValue(ManagementObject.InvokeMethod("GetExternalKeyFileName", inParams, null));
        }
        /// <summary>
        /// The wrapper exposes the key as a byte array. That is the type UnlockWithExternalKey,
        /// ProtectKeyWithExternalKey and ChangeExternalKey take, so the bytes can be passed on
        /// without conversion.
        /// </summary>
        public Win32_EncryptableVolume_GetExternalKeyFromFileReturnValue GetExternalKeyFromFile(string PathWithFileName)
        {
            var inParams = ManagementObject.GetMethodParameters("GetExternalKeyFromFile");
            inParams["PathWithFileName"] = PathWithFileName;
            return new Win32_EncryptableVolume_GetExternalKeyFromFileReturnValue(ManagementObject.InvokeMethod("GetExternalKeyFromFile", inParams, null));
        }
        /// <summary>
        /// KeyProtectorType is forwarded as given to narrow the listing. Unlike the ProtectKeyWith
        /// results, the wrapper's VolumeKeyProtectorID is a string array here.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorsReturnValue GetKeyProtectors(UInt32? KeyProtectorType)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectors");
            inParams["KeyProtectorType"] = KeyProtectorType;
            return new Win32_EncryptableVolume_GetKeyProtectorsReturnValue(ManagementObject.InvokeMethod("GetKeyProtectors", inParams, null));
        }
        /// <summary>
        /// DisableCount is forwarded unchanged as a nullable UInt32. GetSuspendCount is the
        /// read-side method with a matching name in this class.
        /// </summary>
        public UInt32? DisableKeyProtectors(UInt32? DisableCount)
        {
            var inParams = ManagementObject.GetMethodParameters("DisableKeyProtectors");
            inParams["DisableCount"] = DisableCount;
            var result = ManagementObject.InvokeMethod("DisableKeyProtectors", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Takes no arguments and returns only the status. It pairs with DisableKeyProtectors
        /// above.
        /// </summary>
        public UInt32? EnableKeyProtectors()
        {
            var inParams = ManagementObject.GetMethodParameters("EnableKeyProtectors");
            var result = ManagementObject.InvokeMethod("EnableKeyProtectors", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Removes one protector chosen by ID. Compare DeleteKeyProtectors just below, which takes
        /// no ID at all; picking the wrong one of these two similarly named methods changes the
        /// scope of the call.
        /// </summary>
        public UInt32? DeleteKeyProtector(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("DeleteKeyProtector");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            var result = ManagementObject.InvokeMethod("DeleteKeyProtector", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Takes no arguments, so it acts on the volume as a whole, not on one chosen protector.
        /// </summary>
        public UInt32? DeleteKeyProtectors()
        {
            var inParams = ManagementObject.GetMethodParameters("DeleteKeyProtectors");
            var result = ManagementObject.InvokeMethod("DeleteKeyProtectors", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Each Unlock method returns only ReturnValue. To learn the lock state that results, call
        /// GetLockStatus afterwards, because this instance's cached properties are not refreshed.
        /// </summary>
        public UInt32? UnlockWithNumericalPassword(string NumericalPassword)
        {
            var inParams = ManagementObject.GetMethodParameters("UnlockWithNumericalPassword");
            inParams["NumericalPassword"] = NumericalPassword;
            var result = ManagementObject.InvokeMethod("UnlockWithNumericalPassword", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// The key bytes are passed by reference as given. A key read with GetExternalKeyFromFile
        /// or GetKeyProtectorExternalKey has the matching type.
        /// </summary>
        public UInt32? UnlockWithExternalKey(byte[] ExternalKey)
        {
            var inParams = ManagementObject.GetMethodParameters("UnlockWithExternalKey");
            inParams["ExternalKey"] = ExternalKey;
            var result = ManagementObject.InvokeMethod("UnlockWithExternalKey", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Both the file path and the Pin are strings. The path is resolved on the target machine,
        /// and the WMI parameter here is spelled Pin, unlike the PIN used by the ProtectKeyWith and
        /// ChangePIN methods.
        /// </summary>
        public UInt32? UnlockWithCertificateFile(string PathWithFileName, string Pin)
        {
            var inParams = ManagementObject.GetMethodParameters("UnlockWithCertificateFile");
            inParams["PathWithFileName"] = PathWithFileName;
            inParams["Pin"] = Pin;
            var result = ManagementObject.InvokeMethod("UnlockWithCertificateFile", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Follows the same shape as UnlockWithCertificateFile, with a thumbprint string in place
        /// of the file path.
        /// </summary>
        public UInt32? UnlockWithCertificateThumbprint(string CertThumbprint, string Pin)
        {
            var inParams = ManagementObject.GetMethodParameters("UnlockWithCertificateThumbprint");
            inParams["CertThumbprint"] = CertThumbprint;
            inParams["Pin"] = Pin;
            var result = ManagementObject.InvokeMethod("UnlockWithCertificateThumbprint", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// The pass phrase is sent as plain text in the in-parameter object, and only the status is
        /// returned.
        /// </summary>
        public UInt32? UnlockWithPassPhrase(string PassPhrase)
        {
            var inParams = ManagementObject.GetMethodParameters("UnlockWithPassPhrase");
            inParams["PassPhrase"] = PassPhrase;
            var result = ManagementObject.InvokeMethod("UnlockWithPassPhrase", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// SidString is forwarded unchanged. The matching protector is created with
        /// ProtectKeyWithAdSid and can be read back with GetKeyProtectorAdSidInformation.
        /// </summary>
        public UInt32? UnlockWithAdSid(string SidString)
        {
            var inParams = ManagementObject.GetMethodParameters("UnlockWithAdSid");
            inParams["SidString"] = SidString;
            var result = ManagementObject.InvokeMethod("UnlockWithAdSid", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// ForceDismount is a nullable bool copied into the in-parameters as given, so null stores
        /// a null value there rather than false.
        /// </summary>
        public UInt32? Lock(bool? ForceDismount)
        {
            var inParams = ManagementObject.GetMethodParameters("Lock");
            inParams["ForceDismount"] = ForceDismount;
            var result = ManagementObject.InvokeMethod("Lock", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Static because the WMI method is invoked on the class, not on a volume instance, so it
        /// needs no object from GetInstances. computerName defaults to the local machine, as in
        /// GetInstances.
        /// </summary>
        public static Win32_EncryptableVolume_IsNumericalPasswordValidReturnValue IsNumericalPasswordValid(string NumericalPassword, string computerName = ".")
        {
            // A class path joins the namespace and the class name with a colon. With the default
            // ".", the path is
            // \\.\Root\cimv2\Security\MicrosoftVolumeEncryption:Win32_EncryptableVolume.
            var path = "\\\\" + computerName + "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption:Win32_EncryptableVolume";
            // Unlike GetInstances, no ManagementScope is built and Connect is not called. The
            // ManagementClass uses default connection options and has no query timeout set here.
            var classObj = new ManagementClass(path);
            var inParams = classObj.GetMethodParameters("IsNumericalPasswordValid");
            inParams["NumericalPassword"] = NumericalPassword;
            // The result wrapper carries a nullable bool and a status code. A null
            // IsNumericalPasswordValid should not be read as a valid password.
            return new Win32_EncryptableVolume_IsNumericalPasswordValidReturnValue(classObj.InvokeMethod("IsNumericalPasswordValid", inParams, null));
        }
        /// <summary>
        /// KeyProtectorType is forwarded as given, and the answer comes back as a nullable bool
        /// next to ReturnValue.
        /// </summary>
        public Win32_EncryptableVolume_IsKeyProtectorAvailableReturnValue IsKeyProtectorAvailable(UInt32? KeyProtectorType)
        {
            var inParams = ManagementObject.GetMethodParameters("IsKeyProtectorAvailable");
            inParams["KeyProtectorType"] = KeyProtectorType;
            return new Win32_EncryptableVolume_IsKeyProtectorAvailableReturnValue(ManagementObject.InvokeMethod("IsKeyProtectorAvailable", inParams, null));
        }
        /// <summary>
        /// The GetKeyProtector methods each take a protector ID string and wrap a different
        /// out-parameter set. This one returns the numeric KeyProtectorType, which can be compared
        /// with the type passed to GetKeyProtectors.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorTypeReturnValue GetKeyProtectorType(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectorType");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyProtectorTypeReturnValue(ManagementObject.InvokeMethod("GetKeyProtectorType", inParams, null));
        }
        /// <summary>
        /// Returns the FriendlyName string that was given when the protector was created with a
        /// ProtectKeyWith method.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorFriendlyNameReturnValue GetKeyProtectorFriendlyName(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectorFriendlyName");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyProtectorFriendlyNameReturnValue(ManagementObject.InvokeMethod("GetKeyProtectorFriendlyName", inParams, null));
        }
        /// <summary>
        /// The wrapper exposes the key as a byte array, ready for UnlockWithExternalKey or
        /// SaveExternalKeyToFile by protector ID.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorExternalKeyReturnValue GetKeyProtectorExternalKey(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectorExternalKey");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyProtectorExternalKeyReturnValue(ManagementObject.InvokeMethod("GetKeyProtectorExternalKey", inParams, null));
        }
        /// <summary>
        /// The NumericalPassword comes back as a string, the same type that
        /// UnlockWithNumericalPassword and IsNumericalPasswordValid take.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorNumericalPasswordReturnValue GetKeyProtectorNumericalPassword(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectorNumericalPassword");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyProtectorNumericalPasswordReturnValue(ManagementObject.InvokeMethod("GetKeyProtectorNumericalPassword", inParams, null));
        }
        /// <summary>
        /// Returns the profile as a byte array, the same type passed to the TPM-based
        /// ProtectKeyWith methods.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorPlatformValidationProfileReturnValue GetKeyProtectorPlatformValidationProfile(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectorPlatformValidationProfile");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyProtectorPlatformValidationProfileReturnValue(ManagementObject.InvokeMethod("GetKeyProtectorPlatformValidationProfile", inParams, null));
        }
        /// <summary>
        /// The wrapper carries three data values, CertThumbprint, CertType and PublicKey, plus
        /// ReturnValue, all from one call.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorCertificateReturnValue GetKeyProtectorCertificate(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectorCertificate");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyProtectorCertificateReturnValue(ManagementObject.InvokeMethod("GetKeyProtectorCertificate", inParams, null));
        }
        /// <summary>
        /// Returns the Flags and SidString that ProtectKeyWithAdSid took as input, read back for
        /// the given protector.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyProtectorAdSidInformationReturnValue GetKeyProtectorAdSidInformation(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyProtectorAdSidInformation");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyProtectorAdSidInformationReturnValue(ManagementObject.InvokeMethod("GetKeyProtectorAdSidInformation", inParams, null));
        }
        /// <summary>
        /// The wrapper exposes KeyPackage as a byte array. This code passes it nowhere, so what to
        /// do with it is left to the caller.
        /// </summary>
        public Win32_EncryptableVolume_GetKeyPackageReturnValue GetKeyPackage(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("GetKeyPackage");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_GetKeyPackageReturnValue(ManagementObject.InvokeMethod("GetKeyPackage", inParams, null));
        }
        /// <summary>
        /// Takes a protector ID and returns only the status; nothing else from the out-parameters
        /// is kept.
        /// </summary>
        public UInt32? BackupRecoveryInformationToActiveDirectory(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("BackupRecoveryInformationToActiveDirectory");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            var result = ManagementObject.InvokeMethod("BackupRecoveryInformationToActiveDirectory", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// The wrapper reads NewProtectorID. Note that ChangeExternalKey's result uses a different
        /// property name, NewVolumeKeyProtectorID, for its returned ID.
        /// </summary>
        public Win32_EncryptableVolume_ChangePassPhraseReturnValue ChangePassPhrase(string NewPassPhrase, string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("ChangePassPhrase");
            inParams["NewPassPhrase"] = NewPassPhrase;
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_ChangePassPhraseReturnValue(ManagementObject.InvokeMethod("ChangePassPhrase", inParams, null));
        }
        /// <summary>
        /// Unlike ChangePassPhrase and ChangeExternalKey, this returns only ReturnValue and exposes
        /// no new protector ID.
        /// </summary>
        public UInt32? ChangePIN(string NewPIN, string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("ChangePIN");
            inParams["NewPIN"] = NewPIN;
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            var result = ManagementObject.InvokeMethod("ChangePIN", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Takes the new key bytes and the protector ID in alphabetical order, and returns a
        /// wrapper with NewVolumeKeyProtectorID.
        /// </summary>
        public Win32_EncryptableVolume_ChangeExternalKeyReturnValue ChangeExternalKey(byte[] ExternalKey, string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("ChangeExternalKey");
            inParams["ExternalKey"] = ExternalKey;
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            return new Win32_EncryptableVolume_ChangeExternalKeyReturnValue(ManagementObject.InvokeMethod("ChangeExternalKey", inParams, null));
        }
        /// <summary>
        /// DiscoveryVolumeType is a string and ForceEncryptionType a nullable UInt32, both
        /// forwarded unchanged. PrepareVolumeEx below has the same first argument but sends
        /// InitializationFlags instead.
        /// </summary>
        public UInt32? PrepareVolume(string DiscoveryVolumeType, UInt32? ForceEncryptionType)
        {
            var inParams = ManagementObject.GetMethodParameters("PrepareVolume");
            inParams["DiscoveryVolumeType"] = DiscoveryVolumeType;
            inParams["ForceEncryptionType"] = ForceEncryptionType;
            var result = ManagementObject.InvokeMethod("PrepareVolume", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Differs from PrepareVolume only in its second in-parameter, InitializationFlags. Both
        /// methods return just the status.
        /// </summary>
        public UInt32? PrepareVolumeEx(string DiscoveryVolumeType, UInt32? InitializationFlags)
        {
            var inParams = ManagementObject.GetMethodParameters("PrepareVolumeEx");
            inParams["DiscoveryVolumeType"] = DiscoveryVolumeType;
            inParams["InitializationFlags"] = InitializationFlags;
            var result = ManagementObject.InvokeMethod("PrepareVolumeEx", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// The getter for the identification field. It wraps a string and a status, and pairs with
        /// SetIdentificationField below.
        /// </summary>
        public Win32_EncryptableVolume_GetIdentificationFieldReturnValue GetIdentificationField()
        {
            var inParams = ManagementObject.GetMethodParameters("GetIdentificationField");
            return new Win32_EncryptableVolume_GetIdentificationFieldReturnValue(ManagementObject.InvokeMethod("GetIdentificationField", inParams, null));
        }
        /// <summary>
        /// Sends the given string as IdentificationField. GetIdentificationField reads it back.
        /// </summary>
        public UInt32? SetIdentificationField(string IdentificationField)
        {
            var inParams = ManagementObject.GetMethodParameters("SetIdentificationField");
            inParams["IdentificationField"] = IdentificationField;
            var result = ManagementObject.InvokeMethod("SetIdentificationField", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Version arrives as a nullable UInt32 in the wrapper and is passed through without
        /// interpretation.
        /// </summary>
        public Win32_EncryptableVolume_GetVersionReturnValue GetVersion()
        {
            var inParams = ManagementObject.GetMethodParameters("GetVersion");
            return new Win32_EncryptableVolume_GetVersionReturnValue(ManagementObject.InvokeMethod("GetVersion", inParams, null));
        }
        /// <summary>
        /// Takes no arguments and returns only the status. Re-read GetVersion to see any change.
        /// </summary>
        public UInt32? UpgradeVolume()
        {
            var inParams = ManagementObject.GetMethodParameters("UpgradeVolume");
            var result = ManagementObject.InvokeMethod("UpgradeVolume", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// The wrapper's CertThumbprint is a string array. Each entry has the type that
        /// ProtectKeyWithCertificateThumbprint and ProtectKeyWithNetworkCertificate take.
        /// </summary>
        public Win32_EncryptableVolume_FindValidCertificatesReturnValue FindValidCertificates()
        {
            var inParams = ManagementObject.GetMethodParameters("FindValidCertificates");
            return new Win32_EncryptableVolume_FindValidCertificatesReturnValue(ManagementObject.InvokeMethod("FindValidCertificates", inParams, null));
        }
        /// <summary>
        /// Returns BindingState as a nullable UInt32 next to ReturnValue, with no interpretation
        /// here.
        /// </summary>
        public Win32_EncryptableVolume_GetSecureBootBindingStateReturnValue GetSecureBootBindingState()
        {
            var inParams = ManagementObject.GetMethodParameters("GetSecureBootBindingState");
            return new Win32_EncryptableVolume_GetSecureBootBindingStateReturnValue(ManagementObject.InvokeMethod("GetSecureBootBindingState", inParams, null));
        }
        /// <summary>
        /// Has the same arguments and result shape as ProtectKeyWithCertificateThumbprint, sent to
        /// a different WMI method.
        /// </summary>
        public Win32_EncryptableVolume_ProtectKeyWithNetworkCertificateReturnValue ProtectKeyWithNetworkCertificate(string CertThumbprint, string FriendlyName)
        {
            var inParams = ManagementObject.GetMethodParameters("ProtectKeyWithNetworkCertificate");
            inParams["CertThumbprint"] = CertThumbprint;
            inParams["FriendlyName"] = FriendlyName;
            return new Win32_EncryptableVolume_ProtectKeyWithNetworkCertificateReturnValue(ManagementObject.InvokeMethod("ProtectKeyWithNetworkCertificate", inParams, null));
        }
        /// <summary>
        /// Takes a protector ID and returns only the status, in the same way as
        /// BackupRecoveryInformationToActiveDirectory.
        /// </summary>
        public UInt32? BackupRecoveryInformationToCloudDomain(string VolumeKeyProtectorID)
        {
            var inParams = ManagementObject.GetMethodParameters("BackupRecoveryInformationToCloudDomain");
            inParams["VolumeKeyProtectorID"] = VolumeKeyProtectorID;
            var result = ManagementObject.InvokeMethod("BackupRecoveryInformationToCloudDomain", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
        // GetConversionStatus
        public class Win32_EncryptableVolume_GetConversionStatusReturnValue
        {
            /// <summary>
            /// Holds the out-parameter object returned by InvokeMethod. Each nested ReturnValue
            /// class is built the same way: getters convert by name with 'as', and setters change
            /// only this local object, which is never sent back to WMI.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ConversionStatus
            {
                get { return ManagementBaseObject["ConversionStatus"] as UInt32?; }
                set { ManagementBaseObject["ConversionStatus"] = value; }
            }
            public UInt32? EncryptionFlags
            {
                get { return ManagementBaseObject["EncryptionFlags"] as UInt32?; }
                set { ManagementBaseObject["EncryptionFlags"] = value; }
            }
            public UInt32? EncryptionPercentage
            {
                get { return ManagementBaseObject["EncryptionPercentage"] as UInt32?; }
                set { ManagementBaseObject["EncryptionPercentage"] = value; }
            }
            /// <summary>
            /// ReturnValue sits beside the data properties in the same out object, so one wrapper
            /// carries both the status and the results of a single call.
            /// </summary>
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public UInt32? WipingPercentage
            {
                get { return ManagementBaseObject["WipingPercentage"] as UInt32?; }
                set { ManagementBaseObject["WipingPercentage"] = value; }
            }
            public UInt32? WipingStatus
            {
                get { return ManagementBaseObject["WipingStatus"] as UInt32?; }
                set { ManagementBaseObject["WipingStatus"] = value; }
            }
            public Win32_EncryptableVolume_GetConversionStatusReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetHardwareTestStatus
        public class Win32_EncryptableVolume_GetHardwareTestStatusReturnValue
        {
            /// <summary>
            /// Wraps the out-parameters of GetHardwareTestStatus: the test status and error code
            /// plus ReturnValue, all read from the same stored object.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public UInt32? TestError
            {
                get { return ManagementBaseObject["TestError"] as UInt32?; }
                set { ManagementBaseObject["TestError"] = value; }
            }
            public UInt32? TestStatus
            {
                get { return ManagementBaseObject["TestStatus"] as UInt32?; }
                set { ManagementBaseObject["TestStatus"] = value; }
            }
            public Win32_EncryptableVolume_GetHardwareTestStatusReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetLockStatus
        public class Win32_EncryptableVolume_GetLockStatusReturnValue
        {
            /// <summary>
            /// Wraps the out-parameters of GetLockStatus. LockStatus is a nullable UInt32, so an
            /// absent value reads as null, not zero.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? LockStatus
            {
                get { return ManagementBaseObject["LockStatus"] as UInt32?; }
                set { ManagementBaseObject["LockStatus"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetLockStatusReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetProtectionStatus
        public class Win32_EncryptableVolume_GetProtectionStatusReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ProtectionStatus
            {
                get { return ManagementBaseObject["ProtectionStatus"] as UInt32?; }
                set { ManagementBaseObject["ProtectionStatus"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetProtectionStatusReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetSuspendCount
        public class Win32_EncryptableVolume_GetSuspendCountReturnValue
        {
            /// <summary>
            /// Wraps the out-parameters of GetSuspendCount. SuspendCount is read from the out
            /// object, not from the volume instance.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public UInt32? SuspendCount
            {
                get { return ManagementBaseObject["SuspendCount"] as UInt32?; }
                set { ManagementBaseObject["SuspendCount"] = value; }
            }
            public Win32_EncryptableVolume_GetSuspendCountReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetHardwareEncryptionStatus
        public class Win32_EncryptableVolume_GetHardwareEncryptionStatusReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? HardwareEncryptionStatus
            {
                get { return ManagementBaseObject["HardwareEncryptionStatus"] as UInt32?; }
                set { ManagementBaseObject["HardwareEncryptionStatus"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetHardwareEncryptionStatusReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetEncryptionMethod
        public class Win32_EncryptableVolume_GetEncryptionMethodReturnValue
        {
            /// <summary>
            /// Wraps the out-parameters of GetEncryptionMethod. SelfEncryptionDriveEncryptionMethod
            /// is the only string among its properties.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? EncryptionMethod
            {
                get { return ManagementBaseObject["EncryptionMethod"] as UInt32?; }
                set { ManagementBaseObject["EncryptionMethod"] = value; }
            }
            public UInt32? EncryptionMethodFlags
            {
                get { return ManagementBaseObject["EncryptionMethodFlags"] as UInt32?; }
                set { ManagementBaseObject["EncryptionMethodFlags"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String SelfEncryptionDriveEncryptionMethod
            {
                get { return ManagementBaseObject["SelfEncryptionDriveEncryptionMethod"] as String; }
                set { ManagementBaseObject["SelfEncryptionDriveEncryptionMethod"] = value; }
            }
            public Win32_EncryptableVolume_GetEncryptionMethodReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithTPM
        public class Win32_EncryptableVolume_ProtectKeyWithTPMReturnValue
        {
            /// <summary>
            /// The ProtectKeyWith result classes from here on share one shape: ReturnValue plus a
            /// single VolumeKeyProtectorID string for the protector just added.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithTPMReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithExternalKey
        public class Win32_EncryptableVolume_ProtectKeyWithExternalKeyReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithExternalKeyReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithNumericalPassword
        public class Win32_EncryptableVolume_ProtectKeyWithNumericalPasswordReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithNumericalPasswordReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithTPMAndPIN
        public class Win32_EncryptableVolume_ProtectKeyWithTPMAndPINReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithTPMAndPINReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithTPMAndStartupKey
        public class Win32_EncryptableVolume_ProtectKeyWithTPMAndStartupKeyReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithTPMAndStartupKeyReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithTPMAndPINAndStartupKey
        public class Win32_EncryptableVolume_ProtectKeyWithTPMAndPINAndStartupKeyReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithTPMAndPINAndStartupKeyReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithCertificateFile
        public class Win32_EncryptableVolume_ProtectKeyWithCertificateFileReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithCertificateFileReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithCertificateThumbprint
        public class Win32_EncryptableVolume_ProtectKeyWithCertificateThumbprintReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithCertificateThumbprintReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithPassPhrase
        public class Win32_EncryptableVolume_ProtectKeyWithPassPhraseReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithPassPhraseReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithAdSid
        public class Win32_EncryptableVolume_ProtectKeyWithAdSidReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithAdSidReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // IsAutoUnlockEnabled
        public class Win32_EncryptableVolume_IsAutoUnlockEnabledReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Read as bool? from the out object, so null and false are distinct results.
            /// </summary>
            public bool? IsAutoUnlockEnabled
            {
                get { return ManagementBaseObject["IsAutoUnlockEnabled"] as bool?; }
                set { ManagementBaseObject["IsAutoUnlockEnabled"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_IsAutoUnlockEnabledReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // IsAutoUnlockKeyStored
        public class Win32_EncryptableVolume_IsAutoUnlockKeyStoredReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public bool? IsAutoUnlockKeyStored
            {
                get { return ManagementBaseObject["IsAutoUnlockKeyStored"] as bool?; }
                set { ManagementBaseObject["IsAutoUnlockKeyStored"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_IsAutoUnlockKeyStoredReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetExternalKeyFileName
        public class Win32_EncryptableVolume_GetExternalKeyFileNameReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public String FileName
            {
                get { return ManagementBaseObject["FileName"] as String; }
                set { ManagementBaseObject["FileName"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetExternalKeyFileNameReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetExternalKeyFromFile
        public class Win32_EncryptableVolume_GetExternalKeyFromFileReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// The external key is returned as the byte array held by the out-parameter object.
            /// </summary>
            public byte[] ExternalKey
            {
                get { return ManagementBaseObject["ExternalKey"] as byte[]; }
                set { ManagementBaseObject["ExternalKey"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetExternalKeyFromFileReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectors
        public class Win32_EncryptableVolume_GetKeyProtectorsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            /// <summary>
            /// A string array here, unlike the single ID string in the ProtectKeyWith results. The
            /// 'as' cast gives null if WMI sent no array, so check for null as well as for zero
            /// length.
            /// </summary>
            public String[] VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String[]; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // IsNumericalPasswordValid
        public class Win32_EncryptableVolume_IsNumericalPasswordValidReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// The cast maps a missing or null result to null. Treat only true as confirmation.
            /// </summary>
            public bool? IsNumericalPasswordValid
            {
                get { return ManagementBaseObject["IsNumericalPasswordValid"] as bool?; }
                set { ManagementBaseObject["IsNumericalPasswordValid"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_IsNumericalPasswordValidReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // IsKeyProtectorAvailable
        public class Win32_EncryptableVolume_IsKeyProtectorAvailableReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public bool? IsKeyProtectorAvailable
            {
                get { return ManagementBaseObject["IsKeyProtectorAvailable"] as bool?; }
                set { ManagementBaseObject["IsKeyProtectorAvailable"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_IsKeyProtectorAvailableReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectorType
        public class Win32_EncryptableVolume_GetKeyProtectorTypeReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? KeyProtectorType
            {
                get { return ManagementBaseObject["KeyProtectorType"] as UInt32?; }
                set { ManagementBaseObject["KeyProtectorType"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorTypeReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectorFriendlyName
        public class Win32_EncryptableVolume_GetKeyProtectorFriendlyNameReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public String FriendlyName
            {
                get { return ManagementBaseObject["FriendlyName"] as String; }
                set { ManagementBaseObject["FriendlyName"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorFriendlyNameReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectorExternalKey
        public class Win32_EncryptableVolume_GetKeyProtectorExternalKeyReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public byte[] ExternalKey
            {
                get { return ManagementBaseObject["ExternalKey"] as byte[]; }
                set { ManagementBaseObject["ExternalKey"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorExternalKeyReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectorNumericalPassword
        public class Win32_EncryptableVolume_GetKeyProtectorNumericalPasswordReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public String NumericalPassword
            {
                get { return ManagementBaseObject["NumericalPassword"] as String; }
                set { ManagementBaseObject["NumericalPassword"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorNumericalPasswordReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectorPlatformValidationProfile
        public class Win32_EncryptableVolume_GetKeyProtectorPlatformValidationProfileReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public byte[] PlatformValidationProfile
            {
                get { return ManagementBaseObject["PlatformValidationProfile"] as byte[]; }
                set { ManagementBaseObject["PlatformValidationProfile"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorPlatformValidationProfileReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectorCertificate
        public class Win32_EncryptableVolume_GetKeyProtectorCertificateReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// A certificate result carries three values: CertThumbprint as a string, CertType as a
            /// nullable UInt32 and PublicKey as a byte array.
            /// </summary>
            public String CertThumbprint
            {
                get { return ManagementBaseObject["CertThumbprint"] as String; }
                set { ManagementBaseObject["CertThumbprint"] = value; }
            }
            public UInt32? CertType
            {
                get { return ManagementBaseObject["CertType"] as UInt32?; }
                set { ManagementBaseObject["CertType"] = value; }
            }
            public byte[] PublicKey
            {
                get { return ManagementBaseObject["PublicKey"] as byte[]; }
                set { ManagementBaseObject["PublicKey"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorCertificateReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyProtectorAdSidInformation
        public class Win32_EncryptableVolume_GetKeyProtectorAdSidInformationReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? Flags
            {
                get { return ManagementBaseObject["Flags"] as UInt32?; }
                set { ManagementBaseObject["Flags"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String SidString
            {
                get { return ManagementBaseObject["SidString"] as String; }
                set { ManagementBaseObject["SidString"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyProtectorAdSidInformationReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetKeyPackage
        public class Win32_EncryptableVolume_GetKeyPackageReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public byte[] KeyPackage
            {
                get { return ManagementBaseObject["KeyPackage"] as byte[]; }
                set { ManagementBaseObject["KeyPackage"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetKeyPackageReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ChangePassPhrase
        public class Win32_EncryptableVolume_ChangePassPhraseReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Named NewProtectorID in the ChangePassPhrase out-parameters; the ChangeExternalKey
            /// result below reads NewVolumeKeyProtectorID.
            /// </summary>
            public String NewProtectorID
            {
                get { return ManagementBaseObject["NewProtectorID"] as String; }
                set { ManagementBaseObject["NewProtectorID"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_ChangePassPhraseReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ChangeExternalKey
        public class Win32_EncryptableVolume_ChangeExternalKeyReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Uses a different property name from ChangePassPhrase's result even though both
            /// return one new ID string.
            /// </summary>
            public String NewVolumeKeyProtectorID
            {
                get { return ManagementBaseObject["NewVolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["NewVolumeKeyProtectorID"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_ChangeExternalKeyReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetIdentificationField
        public class Win32_EncryptableVolume_GetIdentificationFieldReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public String IdentificationField
            {
                get { return ManagementBaseObject["IdentificationField"] as String; }
                set { ManagementBaseObject["IdentificationField"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetIdentificationFieldReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetVersion
        public class Win32_EncryptableVolume_GetVersionReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public UInt32? Version
            {
                get { return ManagementBaseObject["Version"] as UInt32?; }
                set { ManagementBaseObject["Version"] = value; }
            }
            public Win32_EncryptableVolume_GetVersionReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // FindValidCertificates
        public class Win32_EncryptableVolume_FindValidCertificatesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// A string array of thumbprints; it is null if WMI returned no array.
            /// </summary>
            public String[] CertThumbprint
            {
                get { return ManagementBaseObject["CertThumbprint"] as String[]; }
                set { ManagementBaseObject["CertThumbprint"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_FindValidCertificatesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // GetSecureBootBindingState
        public class Win32_EncryptableVolume_GetSecureBootBindingStateReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// BindingState is passed through as a nullable UInt32, with no interpretation.
            /// </summary>
            public UInt32? BindingState
            {
                get { return ManagementBaseObject["BindingState"] as UInt32?; }
                set { ManagementBaseObject["BindingState"] = value; }
            }
            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public Win32_EncryptableVolume_GetSecureBootBindingStateReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        // ProtectKeyWithNetworkCertificate
        public class Win32_EncryptableVolume_ProtectKeyWithNetworkCertificateReturnValue
        {
            /// <summary>
            /// Has the same shape as the other ProtectKeyWith results: ReturnValue and the new
            /// VolumeKeyProtectorID.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public String VolumeKeyProtectorID
            {
                get { return ManagementBaseObject["VolumeKeyProtectorID"] as String; }
                set { ManagementBaseObject["VolumeKeyProtectorID"] = value; }
            }
            public Win32_EncryptableVolume_ProtectKeyWithNetworkCertificateReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    };
}
