namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management; // need to add a reference to the dll.

    /// <summary>
    /// <para>The <c>TcpIp_V1_TypeGroup1</c> class.</para>
    /// <para>WMI class: <c>\\Root\WMI : TcpIp_V1_TypeGroup1</c></para>
    /// <para>Containing project directory: root.wmi</para>
    /// </summary>
    public class TcpIp_V1_TypeGroup1
    {
        public ManagementObject ManagementObject {get;set;}
        public uint? connid
        {
            get { return ManagementObject["connid"] as uint?; }
            set { ManagementObject["connid"] = value; }
        }

        public object daddr
        {
            get { return ManagementObject["daddr"]; }
            set { ManagementObject["daddr"] = value; }
        }

        public object dport
        {
            get { return ManagementObject["dport"]; }
            set { ManagementObject["dport"] = value; }
        }

        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? PID
        {
            get { return ManagementObject["PID"] as uint?; }
            set { ManagementObject["PID"] = value; }
        }

        public object saddr
        {
            get { return ManagementObject["saddr"]; }
            set { ManagementObject["saddr"] = value; }
        }

        public uint? seqnum
        {
            get { return ManagementObject["seqnum"] as uint?; }
            set { ManagementObject["seqnum"] = value; }
        }

        public uint? size
        {
            get { return ManagementObject["size"] as uint?; }
            set { ManagementObject["size"] = value; }
        }

        public object sport
        {
            get { return ManagementObject["sport"]; }
            set { ManagementObject["sport"] = value; }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="TcpIp_V1_TypeGroup1"/> class.</para>
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the class from.</param>
        public TcpIp_V1_TypeGroup1(ManagementObject obj) { ManagementObject = obj; }

        // Enumerator function for WMI data
        /// <summary>
        /// <para>Gets a collection of the WMI class wrapped by the <see cref="TcpIp_V1_TypeGroup1"/> class.</para>
        /// </summary>
        /// <param name="computerName">The computer on which the class resides. Defaults to the local computer.</param>
        /// <param name="filter">The condition for querying specific instances of the WMI class. Defaults to none meaning all instances are retrieved.</param>
        /// <param name="connectTimeout">A value that, in minutes, defines how long the query may last before timing out. Defaults to 20.</param>
        /// <returns>
        /// <para>A <see cref="IList{TcpIp_V1_TypeGroup1}"/> result collection, containing an instance of a <see cref="TcpIp_V1_TypeGroup1"/> class for each WMI instance found (if any).</para>
        /// <para>The list is empty when no instances are found – never <c>null</c>.</para>
        /// </returns>
        public static IList<TcpIp_V1_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<TcpIp_V1_TypeGroup1> collection = new List<TcpIp_V1_TypeGroup1>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryStr = @"select * from TcpIp_V1_TypeGroup1";
            if (!string.IsNullOrEmpty(filter)) { queryStr += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get()) { collection.Add(new TcpIp_V1_TypeGroup1(queryObj)); }
            return collection;
        }
    }
}
