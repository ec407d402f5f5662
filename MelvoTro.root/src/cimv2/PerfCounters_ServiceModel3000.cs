/*
 * Wraps four WMI performance-counter classes from the root\cimv2 namespace, two per endpoint and
 * two per operation, each in a formatted and a raw form, as typed .NET objects. Each wrapper holds
 * one ManagementObject and maps every property to the WMI property of the same name, reading it
 * through a nullable cast and writing it back through the object's indexer. The static
 * GetInstances method on each class does the I/O. It connects to root\cimv2 on the given computer,
 * runs a WQL "select *" with an optional where clause, and wraps every returned object. The four
 * classes share no state, and each GetInstances call opens its own scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

namespace MelvoTro.root.cimv2
{
	#region Classes
	/// <summary>
	/// Typed view of one formatted endpoint counter instance. Counter values here are already
	/// computed by WMI, so a reader can use them directly without keeping a second sample.
	/// </summary>
	public class Win32_PerfFormattedData_ServiceModelEndpoint3000_ServiceModelEndpoint3000
	{
	#region Properties
        /// <summary>
        /// Backing store for every property below. The constructor does not check for null, so if
        /// this is null or is set to null, every getter and setter throws NullReferenceException.
        /// Replacing it makes all properties read from the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The getter returns null both when WMI reports no value and when the boxed value is not
        /// exactly a UInt32, because `as UInt32?` does not convert between numeric types. A boxed
        /// UInt64 therefore reads as null rather than throwing.
        /// </summary>
        public UInt32? Calls
        {
            get { return ManagementObject["Calls"] as UInt32?; }
            // The setter only changes the property in the wrapped object's in-memory property
            // collection. Nothing in this class calls Put, so the value is not written back to WMI
            // from here.
            set { ManagementObject["Calls"] = value; }
        }
        public UInt32? CallsDuration
        {
            get { return ManagementObject["CallsDuration"] as UInt32?; }
            set { ManagementObject["CallsDuration"] = value; }
        }
        public UInt32? CallsFailed
        {
            get { return ManagementObject["CallsFailed"] as UInt32?; }
            set { ManagementObject["CallsFailed"] = value; }
        }
        /// <summary>
        /// In the formatted class this is already a per-second rate computed by WMI from two raw
        /// samples, so no timestamp arithmetic is needed to use it.
        /// </summary>
        public UInt32? CallsFailedPerSecond
        {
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
        /// <summary>
        /// String properties use `as string`, so a missing value or a non-string value reads as
        /// null instead of throwing.
        /// </summary>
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
        /// The frequency and timestamp properties are read as UInt64?, unlike the counters. If one
        /// of them is mistyped as UInt32? it will silently read null, since a boxed 64-bit value
        /// does not unbox as 32-bit.
        /// </summary>
        public UInt64? Frequency_Object
        {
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
        /// <summary>
        /// Name identifies the counter instance and is the property a caller would usually match in
        /// the GetInstances filter, for example "Name like '%calc%'".
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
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
        /// <summary>
        /// The formatted class exposes the timestamps of the sample it was computed from. They are
        /// only useful when comparing against another sample.
        /// </summary>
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
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt32? TransactionsFlowed
        {
            get { return ManagementObject["TransactionsFlowed"] as UInt32?; }
            set { ManagementObject["TransactionsFlowed"] = value; }
        }
        public UInt32? TransactionsFlowedPerSecond
        {
            get { return ManagementObject["TransactionsFlowedPerSecond"] as UInt32?; }
            set { ManagementObject["TransactionsFlowedPerSecond"] = value; }
        }
	#endregion
	#region Constructors
        /// <summary>
        /// Wraps an existing ManagementObject without querying WMI. Properties are read lazily
        /// through it on each access.
        /// </summary>
        public Win32_PerfFormattedData_ServiceModelEndpoint3000_ServiceModelEndpoint3000(ManagementObject obj)
        {
            ManagementObject = obj;
        }
	#endregion
	#region Methods
        /// <summary>
        /// Returns a fully filled list, not a lazy sequence, so all results are fetched before it
        /// returns. Defaults target the local machine ("."), apply no filter, and pass 20 to
        /// connectTimeout. An empty result set gives an empty list. Connection and query failures
        /// surface as exceptions from System.Management rather than as an empty list.
        /// </summary>
        public static IList<Win32_PerfFormattedData_ServiceModelEndpoint3000_ServiceModelEndpoint3000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mgmtObjs = new List<Win32_PerfFormattedData_ServiceModelEndpoint3000_ServiceModelEndpoint3000>();

            // Builds the scope path from the computer name. For example, "." gives \\.\root\cimv2
            // (the local machine) and "host1" gives \\host1\root\cimv2. The name is concatenated
            // as is, so it must not already start with backslashes.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the searcher is built, so an unreachable host or access failure
            // throws here, before any query or timeout setting applies.
            scope.Connect();

            string query = "select * from Win32_PerfFormattedData_ServiceModelEndpoint3000_ServiceModelEndpoint3000";
            // The filter is appended verbatim after " where ", so it must be a complete WQL
            // condition. For example, "Name = 'x'" gives "select * from … where Name = 'x'". Null
            // and empty both mean no where clause.
            if (!String.IsNullOrEmpty(filter))
                query += " where " + filter;

            var queryOptions = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, queryOptions);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 becomes 00:20:00, twenty minutes. The timeout sets the searcher's query
            // options after Connect has already run, so it does not bound the connection step.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // searcher.Get() runs the query, and each returned object is wrapped unchanged. The
            // order of the list is whatever order WMI returns.
            foreach (ManagementObject obj in searcher.Get())
            {
                mgmtObjs.Add(new Win32_PerfFormattedData_ServiceModelEndpoint3000_ServiceModelEndpoint3000(obj));
            }
            return mgmtObjs;
        }
	#endregion
	}

	/// <summary>
	/// Typed view of one raw endpoint counter instance. Raw values are the counter readings as
	/// sampled, so most counters must be combined across two samples, together with the timestamp
	/// and frequency properties, to give a meaningful rate or average.
	/// </summary>
	public class Win32_PerfRawData_ServiceModelEndpoint3000_ServiceModelEndpoint3000
	{
	#region Properties
        public ManagementObject ManagementObject { get; set; }
        public UInt32? Calls
        {
            get { return ManagementObject["Calls"] as UInt32?; }
            set { ManagementObject["Calls"] = value; }
        }
        public UInt32? CallsDuration
        {
            get { return ManagementObject["CallsDuration"] as UInt32?; }
            set { ManagementObject["CallsDuration"] = value; }
        }
        /// <summary>
        /// Present only in the raw class. It is the base value that pairs with CallsDuration, so an
        /// average is derived from the change in CallsDuration divided by the change in this base
        /// between two samples. For example, deltas of 500 and 10 give 50 per call, in counter
        /// units. The formatted class has no such property because its CallsDuration is already
        /// computed.
        /// </summary>
        public UInt32? CallsDuration_Base
        {
            get { return ManagementObject["CallsDuration_Base"] as UInt32?; }
            set { ManagementObject["CallsDuration_Base"] = value; }
        }
        public UInt32? CallsFailed
        {
            get { return ManagementObject["CallsFailed"] as UInt32?; }
            set { ManagementObject["CallsFailed"] = value; }
        }
        /// <summary>
        /// In raw data a per-second counter is a running value, not a rate. With two samples whose
        /// values differ by 100 and whose Timestamp_PerfTime differs by 20,000,000 at a
        /// Frequency_PerfTime of 10,000,000 (2 seconds), the rate is 100 / 2 = 50 per second.
        /// </summary>
        public UInt32? CallsFailedPerSecond
        {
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
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        /// <summary>
        /// Frequency_Object is the tick rate that pairs with Timestamp_Object when a counter is
        /// timed by the object's own clock. Both are read as UInt64?, and a different boxed type
        /// reads as null.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        /// <summary>
        /// Frequency_Sys100NS is the tick rate of Timestamp_Sys100NS, whose units are 100
        /// nanoseconds, so it is 10,000,000 ticks per second.
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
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
        /// <summary>
        /// The elapsed time between two raw samples is the change in Timestamp_PerfTime divided by
        /// Frequency_PerfTime. A difference of 0 between samples means no time has passed, and a
        /// rate computed from it would divide by zero.
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt32? TransactionsFlowed
        {
            get { return ManagementObject["TransactionsFlowed"] as UInt32?; }
            set { ManagementObject["TransactionsFlowed"] = value; }
        }
        public UInt32? TransactionsFlowedPerSecond
        {
            get { return ManagementObject["TransactionsFlowedPerSecond"] as UInt32?; }
            set { ManagementObject["TransactionsFlowedPerSecond"] = value; }
        }
	#endregion
	#region Constructors
        /// <summary>
        /// Same contract as the formatted wrapper's constructor: it stores the object without
        /// checks or queries.
        /// </summary>
        public Win32_PerfRawData_ServiceModelEndpoint3000_ServiceModelEndpoint3000(ManagementObject obj)
        {
            ManagementObject = obj;
        }
	#endregion
	#region Methods
        /// <summary>
        /// Identical in flow to the formatted endpoint's GetInstances. Only the WMI class name in
        /// the query and the wrapper type differ, so the two stay interchangeable for callers that
        /// switch between raw and formatted data.
        /// </summary>
        public static IList<Win32_PerfRawData_ServiceModelEndpoint3000_ServiceModelEndpoint3000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mgmtObjs = new List<Win32_PerfRawData_ServiceModelEndpoint3000_ServiceModelEndpoint3000>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            // The class name is fixed in the query text. A filter can only narrow these instances
            // and cannot select from another class, since it is placed after the where keyword.
            string query = "select * from Win32_PerfRawData_ServiceModelEndpoint3000_ServiceModelEndpoint3000";
            if (!String.IsNullOrEmpty(filter))
                query += " where " + filter;

            var queryOptions = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, queryOptions);
            // As in the formatted method, connectTimeout is interpreted as minutes and governs the
            // query, not the earlier Connect call.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                mgmtObjs.Add(new Win32_PerfRawData_ServiceModelEndpoint3000_ServiceModelEndpoint3000(obj));
            }
            // The returned list holds live ManagementObject references, so setters on the wrappers
            // change those objects, not any copy in WMI.
            return mgmtObjs;
        }
	#endregion
	}

	/// <summary>
	/// Typed view of one formatted per-operation counter instance. It has the call, security and
	/// transaction counters of the endpoint wrapper but no reliable-messaging properties.
	/// </summary>
	public class Win32_PerfFormattedData_ServiceModelOperation3000_ServiceModelOperation3000
	{
	#region Properties
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The key here is CallFailedPerSecond, unlike CallsFailedPerSecond in the endpoint
        /// classes. The indexer throws a ManagementException when the WMI object has no property
        /// with the requested name, so the key must match the WMI class exactly.
        /// </summary>
        public UInt32? CallFailedPerSecond
        {
            get { return ManagementObject["CallFailedPerSecond"] as UInt32?; }
            set { ManagementObject["CallFailedPerSecond"] = value; }
        }
        public UInt32? Calls
        {
            get { return ManagementObject["Calls"] as UInt32?; }
            set { ManagementObject["Calls"] = value; }
        }
        public UInt32? CallsDuration
        {
            get { return ManagementObject["CallsDuration"] as UInt32?; }
            set { ManagementObject["CallsDuration"] = value; }
        }
        public UInt32? CallsFailed
        {
            get { return ManagementObject["CallsFailed"] as UInt32?; }
            set { ManagementObject["CallsFailed"] = value; }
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
        /// <summary>
        /// Operation instances are listed per operation, so a filter on Name is the usual way to
        /// narrow GetInstances to one operation.
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? SecurityCallsNotAuthorized
        {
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
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// Like every counter here, this reads null rather than 0 when WMI supplies no value, so
        /// callers need to handle null before doing arithmetic.
        /// </summary>
        public UInt32? TransactionsFlowed
        {
            get { return ManagementObject["TransactionsFlowed"] as UInt32?; }
            set { ManagementObject["TransactionsFlowed"] = value; }
        }
        public UInt32? TransactionsFlowedPerSecond
        {
            get { return ManagementObject["TransactionsFlowedPerSecond"] as UInt32?; }
            set { ManagementObject["TransactionsFlowedPerSecond"] = value; }
        }
	#endregion
	#region Constructors
        /// <summary>
        /// Stores the given object as the backing store. A null argument is accepted here and fails
        /// later on the first property access.
        /// </summary>
        public Win32_PerfFormattedData_ServiceModelOperation3000_ServiceModelOperation3000(ManagementObject obj)
        {
            ManagementObject = obj;
        }
	#endregion
	#region Methods
        /// <summary>
        /// Connects, queries the per-operation formatted class, and wraps each result. Defaults and
        /// failure behaviour match the endpoint methods: local machine, no filter, a 20-minute
        /// query timeout, and exceptions on connection failure.
        /// </summary>
        public static IList<Win32_PerfFormattedData_ServiceModelOperation3000_ServiceModelOperation3000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mgmtObjs = new List<Win32_PerfFormattedData_ServiceModelOperation3000_ServiceModelOperation3000>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            // Querying with "select *" returns every property, so each wrapper getter can find its
            // key on the returned objects.
            string query = "select * from Win32_PerfFormattedData_ServiceModelOperation3000_ServiceModelOperation3000";
            if (!String.IsNullOrEmpty(filter))
                query += " where " + filter;

            var queryOptions = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, queryOptions);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                mgmtObjs.Add(new Win32_PerfFormattedData_ServiceModelOperation3000_ServiceModelOperation3000(obj));
            }
            return mgmtObjs;
        }
	#endregion
	}

	/// <summary>
	/// Typed view of one raw per-operation counter instance. Its values need the same two-sample
	/// arithmetic with timestamps, frequencies and bases as the raw endpoint wrapper.
	/// </summary>
	public class Win32_PerfRawData_ServiceModelOperation3000_ServiceModelOperation3000
	{
	#region Properties
        public ManagementObject ManagementObject { get; set; }
        public UInt32? CallFailedPerSecond
        {
            get { return ManagementObject["CallFailedPerSecond"] as UInt32?; }
            set { ManagementObject["CallFailedPerSecond"] = value; }
        }
        public UInt32? Calls
        {
            get { return ManagementObject["Calls"] as UInt32?; }
            set { ManagementObject["Calls"] = value; }
        }
        public UInt32? CallsDuration
        {
            get { return ManagementObject["CallsDuration"] as UInt32?; }
            set { ManagementObject["CallsDuration"] = value; }
        }
        /// <summary>
        /// Base for CallsDuration, as in the raw endpoint class. If two samples show the same base,
        /// no calls completed between them, and the average cannot be computed.
        /// </summary>
        public UInt32? CallsDuration_Base
        {
            get { return ManagementObject["CallsDuration_Base"] as UInt32?; }
            set { ManagementObject["CallsDuration_Base"] = value; }
        }
        public UInt32? CallsFailed
        {
            get { return ManagementObject["CallsFailed"] as UInt32?; }
            set { ManagementObject["CallsFailed"] = value; }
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
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public UInt32? SecurityCallsNotAuthorized
        {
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
        /// <summary>
        /// Pairs with Frequency_PerfTime to turn counter differences into elapsed seconds for this
        /// operation's raw per-second counters.
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public UInt32? TransactionsFlowed
        {
            get { return ManagementObject["TransactionsFlowed"] as UInt32?; }
            set { ManagementObject["TransactionsFlowed"] = value; }
        }
        public UInt32? TransactionsFlowedPerSecond
        {
            get { return ManagementObject["TransactionsFlowedPerSecond"] as UInt32?; }
            set { ManagementObject["TransactionsFlowedPerSecond"] = value; }
        }
	#endregion
	#region Constructors
        public Win32_PerfRawData_ServiceModelOperation3000_ServiceModelOperation3000(ManagementObject obj)
        {
            ManagementObject = obj;
        }
	#endregion
	#region Methods
        /// <summary>
        /// Same flow as the other three GetInstances methods, differing only in the queried class
        /// and the wrapper type.
        /// </summary>
        public static IList<Win32_PerfRawData_ServiceModelOperation3000_ServiceModelOperation3000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mgmtObjs = new List<Win32_PerfRawData_ServiceModelOperation3000_ServiceModelOperation3000>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // A new scope is created and connected on every call. Nothing is cached between calls,
            // so each call pays the connection cost again.
            scope.Connect();

            string query = "select * from Win32_PerfRawData_ServiceModelOperation3000_ServiceModelOperation3000";
            if (!String.IsNullOrEmpty(filter))
                query += " where " + filter;

            var queryOptions = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, queryOptions);
            // A connectTimeout of 0 gives a zero TimeSpan. connectTimeout is always placed in the
            // minutes slot, so a value meant as seconds would be read as minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each returned object is wrapped without reading any property, so a missing or
            // mistyped property only shows up when a getter is first used.
            foreach (ManagementObject obj in searcher.Get())
            {
                mgmtObjs.Add(new Win32_PerfRawData_ServiceModelOperation3000_ServiceModelOperation3000(obj));
            }
            // The list may be empty but is never null. Any failure before this point throws
            // instead of returning a partial list.
            return mgmtObjs;
        }
	#endregion
	}


	#endregion
}
