/*
 * Wraps one WMI instance of Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting behind nullable
 * typed properties. GetInstances connects to root\cimv2 on a machine, runs a select-all query with
 * an optional where clause and wraps each result. Each property reads or writes one named entry of
 * the held ManagementObject, which is the only state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting
    {
        #region INSTANCE PROPERTIES

        /// <summary>
        /// Backing object for every property. When it is null, every property throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

	/// <summary>
	/// The Caption property.
	/// </summary>
	public string Caption
	{
	    get { return ManagementObject["Caption"] as string; }
	    set { ManagementObject["Caption"] = value; }
	}
	/// <summary>
	/// The ConnectedClients property.
	/// </summary>
	public uint? ConnectedClients
	{
	    // Null unless the entry holds a boxed UInt32, since the as-cast performs no conversion.
	    // The setter changes only the held object and is never followed by a Put call in this
	    // class.
	    get { return ManagementObject["ConnectedClients"] as uint?; }
	    set { ManagementObject["ConnectedClients"] = value; }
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
	/// The Timestamp_Object property.
	/// </summary>
	public ulong? Timestamp_Object
	{
	    // Timestamp and frequency values are returned as read, and this class computes nothing
	    // from them.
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
	/// The UpdatedPixelsPersec property.
	/// </summary>
	public uint? UpdatedPixelsPersec
	{
	    get { return ManagementObject["UpdatedPixelsPersec"] as uint?; }
	    set { ManagementObject["UpdatedPixelsPersec"] = value; }
	}
	#endregion

	#region CONSTRUCTOR
        /// <summary>
        /// Stores the object unchanged and unchecked, so a null argument only fails on later
        /// property access.
        /// </summary>
        public Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region RETRIEVE METHODS

        public static IList<Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting> instances = new List<Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting>();

            // The default "." resolves to \\.\root\cimv2 on the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string q = "select * from Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting";
            // Filter text is appended after where unchanged. Null or empty returns all instances.
            if (!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }
            var query = new ObjectQuery(q);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default allows 20 minutes for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result from Get is wrapped as it is enumerated. No results leaves an empty
            // list, never null.
            foreach (ManagementObject mgmtObj in searcher.Get())
            {
                instances.Add(new Win32_PerfRawData_RemotePerfProvider_HyperVVMRemoting(mgmtObj));
            }

            return instances;
        }


        #endregion
    }
}
