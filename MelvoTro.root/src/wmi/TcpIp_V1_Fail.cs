namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management; // need to add a reference to the dll.

    /// <summary>
    /// <para>The <c>TcpIp_V1_Fail</c> class.</para>
    /// <para>WMI class: <c>\\Root\WMI : TcpIp_V1_Fail</c></para>
    /// <para>Containing project directory: root.wmi</para>
    /// </summary>
    public class TcpIp_V1_Fail
    {
        public ManagementObject ManagementObject {get;set;}
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? Proto
        {
            get { return ManagementObject["Proto"] as uint?; }
            set { ManagementObject["Proto"] = value; }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="TcpIp_V1_Fail"/> class.</para>
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the class from.</param>
        public TcpIp_V1_Fail(ManagementObject obj) { ManagementObject = obj; }

        // Enumerator function for WMI data
        /// <summary>
        /// <para>Gets a collection of the WMI class wrapped by the <see cref="TcpIp_V1_Fail"/> class.</para>
        /// </summary>
        /// <param name="computerName">The computer on which the class resides. Defaults to the local computer.</param>
        /// <param name="filter">The condition for querying specific instances of the WMI class. Defaults to none meaning all instances are retrieved.</param>
        /// <param name="connectTimeout">A value that, in minutes, defines how long the query may last before timing out. Defaults to 20.</param>
        /// <returns>
        /// <para>A <see cref="IList{TcpIp_V1_Fail}"/> result collection, containing an instance of a <see cref="TcpIp_V1_Fail"/> class for each WMI instance found (if any).</para>
        /// <para>The list is empty when no instances are found – never <c>null</c>.</para>
        /// </returns>
        public static IList<TcpIp_V1_Fail> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<TcpIp_V1_Fail> collection = new List<TcpIp_V1_Fail>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryStr = @"select * from TcpIp_V1_Fail";
            if (!string.IsNullOrEmpty(filter)) { queryStr += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get()) { collection.Add(new TcpIp_V1_Fail(queryObj)); }
            return collection;
        }
    }
}
