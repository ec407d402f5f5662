/*
 * Exposes the properties of one WMI instance, kept in a ManagementObject, as nullable typed
 * accessors, and a static GetInstances that lists every instance of the class named in its WQL
 * from root\cimv2 on a given computer. GetInstances connects, builds and runs a select with an
 * optional where clause, then wraps each returned object. All accessors index that one shared
 * ManagementObject by name, so reads and writes go straight to it.
 */
using System;
using System.Collections.Generic;
using MelvoTro;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Description: Win32_PerfFormattedData_Counters_HTTPService class
    /// </summary>
    public class Win32_PerfFormattedData_Counters_HTTPService
    {
        /// <summary>
        /// Replacing this after construction points every accessor at the new instance; leaving it
        /// null makes them all throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            // The as string cast yields null for a missing value or a non-string one instead of
            // throwing an InvalidCastException.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public uint? CurrentUrisCached
        {
            get { return ManagementObject["CurrentUrisCached"] as uint?; }
            // Sets the value on the in-memory ManagementObject only; this class never calls Put to
            // save it to WMI.
            set { ManagementObject["CurrentUrisCached"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public ulong? Frequency_Object
        {
            // Read as ulong?; a value boxed as uint or long would unbox to null here, not be
            // widened.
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
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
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
        public uint? TotalFlushedUris
        {
            get { return ManagementObject["TotalFlushedUris"] as uint?; }
            set { ManagementObject["TotalFlushedUris"] = value; }
        }
        public uint? TotalUrisCached
        {
            get { return ManagementObject["TotalUrisCached"] as uint?; }
            set { ManagementObject["TotalUrisCached"] = value; }
        }
        public uint? UriCacheFlushes
        {
            get { return ManagementObject["UriCacheFlushes"] as uint?; }
            set { ManagementObject["UriCacheFlushes"] = value; }
        }
        public uint? UriCacheHits
        {
            get { return ManagementObject["UriCacheHits"] as uint?; }
            set { ManagementObject["UriCacheHits"] = value; }
        }
        public uint? UriCacheMisses
        {
            get { return ManagementObject["UriCacheMisses"] as uint?; }
            set { ManagementObject["UriCacheMisses"] = value; }
        }

        public Win32_PerfFormattedData_Counters_HTTPService(ManagementObject obj)
        {
            // Accepts null without complaint, deferring the failure to the first property access.
            ManagementObject = obj;
        }

        public static IList<Win32_PerfFormattedData_Counters_HTTPService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_Counters_HTTPService> retval = new List<Win32_PerfFormattedData_Counters_HTTPService>();
            // With computerName "." this is \\.\root\cimv2, the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string wql = @"select * from Win32_PerfFormattedData_Counters_HTTPService";
            // Empty or null filter means no where clause; otherwise the text goes in unchanged, so
            // filter Name = 'x' gives a query ending in where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
            {
                wql += @" where " + filter;
            }

            ObjectQuery oq = new ObjectQuery(wql);
            ManagementObjectSearcher query = new ManagementObjectSearcher(scope, oq);
            // Hours, minutes, seconds: the default 20 is a 20-minute timeout on the query, set
            // after Connect, so it does not limit the connect step.
            query.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // An empty result set leaves retval empty, and that empty list is still returned.
            foreach (ManagementObject mo in query.Get())
            {
                retval.Add(new Win32_PerfFormattedData_Counters_HTTPService(mo));
            }

            return retval;
        }
    }
}
