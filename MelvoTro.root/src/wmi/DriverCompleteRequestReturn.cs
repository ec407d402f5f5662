/*
 * Wraps DriverCompleteRequestReturn instances from Root\WMI, exposing Flags, Irp and UniqMatchId.
 * GetInstances connects and runs a select on the class, optionally narrowed by a condition. It
 * wraps each result so its values can be read as nullable uint.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
    public class DriverCompleteRequestReturn
	{
        public System.Management.ManagementObject ManagementObject { get; set; }
        public uint? Flags
		{
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
            
        }
        public uint? Irp
		{
            get { return ManagementObject["Irp"] as uint?; }
            set { ManagementObject["Irp"] = value; }
            
        }
        public uint? UniqMatchId
		{
            // UniqMatchId reads as null when it is unset or not stored as uint, so check HasValue
            // before using it.
            get { return ManagementObject["UniqMatchId"] as uint?; }
            set { ManagementObject["UniqMatchId"] = value; }
            
        }
        public DriverCompleteRequestReturn(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<DriverCompleteRequestReturn> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<DriverCompleteRequestReturn>();
            // The scope path is built by plain concatenation, so computerName must be a bare
            // machine name, or "." for the local one.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from DriverCompleteRequestReturn";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // connectTimeout is in minutes: 5 gives TimeSpan(0, 5, 0).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                collection.Add(new DriverCompleteRequestReturn(result));
            }
            return collection;
        }
    }
}
