/*
 * Wraps Header_Extension_V1_TypeGroup instances from Root\WMI, exposing Flags and eight group mask
 * values, GroupMask1 through GroupMask8, as nullable uint. GetInstances connects to a machine,
 * selects the class with an optional condition and wraps each result. Every property reads or
 * writes the value of the same name on the wrapped object.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
	/// <summary>
	/// Header extension data for events.
    /// </summary>
    public class Header_Extension_V1_TypeGroup
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public uint? Flags
		{
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
            
        }
		
		/// <summary>
		/// Each GroupMask property maps to its own numbered WMI property. The eight are
		/// independent, and none is derived from another here.
		/// </summary>
		public uint? GroupMask1
		{
            get { return ManagementObject["GroupMask1"] as uint?; }
            // The setter changes only the in-memory value on the wrapped object; this class has no
            // step that saves it to WMI.
            set { ManagementObject["GroupMask1"] = value; }
            
        }
		
		public uint? GroupMask2
		{
            get { return ManagementObject["GroupMask2"] as uint?; }
            set { ManagementObject["GroupMask2"] = value; }
            
        }
		
		public uint? GroupMask3
		{
            get { return ManagementObject["GroupMask3"] as uint?; }
            set { ManagementObject["GroupMask3"] = value; }
            
        }
		
		public uint? GroupMask4
		{
            get { return ManagementObject["GroupMask4"] as uint?; }
            set { ManagementObject["GroupMask4"] = value; }
            
        }
		
		public uint? GroupMask5
		{
            get { return ManagementObject["GroupMask5"] as uint?; }
            set { ManagementObject["GroupMask5"] = value; }
            
        }
		
		public uint? GroupMask6
		{
            get { return ManagementObject["GroupMask6"] as uint?; }
            set { ManagementObject["GroupMask6"] = value; }
            
        }
		
		public uint? GroupMask7
		{
            get { return ManagementObject["GroupMask7"] as uint?; }
            set { ManagementObject["GroupMask7"] = value; }
            
        }
		
		public uint? GroupMask8
		{
            get { return ManagementObject["GroupMask8"] as uint?; }
            set { ManagementObject["GroupMask8"] = value; }
            
        }
		/// <summary>
		/// Keeps obj as given, so a null makes every mask property throw on access.
		/// </summary>
		public Header_Extension_V1_TypeGroup(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<Header_Extension_V1_TypeGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<Header_Extension_V1_TypeGroup>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from Header_Extension_V1_TypeGroup";
            if (!string.IsNullOrEmpty(filter))
            {
                // For a filter of "GroupMask1 <> 0", the query is "select * from
                // Header_Extension_V1_TypeGroup where GroupMask1 <> 0".
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) takes minutes, so a connectTimeout of 20 allows the
            // query 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                collection.Add(new Header_Extension_V1_TypeGroup(result));
            }
            return collection;
        }
    }
}
