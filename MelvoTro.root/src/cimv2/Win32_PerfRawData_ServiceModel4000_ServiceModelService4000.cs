/*
 * Wraps a single WMI instance of the raw performance class whose name it shares, with typed C#
 * properties that read and write through the held ManagementObject and a static GetInstances that
 * connects to root\cimv2, queries the class with an optional WQL condition and wraps each result.
 * Its layout matches the formatted wrapper, but the numbers here are uncooked counter readings,
 * and the class adds _Base properties. Rates come from comparing two samples through the
 * Timestamp_ and Frequency_ properties, and ratios come from dividing a counter by its _Base
 * partner, so those figures need values combined by the caller rather than read from one property.
 * Setters change only the local object, as nothing here calls Put.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    // Class Win32_PerfRawData_ServiceModel4000_ServiceModelService4000
    public class Win32_PerfRawData_ServiceModel4000_ServiceModelService4000 
    {
        
        /// <summary>
        /// Every accessor below dereferences this property on each call, so it must hold a non-null
        /// object before any of them is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set;}
        
        //Constructor
        public Win32_PerfRawData_ServiceModel4000_ServiceModelService4000(ManagementObject obj)
        {
            // No copy is made: the wrapper and whoever passed obj share one object, and a change
            // made through either is visible to both.
            ManagementObject = obj;
        }
        
        #region Property Accessors
        
        
        /// <summary>
        /// A getter returns null when the value is absent or is boxed as a type other than UInt32,
        /// because as does not convert between numeric types; for example a boxed UInt64 of 5 reads
        /// as null.
        /// </summary>
        public UInt32? Calls
        {
            get { return ManagementObject["Calls"] as UInt32?; }
            // Assigning null through a setter clears the value on the local object only.
            set { ManagementObject["Calls"] = value; }
        }
        
        
        public UInt32? CallsDuration
        {
            get { return ManagementObject["CallsDuration"] as UInt32?; }
            set { ManagementObject["CallsDuration"] = value; }
        }
        
        
        public UInt32? CallsDuration_Base
        {
            // Under the WMI raw-counter convention, a _Base property is the denominator for the
            // counter with the same stem, so averages built on CallsDuration come from dividing by
            // CallsDuration_Base, not from CallsDuration alone.
            get { return ManagementObject["CallsDuration_Base"] as UInt32?; }
            set { ManagementObject["CallsDuration_Base"] = value; }
        }
        
        
        public UInt32? CallsFailed
        {
            get { return ManagementObject["CallsFailed"] as UInt32?; }
            set { ManagementObject["CallsFailed"] = value; }
        }
        
        
        public UInt32? CallsFailedPerSecond
        {
            // Raw per-second values are running counts, not rates: a rise of 50 between two
            // samples whose Timestamp_PerfTime values are 20,000,000 apart at a Frequency_PerfTime
            // of 10,000,000 is 50 over 2 seconds, or 25 per second.
            get { return ManagementObject["CallsFailedPerSecond"] as UInt32?; }
            set { ManagementObject["CallsFailedPerSecond"] = value; }
        }
        
        
        public UInt32? CallsFaulted
        {
            get { return ManagementObject["CallsFaulted"] as UInt32?; }
            set { ManagementObject["CallsFaulted"] = value; }
        }
        
        
        public UInt32? CallsFaultedPerSecond
        {
            get { return ManagementObject["CallsFaultedPerSecond"] as UInt32?; }
            set { ManagementObject["CallsFaultedPerSecond"] = value; }
        }
        
        
        public UInt32? CallsOutstanding
        {
            get { return ManagementObject["CallsOutstanding"] as UInt32?; }
            set { ManagementObject["CallsOutstanding"] = value; }
        }
        
        
        public UInt32? CallsPerSecond
        {
            get { return ManagementObject["CallsPerSecond"] as UInt32?; }
            set { ManagementObject["CallsPerSecond"] = value; }
        }
        
        
        public string Caption
        {
            // Caption, Description and Name use as string, which gives null when WMI reports no
            // value.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        
        
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        
        
        public UInt64? Frequency_Object
        {
            // The Frequency_ values are ticks per second for the matching Timestamp_ clocks; held
            // as UInt64?, they keep values above 4,294,967,295, the UInt32 maximum.
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        
        
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        
        
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        
        
        public UInt32? Instances
        {
            get { return ManagementObject["Instances"] as UInt32?; }
            set { ManagementObject["Instances"] = value; }
        }
        
        
        public UInt32? InstancesCreatedPerSecond
        {
            get { return ManagementObject["InstancesCreatedPerSecond"] as UInt32?; }
            set { ManagementObject["InstancesCreatedPerSecond"] = value; }
        }
        
        
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        
        public UInt32? PercentOfMaxConcurrentCalls
        {
            get { return ManagementObject["PercentOfMaxConcurrentCalls"] as UInt32?; }
            set { ManagementObject["PercentOfMaxConcurrentCalls"] = value; }
        }
        
        
        public UInt32? PercentOfMaxConcurrentCalls_Base
        {
            // A percentage comes from 100 times PercentOfMaxConcurrentCalls over this base, so 30
            // over 120 gives 25 percent; a base of zero leaves the ratio undefined and must be
            // checked before dividing.
            get { return ManagementObject["PercentOfMaxConcurrentCalls_Base"] as UInt32?; }
            set { ManagementObject["PercentOfMaxConcurrentCalls_Base"] = value; }
        }
        
        
        public UInt32? PercentOfMaxConcurrentInstances
        {
            get { return ManagementObject["PercentOfMaxConcurrentInstances"] as UInt32?; }
            set { ManagementObject["PercentOfMaxConcurrentInstances"] = value; }
        }
        
        
        public UInt32? PercentOfMaxConcurrentInstances_Base
        {
            get { return ManagementObject["PercentOfMaxConcurrentInstances_Base"] as UInt32?; }
            set { ManagementObject["PercentOfMaxConcurrentInstances_Base"] = value; }
        }
        
        
        public UInt32? PercentOfMaxConcurrentSessions
        {
            get { return ManagementObject["PercentOfMaxConcurrentSessions"] as UInt32?; }
            set { ManagementObject["PercentOfMaxConcurrentSessions"] = value; }
        }
        
        
        public UInt32? PercentOfMaxConcurrentSessions_Base
        {
            // Both halves of each ratio are UInt32? and are read separately, so either one can be
            // null while the other has a value.
            get { return ManagementObject["PercentOfMaxConcurrentSessions_Base"] as UInt32?; }
            set { ManagementObject["PercentOfMaxConcurrentSessions_Base"] = value; }
        }
        
        
        public UInt32? QueuedMessagesDropped
        {
            get { return ManagementObject["QueuedMessagesDropped"] as UInt32?; }
            set { ManagementObject["QueuedMessagesDropped"] = value; }
        }
        
        
        public UInt32? QueuedMessagesDroppedPerSecond
        {
            get { return ManagementObject["QueuedMessagesDroppedPerSecond"] as UInt32?; }
            set { ManagementObject["QueuedMessagesDroppedPerSecond"] = value; }
        }
        
        
        public UInt32? QueuedMessagesRejected
        {
            get { return ManagementObject["QueuedMessagesRejected"] as UInt32?; }
            set { ManagementObject["QueuedMessagesRejected"] = value; }
        }
        
        
        public UInt32? QueuedMessagesRejectedPerSecond
        {
            get { return ManagementObject["QueuedMessagesRejectedPerSecond"] as UInt32?; }
            set { ManagementObject["QueuedMessagesRejectedPerSecond"] = value; }
        }
        
        
        public UInt32? QueuedPoisonMessages
        {
            get { return ManagementObject["QueuedPoisonMessages"] as UInt32?; }
            set { ManagementObject["QueuedPoisonMessages"] = value; }
        }
        
        
        public UInt32? QueuedPoisonMessagesPerSecond
        {
            get { return ManagementObject["QueuedPoisonMessagesPerSecond"] as UInt32?; }
            set { ManagementObject["QueuedPoisonMessagesPerSecond"] = value; }
        }
        
        
        public UInt32? ReliableMessagingMessagesDropped
        {
            get { return ManagementObject["ReliableMessagingMessagesDropped"] as UInt32?; }
            set { ManagementObject["ReliableMessagingMessagesDropped"] = value; }
        }
        
        
        public UInt32? ReliableMessagingMessagesDroppedPerSecond
        {
            get { return ManagementObject["ReliableMessagingMessagesDroppedPerSecond"] as UInt32?; }
            set { ManagementObject["ReliableMessagingMessagesDroppedPerSecond"] = value; }
        }
        
        
        public UInt32? ReliableMessagingSessionsFaulted
        {
            get { return ManagementObject["ReliableMessagingSessionsFaulted"] as UInt32?; }
            set { ManagementObject["ReliableMessagingSessionsFaulted"] = value; }
        }
        
        
        public UInt32? ReliableMessagingSessionsFaultedPerSecond
        {
            get { return ManagementObject["ReliableMessagingSessionsFaultedPerSecond"] as UInt32?; }
            set { ManagementObject["ReliableMessagingSessionsFaultedPerSecond"] = value; }
        }
        
        
        public UInt32? SecurityCallsNotAuthorized
        {
            // Cumulative counters such as this one are UInt32?, so a caller differencing two
            // samples needs to allow for a later reading smaller than an earlier one if the count
            // wraps past 4,294,967,295.
            get { return ManagementObject["SecurityCallsNotAuthorized"] as UInt32?; }
            set { ManagementObject["SecurityCallsNotAuthorized"] = value; }
        }
        
        
        public UInt32? SecurityCallsNotAuthorizedPerSecond
        {
            get { return ManagementObject["SecurityCallsNotAuthorizedPerSecond"] as UInt32?; }
            set { ManagementObject["SecurityCallsNotAuthorizedPerSecond"] = value; }
        }
        
        
        public UInt32? SecurityValidationandAuthenticationFailures
        {
            get { return ManagementObject["SecurityValidationandAuthenticationFailures"] as UInt32?; }
            set { ManagementObject["SecurityValidationandAuthenticationFailures"] = value; }
        }
        
        
        public UInt32? SecurityValidationandAuthenticationFailuresPerSecond
        {
            get { return ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] as UInt32?; }
            set { ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] = value; }
        }
        
        
        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        
        
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        
        
        public UInt64? Timestamp_Sys100NS
        {
            // Timestamp_Sys100NS counts in 100-nanosecond units; two samples 10,000,000 apart are
            // one second apart when Frequency_Sys100NS is 10,000,000.
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        
        
        public UInt32? TransactedOperationsAborted
        {
            get { return ManagementObject["TransactedOperationsAborted"] as UInt32?; }
            set { ManagementObject["TransactedOperationsAborted"] = value; }
        }
        
        
        public UInt32? TransactedOperationsAbortedPerSecond
        {
            get { return ManagementObject["TransactedOperationsAbortedPerSecond"] as UInt32?; }
            set { ManagementObject["TransactedOperationsAbortedPerSecond"] = value; }
        }
        
        
        public UInt32? TransactedOperationsCommitted
        {
            get { return ManagementObject["TransactedOperationsCommitted"] as UInt32?; }
            set { ManagementObject["TransactedOperationsCommitted"] = value; }
        }
        
        
        public UInt32? TransactedOperationsCommittedPerSecond
        {
            get { return ManagementObject["TransactedOperationsCommittedPerSecond"] as UInt32?; }
            set { ManagementObject["TransactedOperationsCommittedPerSecond"] = value; }
        }
        
        
        public UInt32? TransactedOperationsInDoubt
        {
            get { return ManagementObject["TransactedOperationsInDoubt"] as UInt32?; }
            set { ManagementObject["TransactedOperationsInDoubt"] = value; }
        }
        
        
        public UInt32? TransactedOperationsInDoubtPerSecond
        {
            get { return ManagementObject["TransactedOperationsInDoubtPerSecond"] as UInt32?; }
            set { ManagementObject["TransactedOperationsInDoubtPerSecond"] = value; }
        }
        
        
        public UInt32? TransactionsFlowed
        {
            get { return ManagementObject["TransactionsFlowed"] as UInt32?; }
            set { ManagementObject["TransactionsFlowed"] = value; }
        }
        
        
        public UInt32? TransactionsFlowedPerSecond
        {
            // The last accessor follows the same pattern; none of them keeps a cached value, so
            // reading twice gives the same result until the object itself changes.
            get { return ManagementObject["TransactionsFlowedPerSecond"] as UInt32?; }
            set { ManagementObject["TransactionsFlowedPerSecond"] = value; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Follows the same connect, query and wrap sequence as the formatted class; to derive a
        /// rate, call it twice and match instances across the two lists, for example by Name.
        /// computerName defaults to the local machine, and connectTimeout is in minutes.
        /// </summary>
        public static IList<Win32_PerfRawData_ServiceModel4000_ServiceModelService4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty and is returned as it stands when the query matches nothing.
            System.Collections.Generic.List<Win32_PerfRawData_ServiceModel4000_ServiceModelService4000> list = new System.Collections.Generic.List<Win32_PerfRawData_ServiceModel4000_ServiceModelService4000>();
            // Concatenation puts computerName straight into the path, so a name such as server
            // yields \\server\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connect runs before the query so that connection failures raise an exception here,
            // separate from any failure of the query itself.
            scope.Connect();
            string query = "select * from Win32_PerfRawData_ServiceModel4000_ServiceModelService4000";
            if (!string.IsNullOrEmpty(filter))
            {
                // A null or empty filter leaves the query without a where clause and returns every
                // instance; otherwise the text is added as is, so a condition such as Name = 'x'
                // must carry its own quotes.
                query = query + " where " + filter;
            }
            ObjectQuery q = new ObjectQuery(query);
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher(scope, q))
            {
                // The hours-minutes-seconds constructor makes connectTimeout a count of minutes,
                // so 20 gives a 20-minute limit on the search, not on the connection.
                mos.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Get executes the query; the using block disposes the collection once every
                // result has been wrapped.
                using (ManagementObjectCollection moc = mos.Get())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        // Each result is wrapped as it is enumerated, keeping the collection's
                        // order in the returned list.
                        list.Add(new Win32_PerfRawData_ServiceModel4000_ServiceModelService4000(mo));
                    }
                }
            }
            // The caller receives the concrete List typed as IList, so it can add or remove
            // entries without affecting any WMI data.
            return list;
        }
        #endregion
    }
}
