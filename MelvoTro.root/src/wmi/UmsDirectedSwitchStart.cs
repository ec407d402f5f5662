namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management; // need to add a reference to the dll.

    /// <summary>
    /// <para>The <c>UmsDirectedSwitchStart</c> class.</para>
    /// <para>WMI class: <c>\\Root\WMI : UmsDirectedSwitchStart</c></para>
    /// <para>Containing project directory: root.wmi</para>
    /// </summary>
    public class UmsDirectedSwitchStart
    {
        public ManagementObject ManagementObject {get;set;}
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? PrimaryThreadId
        {
            get { return ManagementObject["PrimaryThreadId"] as uint?; }
            set { ManagementObject["PrimaryThreadId"] = value; }
        }

        public uint? ProcessId
        {
            get { return ManagementObject["ProcessId"] as uint?; }
            set { ManagementObject["ProcessId"] = value; }
        }

        public uint? ScheduledThreadId
        {
            get { return ManagementObject["ScheduledThreadId"] as uint?; }
            set { ManagementObject["ScheduledThreadId"] = value; }
        }

        public uint? SwitchFlags
        {
            get { return ManagementObject["SwitchFlags"] as uint?; }
            set { ManagementObject["SwitchFlags"] = value; }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UmsDirectedSwitchStart"/> class.</para>
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the class from.</param>
        public UmsDirectedSwitchStart(ManagementObject obj) { ManagementObject = obj; }

        // Enumerator function for WMI data
        /// <summary>
        /// <para>Gets a collection of the WMI class wrapped by the <see cref="UmsDirectedSwitchStart"/> class.</para>
        /// </summary>
        /// <param name="computerName">The computer on which the class resides. Defaults to the local computer.</param>
        /// <param name="filter">The condition for querying specific instances of the WMI class. Defaults to none meaning all instances are retrieved.</param>
        /// <param name="connectTimeout">A value that, in minutes, defines how long the query may last before timing out. Defaults to 20.</param>
        /// <returns>
        /// <para>A <see cref="IList{UmsDirectedSwitchStart}"/> result collection, containing an instance of a <see cref="UmsDirectedSwitchStart"/> class for each WMI instance found (if any).</para>
        /// <para>The list is empty when no instances are found – never <c>null</c>.</para>
        /// </returns>
        public static IList<UmsDirectedSwitchStart> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<UmsDirectedSwitchStart> collection = new List<UmsDirectedSwitchStart>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryStr = @"select * from UmsDirectedSwitchStart";
            if (!string.IsNullOrEmpty(filter)) { queryStr += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get()) { collection.Add(new UmsDirectedSwitchStart(queryObj)); }
            return collection;
        }
    }
}
