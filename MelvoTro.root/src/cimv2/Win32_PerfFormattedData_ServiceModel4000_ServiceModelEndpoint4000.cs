/*
 * Wraps one WMI instance of Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000 so
 * its call, security, reliable-messaging and transaction entries can be read as typed values.
 * GetInstances connects to root\cimv2 on the chosen machine and builds a select-all WQL query,
 * with a where clause when a filter is given. It turns each result into one wrapper. Every
 * property reads or writes one named entry of the held ManagementObject, and the wrapper stores no
 * other state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000
    {
        #region INSTANCE PROPERTIES

        /// <summary>
        /// The single object behind every property. It can be replaced at any time, and it must be
        /// non-null before any property is touched or a NullReferenceException follows.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

	/// <summary>
	/// The Calls property.
	/// </summary>
	public uint? Calls
	{
	    // Yields null when the entry is empty or its boxed type is anything but UInt32. The
	    // as-cast never converts, so a boxed Int64 reads as null rather than a number.
	    get { return ManagementObject["Calls"] as uint?; }
	    // Assigns into the held object's property collection only. No Put call exists in this
	    // class, so WMI itself is not updated from here.
	    set { ManagementObject["Calls"] = value; }
	}
	/// <summary>
	/// The CallsDuration property.
	/// </summary>
	public uint? CallsDuration
	{
	    // Each uint? counter below follows the same read and write pattern. Only the entry name
	    // differs, and it must match the WMI property name exactly.
	    get { return ManagementObject["CallsDuration"] as uint?; }
	    set { ManagementObject["CallsDuration"] = value; }
	}
	/// <summary>
	/// The CallsFailed property.
	/// </summary>
	public uint? CallsFailed
	{
	    get { return ManagementObject["CallsFailed"] as uint?; }
	    set { ManagementObject["CallsFailed"] = value; }
	}
	/// <summary>
	/// The CallsFailedPerSecond property.
	/// </summary>
	public uint? CallsFailedPerSecond
	{
	    get { return ManagementObject["CallsFailedPerSecond"] as uint?; }
	    set { ManagementObject["CallsFailedPerSecond"] = value; }
	}
	/// <summary>
	/// The CallsFaulted property.
	/// </summary>
	public uint? CallsFaulted
	{
	    get { return ManagementObject["CallsFaulted"] as uint?; }
	    set { ManagementObject["CallsFaulted"] = value; }
	}
	/// <summary>
	/// The CallsFaultedPerSecond property.
	/// </summary>
	public uint? CallsFaultedPerSecond
	{
	    get { return ManagementObject["CallsFaultedPerSecond"] as uint?; }
	    set { ManagementObject["CallsFaultedPerSecond"] = value; }
	}
	/// <summary>
	/// The CallsOutstanding property.
	/// </summary>
	public uint? CallsOutstanding
	{
	    get { return ManagementObject["CallsOutstanding"] as uint?; }
	    set { ManagementObject["CallsOutstanding"] = value; }
	}
	/// <summary>
	/// The CallsPerSecond property.
	/// </summary>
	public uint? CallsPerSecond
	{
	    get { return ManagementObject["CallsPerSecond"] as uint?; }
	    set { ManagementObject["CallsPerSecond"] = value; }
	}
	/// <summary>
	/// The Caption property.
	/// </summary>
	public string Caption
	{
	    // Text entries use as string, giving null for a missing value or a non-string type.
	    get { return ManagementObject["Caption"] as string; }
	    set { ManagementObject["Caption"] = value; }
	}
	/// <summary>
	/// The Description property.
	/// </summary>
	public string Description
	{
	    get { return ManagementObject["Description"] as string; }
	    set { ManagementObject["Description"] = value; }
	}
	/// <summary>
	/// The Frequency_Object property.
	/// </summary>
	public ulong? Frequency_Object
	{
	    // The three Frequency_ values are ulong?, so they need a boxed UInt64 to read as non-null.
	    get { return ManagementObject["Frequency_Object"] as ulong?; }
	    set { ManagementObject["Frequency_Object"] = value; }
	}
	/// <summary>
	/// The Frequency_PerfTime property.
	/// </summary>
	public ulong? Frequency_PerfTime
	{
	    get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
	    set { ManagementObject["Frequency_PerfTime"] = value; }
	}
	/// <summary>
	/// The Frequency_Sys100NS property.
	/// </summary>
	public ulong? Frequency_Sys100NS
	{
	    get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
	    set { ManagementObject["Frequency_Sys100NS"] = value; }
	}
	/// <summary>
	/// The Name property.
	/// </summary>
	public string Name
	{
	    // Name is read like any other string entry. The class gives it no special role, though a
	    // caller's filter can match on it.
	    get { return ManagementObject["Name"] as string; }
	    set { ManagementObject["Name"] = value; }
	}
	/// <summary>
	/// The ReliableMessagingMessagesDropped property.
	/// </summary>
	public uint? ReliableMessagingMessagesDropped
	{
	    get { return ManagementObject["ReliableMessagingMessagesDropped"] as uint?; }
	    set { ManagementObject["ReliableMessagingMessagesDropped"] = value; }
	}
	/// <summary>
	/// The ReliableMessagingMessagesDroppedPerSecond property.
	/// </summary>
	public uint? ReliableMessagingMessagesDroppedPerSecond
	{
	    get { return ManagementObject["ReliableMessagingMessagesDroppedPerSecond"] as uint?; }
	    set { ManagementObject["ReliableMessagingMessagesDroppedPerSecond"] = value; }
	}
	/// <summary>
	/// The ReliableMessagingSessionsFaulted property.
	/// </summary>
	public uint? ReliableMessagingSessionsFaulted
	{
	    get { return ManagementObject["ReliableMessagingSessionsFaulted"] as uint?; }
	    set { ManagementObject["ReliableMessagingSessionsFaulted"] = value; }
	}
	/// <summary>
	/// The ReliableMessagingSessionsFaultedPerSecond property.
	/// </summary>
	public uint? ReliableMessagingSessionsFaultedPerSecond
	{
	    get { return ManagementObject["ReliableMessagingSessionsFaultedPerSecond"] as uint?; }
	    set { ManagementObject["ReliableMessagingSessionsFaultedPerSecond"] = value; }
	}
	/// <summary>
	/// The SecurityCallsNotAuthorized property.
	/// </summary>
	public uint? SecurityCallsNotAuthorized
	{
	    get { return ManagementObject["SecurityCallsNotAuthorized"] as uint?; }
	    set { ManagementObject["SecurityCallsNotAuthorized"] = value; }
	}
	/// <summary>
	/// The SecurityCallsNotAuthorizedPerSecond property.
	/// </summary>
	public uint? SecurityCallsNotAuthorizedPerSecond
	{
	    get { return ManagementObject["SecurityCallsNotAuthorizedPerSecond"] as uint?; }
	    set { ManagementObject["SecurityCallsNotAuthorizedPerSecond"] = value; }
	}
	/// <summary>
	/// The SecurityValidationandAuthenticationFailures property.
	/// </summary>
	public uint? SecurityValidationandAuthenticationFailures
	{
	    get { return ManagementObject["SecurityValidationandAuthenticationFailures"] as uint?; }
	    set { ManagementObject["SecurityValidationandAuthenticationFailures"] = value; }
	}
	/// <summary>
	/// The SecurityValidationandAuthenticationFailuresPerSecond property.
	/// </summary>
	public uint? SecurityValidationandAuthenticationFailuresPerSecond
	{
	    get { return ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] as uint?; }
	    set { ManagementObject["SecurityValidationandAuthenticationFailuresPerSecond"] = value; }
	}
	/// <summary>
	/// The Timestamp_Object property.
	/// </summary>
	public ulong? Timestamp_Object
	{
	    // Timestamps are passed through exactly as read. No rate or duration is computed from them
	    // in this class.
	    get { return ManagementObject["Timestamp_Object"] as ulong?; }
	    set { ManagementObject["Timestamp_Object"] = value; }
	}
	/// <summary>
	/// The Timestamp_PerfTime property.
	/// </summary>
	public ulong? Timestamp_PerfTime
	{
	    get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
	    set { ManagementObject["Timestamp_PerfTime"] = value; }
	}
	/// <summary>
	/// The Timestamp_Sys100NS property.
	/// </summary>
	public ulong? Timestamp_Sys100NS
	{
	    get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
	    set { ManagementObject["Timestamp_Sys100NS"] = value; }
	}
	/// <summary>
	/// The TransactionsFlowed property.
	/// </summary>
	public uint? TransactionsFlowed
	{
	    get { return ManagementObject["TransactionsFlowed"] as uint?; }
	    set { ManagementObject["TransactionsFlowed"] = value; }
	}
	/// <summary>
	/// The TransactionsFlowedPerSecond property.
	/// </summary>
	public uint? TransactionsFlowedPerSecond
	{
	    get { return ManagementObject["TransactionsFlowedPerSecond"] as uint?; }
	    set { ManagementObject["TransactionsFlowedPerSecond"] = value; }
	}
	#endregion

	#region CONSTRUCTOR
        /// <summary>
        /// Wraps the given object as is, with no copy and no null check.
        /// </summary>
        public Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region RETRIEVE METHODS

        /// <summary>
        /// Returns a fresh list, empty when the query matches nothing. Exceptions from Connect, Get
        /// or enumeration propagate unhandled.
        /// </summary>
        public static IList<Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000> instances = new List<Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000>();

            // computerName "." yields \\.\root\cimv2, the local machine. A host name is spliced in
            // unchanged.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The explicit Connect makes an unreachable host or an access failure throw here,
            // before the searcher exists.
            scope.Connect();
            string q = "select * from Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000";
            // The filter is appended after " where " verbatim. Filter "Name='a'" yields select *
            // from Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000 where
            // Name='a'. Null or empty skips the clause entirely.
            if (!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }
            var query = new ObjectQuery(q);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout lands in the minutes slot of TimeSpan(hours, minutes, seconds),
                // so the default 20 means a 20-minute search timeout. It applies only to this
                // search, because the scope is already connected.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Disposing the searcher and the collection at the end of these blocks releases
                // them. The list still references each enumerated ManagementObject through its
                // wrapper.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject mgmtObj in results)
                    {
                        // One wrapper per result, in enumeration order.
                        instances.Add(new Win32_PerfFormattedData_ServiceModel4000_ServiceModelEndpoint4000(mgmtObj));
                    }
                }
            }

            return instances;
        }


        #endregion
    }
}
