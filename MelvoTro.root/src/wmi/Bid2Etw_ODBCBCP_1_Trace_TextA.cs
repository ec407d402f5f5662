/*
 * Wraps one instance of the WMI class Bid2Etw_ODBCBCP_1_Trace_TextA in Root\WMI and exposes ModID
 * and msgStr. GetInstances connects to a local or remote machine, selects the class with an
 * optional where clause and returns one wrapper per returned object; both accessors work on that
 * object by property name and need it to be non-null.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    ///    Represents a managed object in a WMI namespace.
    ///</summary>
    public class Bid2Etw_ODBCBCP_1_Trace_TextA 
    {
        /// <summary>Instance of the WMI object.</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTIES

        public System.Nullable<uint> ModID
        {
            // The as cast returns null for a missing value or a value that is not a boxed uint.
            get { return ManagementObject["ModID"] as System.Nullable<uint>; }
            set { ManagementObject["ModID"] = value; }
        }

        public object msgStr
        {
            // No conversion is applied; the boxed value comes back as WMI delivered it.
            get { return ManagementObject["msgStr"]; }
            // Writes go to the local object only; nothing here calls Put.
            set { ManagementObject["msgStr"] = value; }
        }

        #endregion

        #region CONSTRUCTOR

        public Bid2Etw_ODBCBCP_1_Trace_TextA(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region METHODS

		public static IList<Bid2Etw_ODBCBCP_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new List<Bid2Etw_ODBCBCP_1_Trace_TextA>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			scope.Connect();
			var queryString = "select * from Bid2Etw_ODBCBCP_1_Trace_TextA";
			if (!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// Minutes: the default gives a 20-minute limit on the query.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get())
			{
				collection.Add(new Bid2Etw_ODBCBCP_1_Trace_TextA(queryObj));
			}

			return collection;
		}

        #endregion
    }
}
