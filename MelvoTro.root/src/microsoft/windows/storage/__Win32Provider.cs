/*
 * Wraps a WMI __Win32Provider registration object from the Storage namespace and maps its many
 * properties onto typed members. Each getter reads the wrapped ManagementObject by property name
 * and each setter writes back to it, so the wrapper holds no state of its own. Most getters use
 * as-casts that turn an unset or differently typed value into null. The three timeout intervals
 * are instead parsed from DMTF interval strings. GetInstances connects to a computer, selects the
 * class with an optional WQL condition and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Registration of a COM based provider's implementation
    /// </summary>
    public class __Win32Provider
    {
        /// <summary>
        /// Shared by every property below. It is not null-checked, so constructing with null makes
        /// every later access throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string ClientLoadableCLSID
        {
            get
            {
                // Returned as the raw string WMI holds, with no format check. The result is null
                // when unset.
                return this.ManagementObject["ClientLoadableCLSID"] as string; 
            }
            set
            {
                this.ManagementObject["ClientLoadableCLSID"] = value;
            }
        }

        public string CLSID
        {
            get
            {
                // Passed through as a string in both directions. No parsing into a Guid is done
                // here.
                return this.ManagementObject["CLSID"] as string; 
            }
            set
            {
                this.ManagementObject["CLSID"] = value;
            }
        }

        public System.Nullable<int> Concurrency
        {
            get
            {
                // Read as a 32-bit signed integer. A value stored as any other numeric type comes
                // back null rather than converted.
                return this.ManagementObject["Concurrency"] as System.Nullable<int>; 
            }
            set
            {
                this.ManagementObject["Concurrency"] = value;
            }
        }

        /// <summary>
        /// Name of the remote computer on which the provider runs
        /// </summary>
        public string DefaultMachineName
        {
            get
            {
                // Null when unset. The setter writes whatever string it is given, including null.
                return this.ManagementObject["DefaultMachineName"] as string; 
            }
            set
            {
                this.ManagementObject["DefaultMachineName"] = value;
            }
        }

        public System.Nullable<bool> Enabled
        {
            get
            {
                // Three states: true, false, or null when the property is unset or not a boolean.
                return this.ManagementObject["Enabled"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["Enabled"] = value;
            }
        }

        public string HostingModel
        {
            get
            {
                // Read as a plain string with no parsing.
                return this.ManagementObject["HostingModel"] as string; 
            }
            set
            {
                this.ManagementObject["HostingModel"] = value;
            }
        }

        public System.Nullable<int> ImpersonationLevel
        {
            get
            {
                // Signed-integer cast, so the getter returns null unless WMI holds an int.
                return this.ManagementObject["ImpersonationLevel"] as System.Nullable<int>; 
            }
            set
            {
                this.ManagementObject["ImpersonationLevel"] = value;
            }
        }

        /// <summary>
        /// Set of threads that may make initialization calls to the provider at the same time
        /// </summary>
        public System.Nullable<int> InitializationReentrancy
        {
            get
            {
                // Same int cast as ImpersonationLevel. The raw number is returned without
                // interpretation.
                return this.ManagementObject["InitializationReentrancy"] as System.Nullable<int>; 
            }
            set
            {
                this.ManagementObject["InitializationReentrancy"] = value;
            }
        }

        /// <summary>
        /// Time allowed for the provider to initialize
        /// </summary>
        public System.Nullable<System.DateTime> InitializationTimeoutInterval
        {
            get
            {
                // The stored value is a DMTF interval string. The getter parses it to a TimeSpan
                // and adds it to DateTime.MinValue, so a 90-second interval reads back as MinValue
                // plus 1 minute 30 seconds. To get the duration back, subtract DateTime.MinValue,
                // which also keeps intervals longer than a day intact.
                if (this.ManagementObject["InitializationTimeoutInterval"] != null)
                {
                    return System.DateTime.MinValue.Add(System.Management.ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["InitializationTimeoutInterval"] as string));
                }
                else
                {
                    // An unset interval returns null before any parsing, so the converter never
                    // sees a null string.
                    return null;
                }
            }
            set
            {
                this.ManagementObject["InitializationTimeoutInterval"] = value;
            }
        }

        /// <summary>
        /// Whether the provider is first initialized with administrative credentials
        /// </summary>
        public System.Nullable<bool> InitializeAsAdminFirst
        {
            get
            {
                // Null when unset or not stored as a boolean.
                return this.ManagementObject["InitializeAsAdminFirst"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["InitializeAsAdminFirst"] = value;
            }
        }

        /// <summary>
        /// Name of the provider
        /// </summary>
        public string Name
        {
            get
            {
                // Same string pass-through as the other text properties. It reads the Name
                // property of this registration object.
                return this.ManagementObject["Name"] as string; 
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        /// Maximum execution time to wait for a completion of an operation
        /// </summary>
        public System.Nullable<System.DateTime> OperationTimeoutInterval
        {
            get
            {
                if (this.ManagementObject["OperationTimeoutInterval"] != null)
                {
                    // Parsed the same way as InitializationTimeoutInterval: the DMTF interval
                    // becomes a TimeSpan, which is then offset from DateTime.MinValue.
                    return System.DateTime.MinValue.Add(System.Management.ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["OperationTimeoutInterval"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ManagementObject["OperationTimeoutInterval"] = value;
            }
        }

        /// <summary>
        /// Whether the provider is initialized once per locale
        /// </summary>
        public System.Nullable<bool> PerLocaleInitialization
        {
            get
            {
                // Null when unset, otherwise the stored boolean.
                return this.ManagementObject["PerLocaleInitialization"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["PerLocaleInitialization"] = value;
            }
        }

        /// <summary>
        /// Whether the provider is initialized once per user
        /// </summary>
        public System.Nullable<bool> PerUserInitialization
        {
            get
            {
                // Null when unset, otherwise the stored boolean.
                return this.ManagementObject["PerUserInitialization"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["PerUserInitialization"] = value;
            }
        }

        /// <summary>
        /// Whether the provider is pure, only serving requests and keeping no state of its own
        /// </summary>
        public System.Nullable<bool> Pure
        {
            get
            {
                // The as-cast keeps a non-boolean value from throwing and returns null instead.
                return this.ManagementObject["Pure"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["Pure"] = value;
            }
        }

        public string SecurityDescriptor
        {
            get
            {
                // Kept as a string here, unlike the nullable byte-array descriptors on the event
                // wrappers.
                return this.ManagementObject["SecurityDescriptor"] as string; 
            }
            set
            {
                this.ManagementObject["SecurityDescriptor"] = value;
            }
        }

        /// <summary>
        /// Capable of handling provider shutdown requests
        /// </summary>
        public System.Nullable<bool> SupportsExplicitShutdown
        {
            get
            {
                // Boolean pass-through; null covers both an unset value and a value of another
                // type.
                return this.ManagementObject["SupportsExplicitShutdown"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SupportsExplicitShutdown"] = value;
            }
        }

        /// <summary>
        /// Capable of reporting extended status
        /// </summary>
        public System.Nullable<bool> SupportsExtendedStatus
        {
            get
            {
                // Boolean pass-through; null when unset.
                return this.ManagementObject["SupportsExtendedStatus"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SupportsExtendedStatus"] = value;
            }
        }

        /// <summary>
        /// Capable of handling quota limits
        /// </summary>
        public System.Nullable<bool> SupportsQuotas
        {
            get
            {
                // Boolean pass-through; null when unset.
                return this.ManagementObject["SupportsQuotas"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SupportsQuotas"] = value;
            }
        }

        /// <summary>
        /// Capable of handling provider status requests from the client
        /// </summary>
        public System.Nullable<bool> SupportsSendStatus
        {
            get
            {
                // Boolean pass-through; null when unset.
                return this.ManagementObject["SupportsSendStatus"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SupportsSendStatus"] = value;
            }
        }

        /// <summary>
        /// Capable of handling provider shutdown requests
        /// </summary>
        public System.Nullable<bool> SupportsShutdown
        {
            get
            {
                // Reads a different WMI property from SupportsExplicitShutdown, though both share
                // the same summary text.
                return this.ManagementObject["SupportsShutdown"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SupportsShutdown"] = value;
            }
        }

        public System.Nullable<bool> SupportsThrottling
        {
            get
            {
                // Boolean pass-through with no interpretation; null when unset.
                return this.ManagementObject["SupportsThrottling"] as System.Nullable<bool>; 
            }
            set
            {
                this.ManagementObject["SupportsThrottling"] = value;
            }
        }

        /// <summary>
        /// The amount of time to keep the process alive after the last provider is released
        /// </summary>
        public System.Nullable<System.DateTime> UnloadTimeout
        {
            get
            {
                if (this.ManagementObject["UnloadTimeout"] != null)
                {
                    // Uses the same MinValue-offset reading as the other intervals. An unset value
                    // yields null before parsing.
                    return System.DateTime.MinValue.Add(System.Management.ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["UnloadTimeout"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.ManagementObject["UnloadTimeout"] = value;
            }
        }

        public System.Nullable<uint> Version
        {
            get
            {
                // Read as a 32-bit unsigned integer. The result is null when unset or when stored
                // as another type.
                return this.ManagementObject["Version"] as System.Nullable<uint>; 
            }
            set
            {
                this.ManagementObject["Version"] = value;
            }
        }

        public __Win32Provider(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        /// <summary>
        /// Connects, builds select * from __Win32Provider with an optional verbatim where clause,
        /// runs it and wraps each result. Failures from Connect or Get propagate to the caller.
        /// </summary>
        public static IList<__Win32Provider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__Win32Provider>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __Win32Provider";
                if (!string.IsNullOrEmpty(filter))
                {
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                using (var searcher = new ManagementObjectSearcher(scope, options))
                {
                    // The value fills the minutes slot, so 20 gives a 20-minute timeout on the
                    // query alone.
                    searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                    // With no braces, the foreach is the body of this using statement, so the
                    // collection is disposed right after the last result is wrapped.
                    using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject obj in results)
                        retCollection.Add(new __Win32Provider(obj));
                }

                return retCollection;
        }

        #endregion
    }
}
