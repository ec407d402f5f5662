/*
 * Wraps one instance of the WMI class MsftDiscFormat2Data in Root\WMI and exposes Flags and Level
 * as nullable uints read and written by property name. GetInstances connects to the chosen
 * machine, runs a select on the class with an optional WQL condition, and wraps every returned
 * ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    ///    Represents a managed object in a WMI namespace.
    ///</summary>
    public class MsftDiscFormat2Data 
    {
        /// <summary>Instance of the WMI object.</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTIES

        public System.Nullable<uint> Flags
        {
            // A missing value and a value of another type both read as null.
            get { return ManagementObject["Flags"] as System.Nullable<uint>; }
            set { ManagementObject["Flags"] = value; }
        }

        public System.Nullable<uint> Level
        {
            get { return ManagementObject["Level"] as System.Nullable<uint>; }
            // Assigning changes only the local object; nothing here writes it back.
            set { ManagementObject["Level"] = value; }
        }

        #endregion

        #region CONSTRUCTOR

        public MsftDiscFormat2Data(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region METHODS

		public static IList<MsftDiscFormat2Data> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new List<MsftDiscFormat2Data>();
			// The default "." gives the local path \\.\Root\WMI.
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			scope.Connect();
			var queryString = "select * from MsftDiscFormat2Data";
			if (!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) makes the default a 20-minute limit on the query, set
			// after Connect.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get())
			{
				collection.Add(new MsftDiscFormat2Data(queryObj));
			}

			// No matches give an empty list, not null.
			return collection;
		}

        #endregion
    }
}
