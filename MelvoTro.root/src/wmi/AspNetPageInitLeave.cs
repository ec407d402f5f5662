/*
 * Wraps one instance of the WMI class AspNetPageInitLeave in Root\WMI, exposing four properties
 * that read and write the underlying ManagementObject by name. GetInstances opens a scope on the
 * chosen machine, runs a select on the class with an optional where clause, and returns a list
 * with one wrapper per returned object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    ///    Represents a managed object in a WMI namespace.
    ///</summary>
    public class AspNetPageInitLeave 
    {
        /// <summary>Instance of the WMI object.</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTIES

        public System.Nullable<ulong> ConnID
        {
            // Null when the value is missing or is not a boxed ulong.
            get { return ManagementObject["ConnID"] as System.Nullable<ulong>; }
            set { ManagementObject["ConnID"] = value; }
        }

        public object ContextId
        {
            // The value comes back untyped, exactly as the ManagementObject holds it.
            get { return ManagementObject["ContextId"]; }
            set { ManagementObject["ContextId"] = value; }
        }

        public System.Nullable<uint> Flags
        {
            get { return ManagementObject["Flags"] as System.Nullable<uint>; }
            // Setting null clears the value on the local object only; nothing here calls Put to
            // persist it.
            set { ManagementObject["Flags"] = value; }
        }

        public System.Nullable<uint> Level
        {
            get { return ManagementObject["Level"] as System.Nullable<uint>; }
            set { ManagementObject["Level"] = value; }
        }

        #endregion

        #region CONSTRUCTOR

        public AspNetPageInitLeave(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #endregion

        #region METHODS

		/// <summary>
		/// The wrapper keeps each returned ManagementObject, so property reads reflect the data
		/// fetched by this query, not live updates.
		/// </summary>
		public static IList<AspNetPageInitLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var collection = new List<AspNetPageInitLeave>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			// Connect throws if the machine or namespace cannot be reached, and nothing here
			// catches it, so the exception reaches the caller.
			scope.Connect();
			var queryString = "select * from AspNetPageInitLeave";
			if (!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// connectTimeout is in minutes because it fills the minutes slot of TimeSpan; 20 means
			// 20 minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get())
			{
				collection.Add(new AspNetPageInitLeave(queryObj));
			}

			return collection;
		}

        #endregion
    }
}
