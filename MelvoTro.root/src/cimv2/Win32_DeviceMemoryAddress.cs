namespace MelvoTro.root.cimv2
{
    #region Using
    using System;
    using System.Management;
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// Class Win32_DeviceMemoryAddress.
    /// </summary>
    public class Win32_DeviceMemoryAddress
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
        /// Gets/Sets the value on CreationClassName
        /// </summary>
        public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }

        /// <summary>
        /// Gets/Sets the value on CSCreationClassName
        /// </summary>
        public string CSCreationClassName { get { return ManagementObject["CSCreationClassName"] as string; } set { ManagementObject["CSCreationClassName"] = value; } }

        /// <summary>
        /// Gets/Sets the value on CSName
        /// </summary>
        public string CSName { get { return ManagementObject["CSName"] as string; } set { ManagementObject["CSName"] = value; } }

        /// <summary>
        /// Gets/Sets the value on Description
        /// </summary>
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }

        /// <summary>
        /// Gets/Sets the value on EndingAddress
        /// </summary>
        public ulong? EndingAddress { get { return ManagementObject["EndingAddress"] as ulong?; } set { ManagementObject["EndingAddress"] = value; } }

        /// <summary>
        /// Gets/Sets the value on InstallDate
        /// </summary>
        public DateTime? InstallDate { get { return ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) : (DateTime?)null; } set { ManagementObject["InstallDate"] = value; } }

        /// <summary>
        /// Gets/Sets the value on MemoryType
        /// </summary>
        public string MemoryType { get { return ManagementObject["MemoryType"] as string; } set { ManagementObject["MemoryType"] = value; } }

        /// <summary>
        /// Gets/Sets the value on Name
        /// </summary>
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }

        /// <summary>
        /// Gets/Sets the value on StartingAddress
        /// </summary>
        public ulong? StartingAddress { get { return ManagementObject["StartingAddress"] as ulong?; } set { ManagementObject["StartingAddress"] = value; } }

        /// <summary>
        /// Gets/Sets the value on Status
        /// </summary>
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win32_DeviceMemoryAddress"/> class.
        /// </summary>
        /// <param name="obj">The object.</param>
        public Win32_DeviceMemoryAddress(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Runs the WQL query.
        /// </summary>
        /// 
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter. (Optional)</param>
        /// <param name="connectTimeout">The connect timeout. (Optional)</param>
        /// 
        /// <returns>IList&lt;Win32_DeviceMemoryAddress&gt;.</returns>
	    public static IList<Win32_DeviceMemoryAddress> GetInstances (string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_DeviceMemoryAddress>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var param0 = "select * from Win32_DeviceMemoryAddress";
            if (!(string.IsNullOrEmpty(filter))) { param0 = param0 + " where " + filter; }
            var objectQuery = new ObjectQuery(param0);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get()) { instances.Add(new Win32_DeviceMemoryAddress(item)); }
            return instances;
        }
    }
}
