/*
 * Wraps one WMI instance of a raw IPsec performance-counter class in root\cimv2 as a typed object,
 * and can list all such instances on a machine. It exposes the same property names and types as
 * the formatted IPv6 class above, and its GetInstances runs the same steps: build the scope,
 * connect, append an optional condition to a select-all query, then wrap each result. All counter
 * state is read from and written to the stored ManagementObject. The wrapper holds no values of
 * its own, so a property is only as current as the object it wraps.
 */
namespace MelvoTro.root.cimv2
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Management;
    using global::System.Collections.Generic;
   
   // Win32_PerfRawData_Counters_IPsecAuthIPIPv4
    public class Win32_PerfRawData_Counters_IPsecAuthIPIPv4
    {
        /// <summary>
        /// Every accessor below indexes this object by property name. If it is null, the first read
        /// or write throws NullReferenceException. The constructor sets it, and callers may replace
        /// it later.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? ActiveExtendedModeSAs
        {
            // The cast returns null when the property value is null or is not boxed as uint. A
            // missing counter and a type mismatch therefore look the same to the caller.
            get { return ManagementObject["ActiveExtendedModeSAs"] as uint?; }
            // The new value goes only into the local ManagementObject. No Put call appears in this
            // class, so WMI itself is not updated by assigning here.
            set { ManagementObject["ActiveExtendedModeSAs"] = value; }
        }
        public uint? ActiveMainModeSAs
        {
            get { return ManagementObject["ActiveMainModeSAs"] as uint?; }
            set { ManagementObject["ActiveMainModeSAs"] = value; }
        }
        public uint? ActiveQuickModeSAs
        {
            get { return ManagementObject["ActiveQuickModeSAs"] as uint?; }
            set { ManagementObject["ActiveQuickModeSAs"] = value; }
        }
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        /// <summary>
        /// The Persec members use the same uint? cast as the plain counters. Any unit or rate
        /// conversion is left to the caller.
        /// </summary>
        public uint? ExtendedModeNegotiations
        {
            get { return ManagementObject["ExtendedModeNegotiations"] as uint?; }
            set { ManagementObject["ExtendedModeNegotiations"] = value; }
        }
        public uint? ExtendedModeNegotiationsPersec
        {
            get { return ManagementObject["ExtendedModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["ExtendedModeNegotiationsPersec"] = value; }
        }
        public uint? ExtendedModeSAsThatUsedImpersonation
        {
            get { return ManagementObject["ExtendedModeSAsThatUsedImpersonation"] as uint?; }
            set { ManagementObject["ExtendedModeSAsThatUsedImpersonation"] = value; }
        }
        public uint? FailedExtendedModeNegotiations
        {
            get { return ManagementObject["FailedExtendedModeNegotiations"] as uint?; }
            set { ManagementObject["FailedExtendedModeNegotiations"] = value; }
        }
        public uint? FailedExtendedModeNegotiationsPersec
        {
            get { return ManagementObject["FailedExtendedModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["FailedExtendedModeNegotiationsPersec"] = value; }
        }
        public uint? FailedMainModeNegotiations
        {
            get { return ManagementObject["FailedMainModeNegotiations"] as uint?; }
            set { ManagementObject["FailedMainModeNegotiations"] = value; }
        }
        public uint? FailedMainModeNegotiationsPersec
        {
            get { return ManagementObject["FailedMainModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["FailedMainModeNegotiationsPersec"] = value; }
        }
        public uint? FailedQuickModeNegotiations
        {
            get { return ManagementObject["FailedQuickModeNegotiations"] as uint?; }
            set { ManagementObject["FailedQuickModeNegotiations"] = value; }
        }
        public uint? FailedQuickModeNegotiationsPersec
        {
            get { return ManagementObject["FailedQuickModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["FailedQuickModeNegotiationsPersec"] = value; }
        }
        /// <summary>
        /// The Frequency_ and Timestamp_ members are cast to ulong?. A value of a narrower boxed
        /// type would read as null rather than being widened.
        /// </summary>
        public ulong? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public uint? MainModeNegotiationRequestsReceived
        {
            get { return ManagementObject["MainModeNegotiationRequestsReceived"] as uint?; }
            set { ManagementObject["MainModeNegotiationRequestsReceived"] = value; }
        }
        public uint? MainModeNegotiationRequestsReceivedPersec
        {
            get { return ManagementObject["MainModeNegotiationRequestsReceivedPersec"] as uint?; }
            set { ManagementObject["MainModeNegotiationRequestsReceivedPersec"] = value; }
        }
        public uint? MainModeNegotiations
        {
            get { return ManagementObject["MainModeNegotiations"] as uint?; }
            set { ManagementObject["MainModeNegotiations"] = value; }
        }
        public uint? MainModeNegotiationsPersec
        {
            get { return ManagementObject["MainModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["MainModeNegotiationsPersec"] = value; }
        }
        public uint? MainModeSAsThatUsedImpersonation
        {
            get { return ManagementObject["MainModeSAsThatUsedImpersonation"] as uint?; }
            set { ManagementObject["MainModeSAsThatUsedImpersonation"] = value; }
        }
        public uint? MainModeSAsThatUsedImpersonationPersec
        {
            get { return ManagementObject["MainModeSAsThatUsedImpersonationPersec"] as uint?; }
            set { ManagementObject["MainModeSAsThatUsedImpersonationPersec"] = value; }
        }
        /// <summary>
        /// Read with 'as string', so a null or non-string value gives null. This value can be
        /// matched in the filter given to GetInstances.
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// The Pending counters share the nullable pattern: null means no readable uint, not zero
        /// pending.
        /// </summary>
        public uint? PendingExtendedModeNegotiations
        {
            get { return ManagementObject["PendingExtendedModeNegotiations"] as uint?; }
            set { ManagementObject["PendingExtendedModeNegotiations"] = value; }
        }
        public uint? PendingMainModeNegotiations
        {
            get { return ManagementObject["PendingMainModeNegotiations"] as uint?; }
            set { ManagementObject["PendingMainModeNegotiations"] = value; }
        }
        public uint? PendingQuickModeNegotiations
        {
            get { return ManagementObject["PendingQuickModeNegotiations"] as uint?; }
            set { ManagementObject["PendingQuickModeNegotiations"] = value; }
        }
        public uint? QuickModeNegotiations
        {
            get { return ManagementObject["QuickModeNegotiations"] as uint?; }
            set { ManagementObject["QuickModeNegotiations"] = value; }
        }
        public uint? QuickModeNegotiationsPersec
        {
            get { return ManagementObject["QuickModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["QuickModeNegotiationsPersec"] = value; }
        }
        public uint? SuccessfulExtendedModeNegotiations
        {
            get { return ManagementObject["SuccessfulExtendedModeNegotiations"] as uint?; }
            set { ManagementObject["SuccessfulExtendedModeNegotiations"] = value; }
        }
        public uint? SuccessfulExtendedModeNegotiationsPersec
        {
            get { return ManagementObject["SuccessfulExtendedModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["SuccessfulExtendedModeNegotiationsPersec"] = value; }
        }
        public uint? SuccessfulMainModeNegotiations
        {
            get { return ManagementObject["SuccessfulMainModeNegotiations"] as uint?; }
            set { ManagementObject["SuccessfulMainModeNegotiations"] = value; }
        }
        public uint? SuccessfulMainModeNegotiationsPersec
        {
            get { return ManagementObject["SuccessfulMainModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["SuccessfulMainModeNegotiationsPersec"] = value; }
        }
        public uint? SuccessfulQuickModeNegotiations
        {
            get { return ManagementObject["SuccessfulQuickModeNegotiations"] as uint?; }
            set { ManagementObject["SuccessfulQuickModeNegotiations"] = value; }
        }
        public uint? SuccessfulQuickModeNegotiationsPersec
        {
            get { return ManagementObject["SuccessfulQuickModeNegotiationsPersec"] as uint?; }
            set { ManagementObject["SuccessfulQuickModeNegotiationsPersec"] = value; }
        }
        /// <summary>
        /// The timestamps are returned exactly as stored. Any interval between two samples has to
        /// be computed by the caller from two separate reads.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

       /// <summary>
       /// Takes obj as given, with no null check. A null argument surfaces only when a property is
       /// first used.
       /// </summary>
       public Win32_PerfRawData_Counters_IPsecAuthIPIPv4(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of all instances of Win32_PerfRawData_Counters_IPsecAuthIPIPv4
        /// </summary>
        /// <param name="computerName">Name of computer to get Win32_PerfRawData_Counters_IPsecAuthIPIPv4 from. Default is "." for current computer.</param>
        /// <param name="filter">Optional WQL filter</param>
        /// <param name="connectTimeout">Set a custom query timeout in minutes. Default is 20 minutes</param>
        /// <returns>List of Win32_PerfRawData_Counters_IPsecAuthIPIPv4</returns>
        public static IList<Win32_PerfRawData_Counters_IPsecAuthIPIPv4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Filled only inside the result loop, so zero matches still return this empty list.
            List<Win32_PerfRawData_Counters_IPsecAuthIPIPv4> lst = new List<Win32_PerfRawData_Counters_IPsecAuthIPIPv4>();
            // For example, computerName "." gives \\.\root\cimv2, the local machine, and "HOST2"
            // gives \\HOST2\root\cimv2. An empty name still produces a path, just one without a
            // machine part.
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Errors such as an unreachable host or access denied are raised by this call, before
            // the query exists.
            mgmtScope.Connect();
            string queryStr = "select * from Win32_PerfRawData_Counters_IPsecAuthIPIPv4";
            // IsNullOrEmpty treats null and "" the same way, and both leave the query unfiltered.
            if (!string.IsNullOrEmpty(filter))
            {
                // The condition is joined with " where " unchanged. A filter of ActiveQuickModeSAs
                // = 0 gives select * from Win32_PerfRawData_Counters_IPsecAuthIPIPv4 where
                // ActiveQuickModeSAs = 0. Malformed text makes the query fail instead of being
                // ignored.
                queryStr = queryStr + " where " + filter;
            }
            ObjectQuery objQuery = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher sys = new ManagementObjectSearcher(mgmtScope, objQuery))
            {
                // connectTimeout is placed in the minutes slot of the TimeSpan, so 5 means five
                // minutes. This limit covers the search, not the Connect call made earlier.
                sys.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Disposal of the collection and searcher happens after enumeration finishes, when
                // every wrapper already sits in the list.
                using (ManagementObjectCollection items = sys.Get())
                {
                    foreach (ManagementObject sysItem in items)
                    {
                        // One wrapper is created per returned object, in the order the collection
                        // enumerates them.
                        lst.Add(new Win32_PerfRawData_Counters_IPsecAuthIPIPv4(sysItem));
                    }
                }
            }
            // The returned list reflects the counter values fetched by this one query. Calling
            // again runs a new query and produces new wrappers.
            return lst;
        }
    }
}
