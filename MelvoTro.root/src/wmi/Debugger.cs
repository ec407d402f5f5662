/*
 * Exposes instances of the Debugger class in Root\WMI, each carrying one Flags value, as typed
 * wrappers. GetInstances connects, builds the query and returns a list with one wrapper per
 * result, which is empty when nothing matches.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
	/// <summary>
	/// Debugger event data
    /// </summary>
    public class Debugger
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
        
        public uint? Flags
		{
            get { return ManagementObject["Flags"] as uint?; }
            // Changes only the in-memory property of the wrapped object; nothing in this class
            // writes it back to WMI.
            set { ManagementObject["Flags"] = value; }
            
        }
		public Debugger(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<Debugger> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<Debugger>();
            // A computerName of "." is the local machine and gives \\.\Root\WMI, while a name such
            // as host1 gives \\host1\Root\WMI.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from Debugger";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                collection.Add(new Debugger(result));
            }
            return collection;
        }
    }
}
