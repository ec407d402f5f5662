/*
 * Wraps one WMI instance of the raw NBT connection performance class, exposing its byte counters,
 * frequencies and timestamps as ulong? and its text fields as strings. GetInstances connects to
 * root\cimv2, runs a select over the class with an optional WQL condition and wraps every result.
 * Each property reads or writes the single stored ManagementObject directly on every access.
 */
using System;
using System.Management;
using System.Collections.Generic;//For IList
using System.Linq;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Easy management access to root\cimv2 Win32_PerfRawData_Tcpip_NBTConnection for C# projects.
    /// Full intellisense, property validation, and object browsing capabilities.
    /// </summary>
    public class Win32_PerfRawData_Tcpip_NBTConnection
    {
        /// <summary>
        /// Every accessor goes through this object, so it must be non-null before any property is
        /// used.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public ulong? BytesReceivedPersec
        {
            // Unboxes only a boxed ulong. A stored 2048 returns 2048, while null or any other type
            // returns null instead of throwing.
            get { return ManagementObject["BytesReceivedPersec"] as Nullable<ulong>; }
            // Changes only the wrapped object in memory; no Put is made, so WMI keeps its value.
            set { ManagementObject["BytesReceivedPersec"] = value; }
        }

        public ulong? BytesSentPersec
        {
            get { return ManagementObject["BytesSentPersec"] as Nullable<ulong>; }
            set { ManagementObject["BytesSentPersec"] = value; }
        }

        public ulong? BytesTotalPersec
        {
            get { return ManagementObject["BytesTotalPersec"] as Nullable<ulong>; }
            set { ManagementObject["BytesTotalPersec"] = value; }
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

        public ulong? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<ulong>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<ulong>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as Nullable<ulong>; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<ulong>; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<ulong>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        /// <summary>
        /// Stores the argument unchecked; a bad object is only detected when a property is read.
        /// </summary>
        public Win32_PerfRawData_Tcpip_NBTConnection(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a fresh list each call, empty when nothing matches.
        /// </summary>
        public static IList<Win32_PerfRawData_Tcpip_NBTConnection> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<Win32_PerfRawData_Tcpip_NBTConnection>();

            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // A connection failure to \\computerName\root\cimv2 raises its exception here, before
            // the query is built.
            scope.Connect();

            var query = "select * from Win32_PerfRawData_Tcpip_NBTConnection";
            // The filter text follows "where" exactly as supplied; a null or empty filter returns
            // all instances.
            if (!string.IsNullOrEmpty(filter))
                query = $"{query} where {filter}";

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout fills the minutes slot of TimeSpan, so the default 20 is twenty
            // minutes for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
                retList.Add(new Win32_PerfRawData_Tcpip_NBTConnection(obj));

            return retList;
        }

    }
}
