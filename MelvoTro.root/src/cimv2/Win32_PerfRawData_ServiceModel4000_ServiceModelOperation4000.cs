/*
 * Wraps instances of the raw WMI performance class named in the query, giving typed nullable
 * access to each counter through the wrapped ManagementObject. GetInstances connects to root\cimv2
 * on a given machine, runs a WQL select with an optional where clause built from the caller's
 * text, and wraps every result. Every property reads and writes the one ManagementObject
 * reference, so the wrapper holds no copies. The values are raw: Timestamp, Frequency and _Base
 * values are exposed next to the counters but never combined here.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_ServiceModel4000_ServiceModelOperation4000
    {
        /// <summary>
        /// The one object all properties index into; it must be set to a non-null value before any
        /// property is used, or the indexer access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? CallFailedPerSecond
        {
            // A null result means either that the WMI value is null or that its boxed type is not
            // exactly uint, because as does not convert between numeric types.
            get => ManagementObject["CallFailedPerSecond"] as uint?;
            // Only the in-memory ManagementObject is changed; nothing in this class sends the new
            // value back to WMI.
            set => ManagementObject["CallFailedPerSecond"] = value;
        }

        public uint? Calls
        {
            get => ManagementObject["Calls"] as uint?;
            set => ManagementObject["Calls"] = value;
        }

        public uint? CallsDuration
        {
            get => ManagementObject["CallsDuration"] as uint?;
            set => ManagementObject["CallsDuration"] = value;
        }

        public uint? CallsDuration_Base
        {
            // Kept as a separate raw value next to CallsDuration; this class never divides one by
            // the other, so any average must be worked out by the caller.
            get => ManagementObject["CallsDuration_Base"] as uint?;
            set => ManagementObject["CallsDuration_Base"] = value;
        }

        public uint? CallsFailed
        {
            get => ManagementObject["CallsFailed"] as uint?;
            set => ManagementObject["CallsFailed"] = value;
        }

        public uint? CallsFaulted
        {
            get => ManagementObject["CallsFaulted"] as uint?;
            set => ManagementObject["CallsFaulted"] = value;
        }

        public uint? CallsFaultedPerSecond
        {
            get => ManagementObject["CallsFaultedPerSecond"] as uint?;
            set => ManagementObject["CallsFaultedPerSecond"] = value;
        }

        public uint? CallsOutstanding
        {
            get => ManagementObject["CallsOutstanding"] as uint?;
            set => ManagementObject["CallsOutstanding"] = value;
        }

        public uint? CallsPerSecond
        {
            get => ManagementObject["CallsPerSecond"] as uint?;
            set => ManagementObject["CallsPerSecond"] = value;
        }

        public string Caption
        {
            // as string maps a null value or any non-string value to null without throwing.
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public ulong? Frequency_Object
        {
            // 64-bit values use ulong?; a boxed uint stored here would still read as null under
            // the exact-type as rule.
            get => ManagementObject["Frequency_Object"] as ulong?;
            set => ManagementObject["Frequency_Object"] = value;
        }

        public ulong? Frequency_PerfTime
        {
            get => ManagementObject["Frequency_PerfTime"] as ulong?;
            set => ManagementObject["Frequency_PerfTime"] = value;
        }

        public ulong? Frequency_Sys100NS
        {
            get => ManagementObject["Frequency_Sys100NS"] as ulong?;
            set => ManagementObject["Frequency_Sys100NS"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public uint? SecurityCallsNotAuthorized
        {
            get => ManagementObject["SecurityCallsNotAuthorized"] as uint?;
            set => ManagementObject["SecurityCallsNotAuthorized"] = value;
        }

        public uint? SecurityCallsNotAuthorizedPerSecond
        {
            get => ManagementObject["SecurityCallsNotAuthorizedPerSecond"] as uint?;
            set => ManagementObject["SecurityCallsNotAuthorizedPerSecond"] = value;
        }

        public uint? SecurityValidationandAuthenticationFailures
        {
            get => ManagementObject["SecurityValidationandAuthenticationFailures"] as uint?;
            set => ManagementObject["SecurityValidationandAuthenticationFailures"] = value;
        }

        public uint? SecurityValidationandAuthenticationFailuresPerSecond
        {
            get => ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] as uint?;
            set => ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] = value;
        }

        public ulong? Timestamp_Object
        {
            // Timestamps are passed through unchanged, and nothing here relates them to the
            // Frequency values.
            get => ManagementObject["Timestamp_Object"] as ulong?;
            set => ManagementObject["Timestamp_Object"] = value;
        }

        public ulong? Timestamp_PerfTime
        {
            get => ManagementObject["Timestamp_PerfTime"] as ulong?;
            set => ManagementObject["Timestamp_PerfTime"] = value;
        }

        public ulong? Timestamp_Sys100NS
        {
            get => ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set => ManagementObject["Timestamp_Sys100NS"] = value;
        }

        public uint? TransactionsFlowed
        {
            get => ManagementObject["TransactionsFlowed"] as uint?;
            set => ManagementObject["TransactionsFlowed"] = value;
        }

        public uint? TransactionsFlowedPerSecond
        {
            get => ManagementObject["TransactionsFlowedPerSecond"] as uint?;
            set => ManagementObject["TransactionsFlowedPerSecond"] = value;
        }

        /// <summary>
        /// The argument is stored without validation, so a null object fails only when a property
        /// is first used.
        /// </summary>
        public Win32_PerfRawData_ServiceModel4000_ServiceModelOperation4000(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// computerName "." means the local machine, filter is WQL condition text added after
        /// "where", and connectTimeout is a count of minutes.
        /// </summary>
        public static IList<Win32_PerfRawData_ServiceModel4000_ServiceModelOperation4000> GetInstances(
                        string computerName = ".",
                        string filter = "",
                        int connectTimeout = 20)
        {
            var instances = new List<Win32_PerfRawData_ServiceModel4000_ServiceModelOperation4000>();

            // The default yields \\.\root\cimv2, and a name like "srv01" yields
            // \\srv01\root\cimv2.
            var scope = new ManagementScope($"\\\\{ computerName }\\root\\cimv2");
            // An explicit Connect makes connection errors throw before any query runs.
            scope.Connect();

            string queryText = "select * from Win32_PerfRawData_ServiceModel4000_ServiceModelOperation4000";

            // A null or empty filter selects every instance. Otherwise "Name = 'a'" gives "select
            // * from ... where Name = 'a'"; the text is not escaped, so it must be valid WQL as
            // passed.
            if (!string.IsNullOrEmpty(filter)) {
                queryText += $" where {filter}";
            }

            var query = new ObjectQuery(queryText);

            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, connectTimeout, 0) counts minutes, so the default allows 20 minutes.
                // It limits the search, not Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        instances.Add(new Win32_PerfRawData_ServiceModel4000_ServiceModelOperation4000(item));
                    }
                }
            }

            // If no instance matches, the caller gets an empty list, not null.
            return instances;
        }
    }
}
