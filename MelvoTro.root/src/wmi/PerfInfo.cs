namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management; // need to add a reference to the dll.

    /// <summary>
    /// <para>The <c>PerfInfo</c> class.</para>
    /// <para>WMI class: <c>\\Root\WMI : PerfInfo</c></para>
    /// <para>Containing project directory: root.wmi</para>
    /// </summary>
    public class PerfInfo
    {
        public ManagementObject ManagementObject {get;set;}
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="PerfInfo"/> class.</para>
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the class from.</param>
        public PerfInfo(ManagementObject obj) { ManagementObject = obj; }

        // Enumerator function for WMI data
        /// <summary>
        /// <para>Gets a collection of the WMI class wrapped by the <see cref="PerfInfo"/> class.</para>
        /// </summary>
        /// <param name="computerName">The computer on which the class resides. Defaults to the local computer.</param>
        /// <param name="filter">The condition for querying specific instances of the WMI class. Defaults to none meaning all instances are retrieved.</param>
        /// <param name="connectTimeout">A value that, in minutes, defines how long the query may last before timing out. Defaults to 20.</param>
        /// <returns>
        /// <para>A <see cref="IList{PerfInfo}"/> result collection, containing an instance of a <see cref="PerfInfo"/> class for each WMI instance found (if any).</para>
        /// <para>The list is empty when no instances are found – never <c>null</c>.</para>
        /// </returns>
        public static IList<PerfInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<PerfInfo> collection = new List<PerfInfo>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryStr = @"select * from PerfInfo";
            if (!string.IsNullOrEmpty(filter)) { queryStr += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject queryObj in results) { collection.Add(new PerfInfo(queryObj)); }
                }
            }
            return collection;
        }
    }
}
