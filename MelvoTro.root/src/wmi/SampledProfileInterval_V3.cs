namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management; // need to add a reference to the dll.

    /// <summary>
    /// <para>The <c>SampledProfileInterval_V3</c> class.</para>
    /// <para>WMI class: <c>\\Root\WMI : SampledProfileInterval_V3</c></para>
    /// <para>Containing project directory: root.wmi</para>
    /// </summary>
    public class SampledProfileInterval_V3
    {
        public ManagementObject ManagementObject {get;set;}
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? NewInterval
        {
            get { return ManagementObject["NewInterval"] as uint?; }
            set { ManagementObject["NewInterval"] = value; }
        }

        public uint? OldInterval
        {
            get { return ManagementObject["OldInterval"] as uint?; }
            set { ManagementObject["OldInterval"] = value; }
        }

        public uint? Source
        {
            get { return ManagementObject["Source"] as uint?; }
            set { ManagementObject["Source"] = value; }
        }

        public string SourceName
        {
            get { return ManagementObject["SourceName"] as string; }
            set { ManagementObject["SourceName"] = value; }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SampledProfileInterval_V3"/> class.</para>
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the class from.</param>
        public SampledProfileInterval_V3(ManagementObject obj) { ManagementObject = obj; }

        // Enumerator function for WMI data
        /// <summary>
        /// <para>Gets a collection of the WMI class wrapped by the <see cref="SampledProfileInterval_V3"/> class.</para>
        /// </summary>
        /// <param name="computerName">The computer on which the class resides. Defaults to the local computer.</param>
        /// <param name="filter">The condition for querying specific instances of the WMI class. Defaults to none meaning all instances are retrieved.</param>
        /// <param name="connectTimeout">A value that, in minutes, defines how long the query may last before timing out. Defaults to 20.</param>
        /// <returns>
        /// <para>A <see cref="IList{SampledProfileInterval_V3}"/> result collection, containing an instance of a <see cref="SampledProfileInterval_V3"/> class for each WMI instance found (if any).</para>
        /// <para>The list is empty when no instances are found – never <c>null</c>.</para>
        /// </returns>
        public static IList<SampledProfileInterval_V3> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SampledProfileInterval_V3> collection = new List<SampledProfileInterval_V3>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryStr = @"select * from SampledProfileInterval_V3";
            if (!string.IsNullOrEmpty(filter)) { queryStr += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get()) { collection.Add(new SampledProfileInterval_V3(queryObj)); }
            return collection;
        }
    }
}
