/*
 * Wraps one WMI instance of the Win32_PerfFormattedData_RemoteAccess_RASTotal class and exposes
 * its entries as typed properties. GetInstances opens the root\cimv2 namespace on a named machine
 * and runs a select-all WQL query, with an optional where clause. It wraps each returned
 * ManagementObject in a new instance of this class. Every property then reads or writes one named
 * entry of that held object. All state therefore lives in the ManagementObject, and no value is
 * cached in the wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_RemoteAccess_RASTotal
    {
        #region INSTANCE PROPERTIES

        /// <summary>
        /// Holds the WMI instance that every property reads and writes. It is public and settable,
        /// so assigning a new object redirects all properties at once. While it is null, any
        /// property access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

	/// <summary>
	/// The AlignmentErrors property.
	/// </summary>
	public uint? AlignmentErrors
	{
	    // The as-cast to uint? yields null when the entry has no value. It also yields null when
	    // the boxed type is not exactly UInt32: a boxed UInt64 or Int32 comes back as null rather
	    // than being converted.
	    get { return ManagementObject["AlignmentErrors"] as uint?; }
	    // Changes only the held object's property value. Nothing in this class calls Put, so the
	    // new value is not sent back to WMI from here.
	    set { ManagementObject["AlignmentErrors"] = value; }
	}
	/// <summary>
	/// The BufferOverrunErrors property.
	/// </summary>
	public uint? BufferOverrunErrors
	{
	    get { return ManagementObject["BufferOverrunErrors"] as uint?; }
	    set { ManagementObject["BufferOverrunErrors"] = value; }
	}
	/// <summary>
	/// The BytesReceived property.
	/// </summary>
	public ulong? BytesReceived
	{
	    // Read as ulong?, unlike the uint? counters around it. The entry must hold a boxed UInt64
	    // to come back non-null.
	    get { return ManagementObject["BytesReceived"] as ulong?; }
	    set { ManagementObject["BytesReceived"] = value; }
	}
	/// <summary>
	/// The BytesReceivedPerSec property.
	/// </summary>
	public uint? BytesReceivedPerSec
	{
	    get { return ManagementObject["BytesReceivedPerSec"] as uint?; }
	    set { ManagementObject["BytesReceivedPerSec"] = value; }
	}
	/// <summary>
	/// The BytesTransmitted property.
	/// </summary>
	public ulong? BytesTransmitted
	{
	    get { return ManagementObject["BytesTransmitted"] as ulong?; }
	    set { ManagementObject["BytesTransmitted"] = value; }
	}
	/// <summary>
	/// The BytesTransmittedPerSec property.
	/// </summary>
	public uint? BytesTransmittedPerSec
	{
	    get { return ManagementObject["BytesTransmittedPerSec"] as uint?; }
	    set { ManagementObject["BytesTransmittedPerSec"] = value; }
	}
	/// <summary>
	/// The Caption property.
	/// </summary>
	public string Caption
	{
	    // String entries use as string, which gives null for a missing value or any non-string
	    // type.
	    get { return ManagementObject["Caption"] as string; }
	    set { ManagementObject["Caption"] = value; }
	}
	/// <summary>
	/// The CRCErrors property.
	/// </summary>
	public uint? CRCErrors
	{
	    get { return ManagementObject["CRCErrors"] as uint?; }
	    set { ManagementObject["CRCErrors"] = value; }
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
	/// The FramesReceived property.
	/// </summary>
	public uint? FramesReceived
	{
	    get { return ManagementObject["FramesReceived"] as uint?; }
	    set { ManagementObject["FramesReceived"] = value; }
	}
	/// <summary>
	/// The FramesReceivedPerSec property.
	/// </summary>
	public uint? FramesReceivedPerSec
	{
	    get { return ManagementObject["FramesReceivedPerSec"] as uint?; }
	    set { ManagementObject["FramesReceivedPerSec"] = value; }
	}
	/// <summary>
	/// The FramesTransmitted property.
	/// </summary>
	public uint? FramesTransmitted
	{
	    get { return ManagementObject["FramesTransmitted"] as uint?; }
	    set { ManagementObject["FramesTransmitted"] = value; }
	}
	/// <summary>
	/// The FramesTransmittedPerSec property.
	/// </summary>
	public uint? FramesTransmittedPerSec
	{
	    get { return ManagementObject["FramesTransmittedPerSec"] as uint?; }
	    set { ManagementObject["FramesTransmittedPerSec"] = value; }
	}
	/// <summary>
	/// The Frequency_Object property.
	/// </summary>
	public ulong? Frequency_Object
	{
	    // The Frequency_ and Timestamp_ entries are returned exactly as read. Nothing in this
	    // class combines them with the counter values.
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
	    get { return ManagementObject["Name"] as string; }
	    set { ManagementObject["Name"] = value; }
	}
	/// <summary>
	/// The PercentCompressionIn property.
	/// </summary>
	public uint? PercentCompressionIn
	{
	    get { return ManagementObject["PercentCompressionIn"] as uint?; }
	    set { ManagementObject["PercentCompressionIn"] = value; }
	}
	/// <summary>
	/// The PercentCompressionOut property.
	/// </summary>
	public uint? PercentCompressionOut
	{
	    get { return ManagementObject["PercentCompressionOut"] as uint?; }
	    set { ManagementObject["PercentCompressionOut"] = value; }
	}
	/// <summary>
	/// The SerialOverrunErrors property.
	/// </summary>
	public uint? SerialOverrunErrors
	{
	    get { return ManagementObject["SerialOverrunErrors"] as uint?; }
	    set { ManagementObject["SerialOverrunErrors"] = value; }
	}
	/// <summary>
	/// The TimeoutErrors property.
	/// </summary>
	public uint? TimeoutErrors
	{
	    get { return ManagementObject["TimeoutErrors"] as uint?; }
	    set { ManagementObject["TimeoutErrors"] = value; }
	}
	/// <summary>
	/// The Timestamp_Object property.
	/// </summary>
	public ulong? Timestamp_Object
	{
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
	/// The TotalConnections property.
	/// </summary>
	public uint? TotalConnections
	{
	    get { return ManagementObject["TotalConnections"] as uint?; }
	    set { ManagementObject["TotalConnections"] = value; }
	}
	/// <summary>
	/// The TotalErrors property.
	/// </summary>
	public uint? TotalErrors
	{
	    get { return ManagementObject["TotalErrors"] as uint?; }
	    set { ManagementObject["TotalErrors"] = value; }
	}
	/// <summary>
	/// The TotalErrorsPerSec property.
	/// </summary>
	public uint? TotalErrorsPerSec
	{
	    get { return ManagementObject["TotalErrorsPerSec"] as uint?; }
	    set { ManagementObject["TotalErrorsPerSec"] = value; }
	}
	#endregion

	#region CONSTRUCTOR
        /// <summary>
        /// Stores the given object without checking or copying it. A null argument is accepted here
        /// and only fails when a property is first read or written.
        /// </summary>
        public Win32_PerfFormattedData_RemoteAccess_RASTotal(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region RETRIEVE METHODS

        /// <summary>
        /// Returns a new list that is empty when nothing matches and is never null. Connection and
        /// query failures are not caught and reach the caller as exceptions.
        /// </summary>
        public static IList<Win32_PerfFormattedData_RemoteAccess_RASTotal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_PerfFormattedData_RemoteAccess_RASTotal> instances = new List<Win32_PerfFormattedData_RemoteAccess_RASTotal>();

            // With the default computerName "." the path becomes \\.\root\cimv2, which is the
            // local machine. Any other value is inserted unchanged between the leading backslashes
            // and the namespace.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before the query is built, so an unreachable machine or denied access fails
            // at this point.
            scope.Connect();
            string q = "select * from Win32_PerfFormattedData_RemoteAccess_RASTotal";
            // A null or empty filter leaves the query unrestricted. Otherwise the text is appended
            // verbatim: filter "Name='a'" yields select * from
            // Win32_PerfFormattedData_RemoteAccess_RASTotal where Name='a'. The caller must pass a
            // valid WQL condition without the where keyword.
            if (!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }
            var query = new ObjectQuery(q);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 allows 20 minutes. The value governs the search only, because
                // Connect has already returned.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The searcher and the result collection are disposed when these using blocks end.
                // The list keeps references to the enumerated ManagementObject items.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject mgmtObj in results)
                    {
                        // Each result gets its own wrapper, added in the order the enumeration
                        // yields them.
                        instances.Add(new Win32_PerfFormattedData_RemoteAccess_RASTotal(mgmtObj));
                    }
                }
            }

            return instances;
        }


        #endregion
    }
}
