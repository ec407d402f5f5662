namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management; // need to add a reference to the dll.

    /// <summary>
    /// <para>The <c>SpinLockConfig_V3</c> class.</para>
    /// <para>WMI class: <c>\\Root\WMI : SpinLockConfig_V3</c></para>
    /// <para>Containing project directory: root.wmi</para>
    /// </summary>
    public class SpinLockConfig_V3
    {
        public ManagementObject ManagementObject {get;set;}
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }

        public uint? SpinLockAcquireSampleRate
        {
            get { return ManagementObject["SpinLockAcquireSampleRate"] as uint?; }
            set { ManagementObject["SpinLockAcquireSampleRate"] = value; }
        }

        public uint? SpinLockContentionSampleRate
        {
            get { return ManagementObject["SpinLockContentionSampleRate"] as uint?; }
            set { ManagementObject["SpinLockContentionSampleRate"] = value; }
        }

        public uint? SpinLockHoldThreshold
        {
            get { return ManagementObject["SpinLockHoldThreshold"] as uint?; }
            set { ManagementObject["SpinLockHoldThreshold"] = value; }
        }

        public uint? SpinLockSpinThreshold
        {
            get { return ManagementObject["SpinLockSpinThreshold"] as uint?; }
            set { ManagementObject["SpinLockSpinThreshold"] = value; }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SpinLockConfig_V3"/> class.</para>
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the class from.</param>
        public SpinLockConfig_V3(ManagementObject obj) { ManagementObject = obj; }

        // Enumerator function for WMI data
        /// <summary>
        /// <para>Gets a collection of the WMI class wrapped by the <see cref="SpinLockConfig_V3"/> class.</para>
        /// </summary>
        /// <param name="computerName">The computer on which the class resides. Defaults to the local computer.</param>
        /// <param name="filter">The condition for querying specific instances of the WMI class. Defaults to none meaning all instances are retrieved.</param>
        /// <param name="connectTimeout">A value that, in minutes, defines how long the query may last before timing out. Defaults to 20.</param>
        /// <returns>
        /// <para>A <see cref="IList{SpinLockConfig_V3}"/> result collection, containing an instance of a <see cref="SpinLockConfig_V3"/> class for each WMI instance found (if any).</para>
        /// <para>The list is empty when no instances are found – never <c>null</c>.</para>
        /// </returns>
        public static IList<SpinLockConfig_V3> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SpinLockConfig_V3> collection = new List<SpinLockConfig_V3>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryStr = @"select * from SpinLockConfig_V3";
            if (!string.IsNullOrEmpty(filter)) { queryStr += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get()) { collection.Add(new SpinLockConfig_V3(queryObj)); }
            return collection;
        }
    }
}
