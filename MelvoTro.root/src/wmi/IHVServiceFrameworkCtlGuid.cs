/*
 * Wraps one instance of the WMI class IHVServiceFrameworkCtlGuid in Root\WMI and exposes Flags as
 * a nullable uint read and written by property name. GetInstances connects to a machine, selects
 * the class with an optional where clause, and collects a wrapper for every returned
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
    public class IHVServiceFrameworkCtlGuid 
    {
        /// <summary>Instance of the WMI object.</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTIES

        public System.Nullable<uint> Flags
        {
            // Null when WMI holds no value or a value that is not a boxed uint.
            get { return ManagementObject["Flags"] as System.Nullable<uint>; }
            // No Put is called here, so the new value stays local.
            set { ManagementObject["Flags"] = value; }
        }

        #endregion

        #region CONSTRUCTOR

        public IHVServiceFrameworkCtlGuid(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region METHODS

		public static IList<IHVServiceFrameworkCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new List<IHVServiceFrameworkCtlGuid>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			scope.Connect();
			var queryString = "select * from IHVServiceFrameworkCtlGuid";
			if (!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// Counted in minutes; the default gives 20 minutes, and Connect has already run.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get())
			{
				collection.Add(new IHVServiceFrameworkCtlGuid(queryObj));
			}

			// An empty query result gives an empty list.
			return collection;
		}

        #endregion
    }
}
