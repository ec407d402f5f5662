/*
 * Exposes one instance of Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000 as
 * typed nullable properties and retrieves matching instances from a given machine. The values are
 * raw samples passed through untouched: no property scales, divides or combines them, so any rate
 * or average must be worked out by the caller from fields such as the Timestamp and Frequency
 * values. GetInstances connects to root\cimv2, runs a select-all query with an optional condition,
 * wraps each result, and disposes the searcher and result collection once the list is built.
 */
namespace MelvoTro.root.cimv2
{
	
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Management;

	public class Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000
	{
		/// <summary>
		/// Single source for every property; there is no null check anywhere, so a null reference
		/// makes any property access throw NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; } 

		public UInt32? Calls
        {
            get
            {
				// The as-cast returns the raw value only when it is boxed exactly as UInt32; a
				// null field or another boxed type returns null without an exception.
				return ManagementObject["Calls"] as UInt32?; 
            }
            set
            {
				// Updates the in-memory object only; this class never calls Put, so WMI sees the
				// change only if the caller commits the object. A null value clears the field.
				ManagementObject["Calls"] = value;
            }
        }
		public UInt32? CallsDuration
        {
            get
            {
				return ManagementObject["CallsDuration"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsDuration"] = value;
            }
        }
		public UInt32? CallsDuration_Base
        {
            get
            {
				// Read like any other field and returned as stored; this class never pairs it with
				// CallsDuration, so dividing one by the other is left to the caller.
				return ManagementObject["CallsDuration_Base"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsDuration_Base"] = value;
            }
        }
		public UInt32? CallsFailed
        {
            get
            {
				return ManagementObject["CallsFailed"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsFailed"] = value;
            }
        }
		public UInt32? CallsFailedPerSecond
        {
            get
            {
				return ManagementObject["CallsFailedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsFailedPerSecond"] = value;
            }
        }
		public UInt32? CallsFaulted
        {
            get
            {
				return ManagementObject["CallsFaulted"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsFaulted"] = value;
            }
        }
		public UInt32? CallsFaultedPerSecond
        {
            get
            {
				return ManagementObject["CallsFaultedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsFaultedPerSecond"] = value;
            }
        }
		public UInt32? CallsOutstanding
        {
            get
            {
				return ManagementObject["CallsOutstanding"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsOutstanding"] = value;
            }
        }
		public UInt32? CallsPerSecond
        {
            get
            {
				return ManagementObject["CallsPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["CallsPerSecond"] = value;
            }
        }
		public String Caption
        {
            get
            {
				// A null Caption can mean either an unset field or a value that is not a string,
				// since as String yields null in both cases.
				return ManagementObject["Caption"] as String; 
            }
            set
            {
				ManagementObject["Caption"] = value;
            }
        }
		public String Description
        {
            get
            {
				return ManagementObject["Description"] as String; 
            }
            set
            {
				ManagementObject["Description"] = value;
            }
        }
		public UInt64? Frequency_Object
        {
            get
            {
				// UInt64 fields unbox only from UInt64; a value boxed at another width reads as
				// null instead of converting.
				return ManagementObject["Frequency_Object"] as UInt64?; 
            }
            set
            {
				ManagementObject["Frequency_Object"] = value;
            }
        }
		public UInt64? Frequency_PerfTime
        {
            get
            {
				return ManagementObject["Frequency_PerfTime"] as UInt64?; 
            }
            set
            {
				ManagementObject["Frequency_PerfTime"] = value;
            }
        }
		public UInt64? Frequency_Sys100NS
        {
            get
            {
				return ManagementObject["Frequency_Sys100NS"] as UInt64?; 
            }
            set
            {
				ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
		public UInt32? Instances
        {
            get
            {
				return ManagementObject["Instances"] as UInt32?; 
            }
            set
            {
				ManagementObject["Instances"] = value;
            }
        }
		public UInt32? InstancesCreatedPerSecond
        {
            get
            {
				return ManagementObject["InstancesCreatedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["InstancesCreatedPerSecond"] = value;
            }
        }
		public String Name
        {
            get
            {
				return ManagementObject["Name"] as String; 
            }
            set
            {
				ManagementObject["Name"] = value;
            }
        }
		public UInt32? QueuedMessagesDropped
        {
            get
            {
				return ManagementObject["QueuedMessagesDropped"] as UInt32?; 
            }
            set
            {
				ManagementObject["QueuedMessagesDropped"] = value;
            }
        }
		public UInt32? QueuedMessagesDroppedPerSecond
        {
            get
            {
				return ManagementObject["QueuedMessagesDroppedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["QueuedMessagesDroppedPerSecond"] = value;
            }
        }
		public UInt32? QueuedMessagesRejected
        {
            get
            {
				return ManagementObject["QueuedMessagesRejected"] as UInt32?; 
            }
            set
            {
				ManagementObject["QueuedMessagesRejected"] = value;
            }
        }
		public UInt32? QueuedMessagesRejectedPerSecond
        {
            get
            {
				return ManagementObject["QueuedMessagesRejectedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["QueuedMessagesRejectedPerSecond"] = value;
            }
        }
		public UInt32? QueuedPoisonMessages
        {
            get
            {
				return ManagementObject["QueuedPoisonMessages"] as UInt32?; 
            }
            set
            {
				ManagementObject["QueuedPoisonMessages"] = value;
            }
        }
		public UInt32? QueuedPoisonMessagesPerSecond
        {
            get
            {
				return ManagementObject["QueuedPoisonMessagesPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["QueuedPoisonMessagesPerSecond"] = value;
            }
        }
		public UInt32? ReliableMessagingMessagesDropped
        {
            get
            {
				return ManagementObject["ReliableMessagingMessagesDropped"] as UInt32?; 
            }
            set
            {
				ManagementObject["ReliableMessagingMessagesDropped"] = value;
            }
        }
		public UInt32? ReliableMessagingMessagesDroppedPerSecond
        {
            get
            {
				return ManagementObject["ReliableMessagingMessagesDroppedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["ReliableMessagingMessagesDroppedPerSecond"] = value;
            }
        }
		public UInt32? ReliableMessagingSessionsFaulted
        {
            get
            {
				return ManagementObject["ReliableMessagingSessionsFaulted"] as UInt32?; 
            }
            set
            {
				ManagementObject["ReliableMessagingSessionsFaulted"] = value;
            }
        }
		public UInt32? ReliableMessagingSessionsFaultedPerSecond
        {
            get
            {
				return ManagementObject["ReliableMessagingSessionsFaultedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["ReliableMessagingSessionsFaultedPerSecond"] = value;
            }
        }
		public UInt32? SecurityCallsNotAuthorized
        {
            get
            {
				return ManagementObject["SecurityCallsNotAuthorized"] as UInt32?; 
            }
            set
            {
				ManagementObject["SecurityCallsNotAuthorized"] = value;
            }
        }
		public UInt32? SecurityCallsNotAuthorizedPerSecond
        {
            get
            {
				return ManagementObject["SecurityCallsNotAuthorizedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["SecurityCallsNotAuthorizedPerSecond"] = value;
            }
        }
		public UInt32? SecurityValidationandAuthenticationFailures
        {
            get
            {
				return ManagementObject["SecurityValidationandAuthenticationFailures"] as UInt32?; 
            }
            set
            {
				ManagementObject["SecurityValidationandAuthenticationFailures"] = value;
            }
        }
		public UInt32? SecurityValidationandAuthenticationFailuresPerSecond
        {
            get
            {
				return ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] = value;
            }
        }
		public UInt64? Timestamp_Object
        {
            get
            {
				// Like every field here, this is the value from when the object was fetched; it
				// changes only if the underlying ManagementObject is refreshed, for example
				// through its Get method.
				return ManagementObject["Timestamp_Object"] as UInt64?; 
            }
            set
            {
				ManagementObject["Timestamp_Object"] = value;
            }
        }
		public UInt64? Timestamp_PerfTime
        {
            get
            {
				return ManagementObject["Timestamp_PerfTime"] as UInt64?; 
            }
            set
            {
				ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
		public UInt64? Timestamp_Sys100NS
        {
            get
            {
				return ManagementObject["Timestamp_Sys100NS"] as UInt64?; 
            }
            set
            {
				ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
		public UInt32? TransactedOperationsAborted
        {
            get
            {
				return ManagementObject["TransactedOperationsAborted"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactedOperationsAborted"] = value;
            }
        }
		public UInt32? TransactedOperationsAbortedPerSecond
        {
            get
            {
				return ManagementObject["TransactedOperationsAbortedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactedOperationsAbortedPerSecond"] = value;
            }
        }
		public UInt32? TransactedOperationsCommitted
        {
            get
            {
				return ManagementObject["TransactedOperationsCommitted"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactedOperationsCommitted"] = value;
            }
        }
		public UInt32? TransactedOperationsCommittedPerSecond
        {
            get
            {
				return ManagementObject["TransactedOperationsCommittedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactedOperationsCommittedPerSecond"] = value;
            }
        }
		public UInt32? TransactedOperationsInDoubt
        {
            get
            {
				return ManagementObject["TransactedOperationsInDoubt"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactedOperationsInDoubt"] = value;
            }
        }
		public UInt32? TransactedOperationsInDoubtPerSecond
        {
            get
            {
				return ManagementObject["TransactedOperationsInDoubtPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactedOperationsInDoubtPerSecond"] = value;
            }
        }
		public UInt32? TransactionsFlowed
        {
            get
            {
				return ManagementObject["TransactionsFlowed"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactionsFlowed"] = value;
            }
        }
		public UInt32? TransactionsFlowedPerSecond
        {
            get
            {
				return ManagementObject["TransactionsFlowedPerSecond"] as UInt32?; 
            }
            set
            {
				ManagementObject["TransactionsFlowedPerSecond"] = value;
            }
        }
		public Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000(ManagementObject obj)
        {
			// No null or class check: an object of another WMI class is accepted and fails only
			// when a property reads a field it lacks.
			ManagementObject = obj;
        }

		/// <summary>
		/// Returns a fresh list with one wrapper per instance, in the order the collection
		/// enumerates them, empty rather than null when nothing matches; "." addresses the local
		/// machine.
		/// </summary>
		public static IList<MelvoTro.root.cimv2.Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var result = new List<MelvoTro.root.cimv2.Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000>();

			// The path is \\computerName\root\cimv2, so the default gives \\.\root\cimv2.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// An explicit Connect makes a bad host or denied access throw here rather than during
			// the search.
			scope.Connect();
			var queryString = "select * from Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000";

			// Null and empty both mean no condition; any other filter is appended after " where "
			// exactly as given, so filter "Name = 'x'" yields select * from
			// Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000 where Name = 'x'.
			if (!String.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);
			// The using block disposes the searcher as control leaves it, including when Get or
			// the loop throws.
			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				// TimeSpan(0, connectTimeout, 0) reads as hours, minutes, seconds, so
				// connectTimeout counts minutes; the default 20 allows twenty minutes. This
				// governs the search, not the Connect call above.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// The collection is disposed after the loop, while the list keeps the
				// ManagementObject references already wrapped.
				using (var queryCollection = searcher.Get())
				{
					// The loop walks the collection once, wrapping each object by reference
					// without copying it.
					foreach (ManagementObject m in queryCollection)
					{
						result.Add(new MelvoTro.root.cimv2.Win32_PerfRawData_ServiceModelService3000_ServiceModelService3000(m));
					}
				}
			}
			// The list is returned only after both using blocks have closed, so the caller never
			// receives the searcher or the collection.
			return result;
		}
	}
}
