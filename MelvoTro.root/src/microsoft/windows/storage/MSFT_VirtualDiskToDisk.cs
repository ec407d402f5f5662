namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// <para>The MSFT_VirtualDiskToDisk class represents associations between the VirtualDisk and the Disk.</para>
    /// </summary>
    public class MSFT_VirtualDiskToDisk
    {
        /// <summary>
        /// <para>Gets or sets the WMI class management object path.</para>
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Contains instances of Disk.</para>
        /// </summary>
        public string Disk
        {
            get
            {
                return ManagementObject["Disk"] as string;
            }

            set
            {
                ManagementObject["Disk"] = value;
            }
        }

        /// <summary>
        /// <para>Contains instances of VirtualDisk.</para>
        /// </summary>
        public string VirtualDisk
        {
            get
            {
                return ManagementObject["VirtualDisk"] as string;
            }

            set
            {
                ManagementObject["VirtualDisk"] = value;
            }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="MSFT_VirtualDiskToDisk" /> class.</para>
        /// </summary>
        /// <param name="obj"><para>The WMI instance representing the <see cref="MSFT_VirtualDiskToDisk"/> class.</para></param>
        public MSFT_VirtualDiskToDisk(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Enumerators

        /// <summary>
        /// <para>Enumerate the instances of the <see cref="MSFT_VirtualDiskToDisk"/> class.</para>
        /// </summary>
        /// 
        /// <returns>
        /// <para>Type: <c>System.Collections.Generic.IList&lt;MelvoTro.root.microsoft.windows.storage.MSFT_VirtualDiskToDisk&gt;</c></para>
        /// <para>A list of instances of <see cref="MSFT_VirtualDiskToDisk"/>.</para>
        /// </returns>
        /// <param name="filter"><para>Type: <c>System.String</c></para><para>Optional filter to limit the returned instances.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        /// <param name="connectTimeout"><para>Type: <c>System.Int32</c></para><para>Indicates the number of minutes to wait for the query before timing out.</para></param>
        public static IList<MSFT_VirtualDiskToDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_VirtualDiskToDisk> enumList = new List<MSFT_VirtualDiskToDisk>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            string wmiQuery = "select * from MSFT_VirtualDiskToDisk";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject WmiObject in searcher.Get())
            {
                enumList.Add(new MSFT_VirtualDiskToDisk(WmiObject));
            }
            return enumList;
        }

        #endregion
    }
}
