using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_RoamingProfileMachineConfiguration {
        public ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// as Boolean? returns the value only if the boxed object is a Boolean, and null otherwise,
        /// including when the property is unset.
        /// </summary>
        public Boolean? AddAdminGroupToRUPEnabled {
            get {
                return ManagementObject["AddAdminGroupToRUPEnabled"] as Boolean?;
            }
            set {
                // Assigning a null Boolean? boxes to null, which clears the property on the
                // in-memory object.
                ManagementObject["AddAdminGroupToRUPEnabled"] = value;
            }
        }

        public Boolean? AllowCrossForestUserPolicy {
            get {
                return ManagementObject["AllowCrossForestUserPolicy"] as Boolean?;
            }
            set {
                ManagementObject["AllowCrossForestUserPolicy"] = value;
            }
        }

        /// <summary>
        /// Returned uncast, so the caller gets whatever object WMI stored, such as an embedded
        /// ManagementBaseObject, or null.
        /// </summary>
        public Object BackgroundUploadParams {
            get {
                return ManagementObject["BackgroundUploadParams"];
            }
            set {
                ManagementObject["BackgroundUploadParams"] = value;
            }
        }

        /// <summary>
        /// as UInt32? succeeds only if the boxed value is exactly UInt32. A boxed Int32 or UInt16
        /// reads as null.
        /// </summary>
        public UInt32? DeleteProfilesOlderDays {
            get {
                return ManagementObject["DeleteProfilesOlderDays"] as UInt32?;
            }
            set {
                ManagementObject["DeleteProfilesOlderDays"] = value;
            }
        }

        public Boolean? DeleteRoamingCacheEnabled {
            get {
                return ManagementObject["DeleteRoamingCacheEnabled"] as Boolean?;
            }
            set {
                ManagementObject["DeleteRoamingCacheEnabled"] = value;
            }
        }

        public Boolean? DetectSlowLinkDisabled {
            get {
                return ManagementObject["DetectSlowLinkDisabled"] as Boolean?;
            }
            set {
                ManagementObject["DetectSlowLinkDisabled"] = value;
            }
        }

        public Boolean? ForceUnloadDisabled {
            get {
                return ManagementObject["ForceUnloadDisabled"] as Boolean?;
            }
            set {
                ManagementObject["ForceUnloadDisabled"] = value;
            }
        }

        public Boolean? IsConfiguredByWMI {
            get {
                return ManagementObject["IsConfiguredByWMI"] as Boolean?;
            }
            set {
                ManagementObject["IsConfiguredByWMI"] = value;
            }
        }

        /// <summary>
        /// Null when unset or when the value is not a string.
        /// </summary>
        public String MachineProfilePath {
            get {
                return ManagementObject["MachineProfilePath"] as String;
            }
            set {
                ManagementObject["MachineProfilePath"] = value;
            }
        }

        public Boolean? OnlyAllowLocalProfiles {
            get {
                return ManagementObject["OnlyAllowLocalProfiles"] as Boolean?;
            }
            set {
                ManagementObject["OnlyAllowLocalProfiles"] = value;
            }
        }

        public Boolean? OwnerCheckDisabled {
            get {
                return ManagementObject["OwnerCheckDisabled"] as Boolean?;
            }
            set {
                ManagementObject["OwnerCheckDisabled"] = value;
            }
        }

        public Boolean? PrimaryComputerEnabled {
            get {
                return ManagementObject["PrimaryComputerEnabled"] as Boolean?;
            }
            set {
                ManagementObject["PrimaryComputerEnabled"] = value;
            }
        }

        public Boolean? ProfileUploadDisabled {
            get {
                return ManagementObject["ProfileUploadDisabled"] as Boolean?;
            }
            set {
                ManagementObject["ProfileUploadDisabled"] = value;
            }
        }

        /// <summary>
        /// Like BackgroundUploadParams, this passes the stored object through with no conversion
        /// either way.
        /// </summary>
        public Object SlowLinkTimeOutParams {
            get {
                return ManagementObject["SlowLinkTimeOutParams"];
            }
            set {
                ManagementObject["SlowLinkTimeOutParams"] = value;
            }
        }

        public Boolean? SlowLinkUIEnabled {
            get {
                return ManagementObject["SlowLinkUIEnabled"] as Boolean?;
            }
            set {
                ManagementObject["SlowLinkUIEnabled"] = value;
            }
        }

        public Boolean? TempProfileLogonBlocked {
            get {
                return ManagementObject["TempProfileLogonBlocked"] as Boolean?;
            }
            set {
                ManagementObject["TempProfileLogonBlocked"] = value;
            }
        }

        /// <summary>
        /// Same exact-type rule as DeleteProfilesOlderDays: only a boxed UInt32 comes back
        /// non-null.
        /// </summary>
        public UInt32? WaitForNetworkInSec {
            get {
                return ManagementObject["WaitForNetworkInSec"] as UInt32?;
            }
            set {
                // The setter changes only the local object. Put on ManagementObject is needed to
                // persist the change.
                ManagementObject["WaitForNetworkInSec"] = value;
            }
        }

        public Boolean? WaitForRemoteProfile {
            get {
                return ManagementObject["WaitForRemoteProfile"] as Boolean?;
            }
            set {
                ManagementObject["WaitForRemoteProfile"] = value;
            }
        }

        /// <summary>
        /// obj is kept as given. Every property depends on it being non-null.
        /// </summary>
        public Win32_RoamingProfileMachineConfiguration(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<Win32_RoamingProfileMachineConfiguration> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<Win32_RoamingProfileMachineConfiguration>();
            // "." targets the local machine, and a host name gives \\host\root\cimv2.
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "Win32_RoamingProfileMachineConfiguration";

            if (!String.IsNullOrEmpty(filter)) {
                // The filter is appended verbatim, so a condition such as IsConfiguredByWMI = TRUE
                // must already be valid WQL.
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of TimeSpan, so the default allows 20 minutes
            // for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in searcher.Get()) {
                result.Add(new Win32_RoamingProfileMachineConfiguration(instance));
            }

            return result;
        }
    }
}
