namespace MelvoTro.root.cimv2
{
    #region Using
    using System;
    using System.Management;
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// Class Win32_Environment.
    /// </summary>
    public class Win32_Environment
    {
        /// <summary>
        /// Gets or sets the management object.
        /// </summary>
        /// <value>The management object.</value>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Gets/Sets the value on Caption
        /// </summary>
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }

        /// <summary>
        /// Gets/Sets the value on Description
        /// </summary>
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }

        /// <summary>
        /// Gets/Sets the value on InstallDate
        /// </summary>
        public DateTime? InstallDate { get { return ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) : (DateTime?)null; } set { ManagementObject["InstallDate"] = value; } }

        /// <summary>
        /// Gets/Sets the value on Name
        /// </summary>
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }

        /// <summary>
        /// Gets/Sets the value on Status
        /// </summary>
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }

        /// <summary>
        /// Gets/Sets the value on SystemVariable
        /// </summary>
        public bool? SystemVariable { get { return ManagementObject["SystemVariable"] as bool?; } set { ManagementObject["SystemVariable"] = value; } }

        /// <summary>
        /// Gets/Sets the value on UserName
        /// </summary>
        public string UserName { get { return ManagementObject["UserName"] as string; } set { ManagementObject["UserName"] = value; } }

        /// <summary>
        /// Gets/Sets the value on VariableValue
        /// </summary>
        public string VariableValue { get { return ManagementObject["VariableValue"] as string; } set { ManagementObject["VariableValue"] = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win32_Environment"/> class.
        /// </summary>
        /// <param name="obj">The object.</param>
        public Win32_Environment(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Runs the WQL query.
        /// </summary>
        /// 
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter. (Optional)</param>
        /// <param name="connectTimeout">The connect timeout. (Optional)</param>
        /// 
        /// <returns>IList&lt;Win32_Environment&gt;.</returns>
	    public static IList<Win32_Environment> GetInstances (string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_Environment>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var param0 = "select * from Win32_Environment";
            if (!(string.IsNullOrEmpty(filter))) { param0 = param0 + " where " + filter; }
            var objectQuery = new ObjectQuery(param0);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) { instances.Add(new Win32_Environment(item)); }
            return instances;
        }
    }
}
