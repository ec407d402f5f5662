/*
 * Wraps instances of the DebugPrint_Event class in the Root\WMI namespace as typed objects.
 * GetInstances connects to a machine and runs a select query, optionally narrowed by a caller's
 * WQL condition. It wraps each returned ManagementObject, and each property then reads or writes
 * one named value on that wrapped object.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.ComponentModel;
	using System.Collections.Generic;
	
	/// <summary>
	/// Debug print event data.
	/// </summary>
    public class DebugPrint_Event
	{
        /// <summary>
        /// The wrapped WMI object. Every property below indexes into it, so it must be non-null
        /// before any of them is used.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? Component
		{
            // The as cast gives null both when the value is absent and when it is boxed as any
            // type other than uint.
            get { return ManagementObject["Component"] as uint?; }
            set { ManagementObject["Component"] = value; }
            
        }
        
        public uint? Flags
		{
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
            
        }
        
        /// <summary>
        /// Debug level.
        /// </summary>
        public uint? Level
		{
            get { return ManagementObject["Level"] as uint?; }
            set { ManagementObject["Level"] = value; }
            
        }

        /// <summary>
        /// Debug message.
        /// </summary>
        public string Message
		{
            get { return ManagementObject["Message"] as string; }
            set { ManagementObject["Message"] = value; }
        }
        public DebugPrint_Event(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<DebugPrint_Event> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<DebugPrint_Event>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from DebugPrint_Event";
            if (!string.IsNullOrEmpty(filter))
            {
                // A filter of "Level = 2" yields "select * from DebugPrint_Event where Level = 2".
                // A null or empty filter skips the where clause.
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) reads the value as minutes, so the default 20 sets a
            // 20-minute limit on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                collection.Add(new DebugPrint_Event(result));
            }
            return collection;
        }
    }
}
