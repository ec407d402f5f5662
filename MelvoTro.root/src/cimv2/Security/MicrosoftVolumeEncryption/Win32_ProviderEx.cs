/*
 * Wraps one WMI Win32_ProviderEx instance from the Root\cimv2\Security\MicrosoftVolumeEncryption
 * namespace and exposes its properties as typed C# properties. Every property reads and writes the
 * wrapped ManagementObject through its string indexer, so the wrapper keeps no state besides that
 * one reference. GetInstances is how wrappers are normally made: it connects to the namespace on
 * the chosen machine, runs a select query with an optional where clause, and wraps each returned
 * object. Setters change only the in-memory object, since nothing here calls Put, so storing a
 * change back in WMI goes through ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    /// <summary>
    /// The class has no base behavior of its own; ManagementObject must be non-null before any
    /// property is touched, or the indexer access throws.
    /// </summary>
    public class Win32_ProviderEx
    {
        /// <summary>
        /// Backing object for every property below; assigning a different object retargets all of
        /// them at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string ClientLoadableCLSID
        {
            get { return this.ManagementObject["ClientLoadableCLSID"] as string; }
            set { this.ManagementObject["ClientLoadableCLSID"] = value; }
        }
        
        public string CLSID
        {
            get { return this.ManagementObject["CLSID"] as string; }
            set { this.ManagementObject["CLSID"] = value; }
        }
        
        /// <summary>
        /// `as int?` yields null both when the property is unset and when its boxed value is any
        /// type other than int, uint included, so a null result alone does not prove the property
        /// is absent.
        /// </summary>
        public int? Concurrency
        {
            get { return this.ManagementObject["Concurrency"] as int?; }
            set { this.ManagementObject["Concurrency"] = value; }
        }
        
        public string DefaultMachineName
        {
            get { return this.ManagementObject["DefaultMachineName"] as string; }
            set { this.ManagementObject["DefaultMachineName"] = value; }
        }
        
        public bool? Enabled
        {
            get { return this.ManagementObject["Enabled"] as bool?; }
            set { this.ManagementObject["Enabled"] = value; }
        }
        
        public string HostingModel
        {
            get { return this.ManagementObject["HostingModel"] as string; }
            set { this.ManagementObject["HostingModel"] = value; }
        }
        
        public int? ImpersonationLevel
        {
            get { return this.ManagementObject["ImpersonationLevel"] as int?; }
            set { this.ManagementObject["ImpersonationLevel"] = value; }
        }
        
        public int? InitializationReentrancy
        {
            get { return this.ManagementObject["InitializationReentrancy"] as int?; }
            set { this.ManagementObject["InitializationReentrancy"] = value; }
        }
        
        /// <summary>
        /// WMI holds this interval as a DMTF interval string; the getter parses it with
        /// ManagementDateTimeConverter.ToTimeSpan and adds the span to DateTime.MinValue, so the
        /// result's Ticks equal the interval length. For example, a 90-second interval comes back
        /// with TimeOfDay 00:01:30, and only that part carries meaning.
        /// </summary>
        public DateTime? InitializationTimeoutInterval
        {
            get
            {
                // An unset property reads as null and is returned as null here, so ToTimeSpan is
                // reached only when a value exists.
                if(this.ManagementObject["InitializationTimeoutInterval"] != null)
                {
                    return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["InitializationTimeoutInterval"] as string));
                }
                else
                    return null;
            }
            // The setter stores the DateTime? exactly as given, with no conversion back to a DMTF
            // interval string.
            set { this.ManagementObject["InitializationTimeoutInterval"] = value; }
        }
        
        public bool? InitializeAsAdminFirst
        {
            get { return this.ManagementObject["InitializeAsAdminFirst"] as bool?; }
            set { this.ManagementObject["InitializeAsAdminFirst"] = value; }
        }
        
        public string Name
        {
            get { return this.ManagementObject["Name"] as string; }
            set { this.ManagementObject["Name"] = value; }
        }
        
        /// <summary>
        /// Decoded the same way as InitializationTimeoutInterval: read Ticks or TimeOfDay for the
        /// length, not the date part.
        /// </summary>
        public DateTime? OperationTimeoutInterval
        {
            get
            {
                if(this.ManagementObject["OperationTimeoutInterval"] != null)
                {
                    return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["OperationTimeoutInterval"] as string));
                }
                else
                    return null;
            }
            set { this.ManagementObject["OperationTimeoutInterval"] = value; }
        }
        
        public bool? PerLocaleInitialization
        {
            get { return this.ManagementObject["PerLocaleInitialization"] as bool?; }
            set { this.ManagementObject["PerLocaleInitialization"] = value; }
        }
        
        public bool? PerUserInitialization
        {
            get { return this.ManagementObject["PerUserInitialization"] as bool?; }
            set { this.ManagementObject["PerUserInitialization"] = value; }
        }
        
        public bool? Pure
        {
            get { return this.ManagementObject["Pure"] as bool?; }
            set { this.ManagementObject["Pure"] = value; }
        }
        
        public string SecurityDescriptor
        {
            get { return this.ManagementObject["SecurityDescriptor"] as string; }
            set { this.ManagementObject["SecurityDescriptor"] = value; }
        }
        
        public bool? SupportsExplicitShutdown
        {
            get { return this.ManagementObject["SupportsExplicitShutdown"] as bool?; }
            set { this.ManagementObject["SupportsExplicitShutdown"] = value; }
        }
        
        public bool? SupportsExtendedStatus
        {
            get { return this.ManagementObject["SupportsExtendedStatus"] as bool?; }
            set { this.ManagementObject["SupportsExtendedStatus"] = value; }
        }
        
        public bool? SupportsQuotas
        {
            get { return this.ManagementObject["SupportsQuotas"] as bool?; }
            set { this.ManagementObject["SupportsQuotas"] = value; }
        }
        
        public bool? SupportsSendStatus
        {
            get { return this.ManagementObject["SupportsSendStatus"] as bool?; }
            set { this.ManagementObject["SupportsSendStatus"] = value; }
        }
        
        public bool? SupportsShutdown
        {
            get { return this.ManagementObject["SupportsShutdown"] as bool?; }
            set { this.ManagementObject["SupportsShutdown"] = value; }
        }
        
        public bool? SupportsThrottling
        {
            get { return this.ManagementObject["SupportsThrottling"] as bool?; }
            set { this.ManagementObject["SupportsThrottling"] = value; }
        }
        
        /// <summary>
        /// Same MinValue-plus-interval decoding: an interval of 2 minutes returns a DateTime whose
        /// Ticks equal TimeSpan.FromMinutes(2).Ticks.
        /// </summary>
        public DateTime? UnloadTimeout
        {
            get
            {
                if(this.ManagementObject["UnloadTimeout"] != null)
                {
                    return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["UnloadTimeout"] as string));
                }
                else
                    return null;
            }
            set { this.ManagementObject["UnloadTimeout"] = value; }
        }
        
        /// <summary>
        /// Only a boxed uint gives a value; an unset property or any other boxed type gives null.
        /// </summary>
        public uint? Version
        {
            get { return this.ManagementObject["Version"] as uint?; }
            set { this.ManagementObject["Version"] = value; }
        }
        
        /// <summary>
        /// Stores the reference without validating it; a null obj is accepted here and fails only
        /// on the first property access.
        /// </summary>
        public Win32_ProviderEx(System.Management.ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return a collection of instances of the underlying ManagementObject using the given filter.
        /// </summary>
        /// <param name="filter">
        /// WMI filter criteria for the instances, for example: "Name='Notepad.exe'".
        /// Leave null or empty to return all instances.
        /// </param>
        /// <returns>
        /// Collection of Win32_ProviderEx instances
        /// </returns>
        public static IList<Win32_ProviderEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Filled from the query results and returned even when nothing matches, so callers get
            // an empty list rather than null.
            System.Collections.Generic.List<Win32_ProviderEx> collection = new System.Collections.Generic.List<Win32_ProviderEx>();
            
            // With the default computerName "." the path is
            // \\.\Root\cimv2\Security\MicrosoftVolumeEncryption, the local machine; any other
            // value is inserted as given as the server part.
            ManagementScope managementScope = new ManagementScope(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption"));
            // Connecting first means an unreachable machine or a missing namespace throws here,
            // before any query is built or run.
            managementScope.Connect();
            string queryServices = "select * from Win32_ProviderEx";
            
            // Add filter conditions if specified
            if(!string.IsNullOrEmpty(filter))
                queryServices += " where " + filter;
            
            // The filter is appended as raw WQL with no quoting: filter "Name='X'" yields "select
            // * from Win32_ProviderEx where Name='X'", so the caller must pass a valid WQL
            // condition.
            ObjectQuery query = new ObjectQuery(queryServices);
            using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, query))
            {
            // TimeSpan(0, connectTimeout, 0) reads the argument as minutes, so the default 20
            // allows 20 minutes; it sets the searcher's timeout, not the Connect call, which has
            // already run.
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Get runs the query; the using blocks dispose the results collection and then the
            // searcher once the loop ends.
            using (ManagementObjectCollection results = objectSearcher.Get())
            {
            foreach (ManagementObject managementObject in results)
            {
                // Each result is wrapped as-is, so the list keeps the order in which the results
                // were enumerated.
                collection.Add(new Win32_ProviderEx(managementObject));
            }
            }
            }
            // A failing Connect or query throws out of the method, so a partly filled list is
            // never returned.
            return collection;
        }
    }
}
