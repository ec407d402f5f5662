namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// <para>The MSFT_StorageSubSystemToTargetPort class represents associations between the StorageSubSystem and the TargetPort.</para>
    /// <para>The following list of PowerShell cmdlets use this class directly or indirectly: Get-StorageSubSystem.</para>
    /// </summary>
    public class MSFT_StorageSubSystemToTargetPort
    {
        /// <summary>
        /// <para>Gets or sets the WMI class management object path.</para>
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Contains instances of StorageSubSystem.</para>
        /// </summary>
        public string StorageSubSystem
        {
            get
            {
                return ManagementObject["StorageSubSystem"] as string;
            }

            set
            {
                ManagementObject["StorageSubSystem"] = value;
            }
        }

        /// <summary>
        /// <para>Contains instances of TargetPort.</para>
        /// </summary>
        public string TargetPort
        {
            get
            {
                return ManagementObject["TargetPort"] as string;
            }

            set
            {
                ManagementObject["TargetPort"] = value;
            }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="MSFT_StorageSubSystemToTargetPort" /> class.</para>
        /// </summary>
        /// <param name="obj"><para>The WMI instance representing the <see cref="MSFT_StorageSubSystemToTargetPort"/> class.</para></param>
        public MSFT_StorageSubSystemToTargetPort(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Enumerators

        /// <summary>
        /// <para>Enumerate the instances of the <see cref="MSFT_StorageSubSystemToTargetPort"/> class.</para>
        /// </summary>
        /// 
        /// <returns>
        /// <para>Type: <c>System.Collections.Generic.IList&lt;MelvoTro.root.microsoft.windows.storage.MSFT_StorageSubSystemToTargetPort&gt;</c></para>
        /// <para>A list of instances of <see cref="MSFT_StorageSubSystemToTargetPort"/>.</para>
        /// </returns>
        /// <param name="filter"><para>Type: <c>System.String</c></para><para>Optional filter to limit the returned instances.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        /// <param name="connectTimeout"><para>Type: <c>System.Int32</c></para><para>Indicates the number of minutes to wait for the query before timing out.</para></param>
        public static IList<MSFT_StorageSubSystemToTargetPort> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_StorageSubSystemToTargetPort> enumList = new List<MSFT_StorageSubSystemToTargetPort>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            string wmiQuery = "select * from MSFT_StorageSubSystemToTargetPort";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject WmiObject in searcher.Get())
            {
                enumList.Add(new MSFT_StorageSubSystemToTargetPort(WmiObject));
            }
            return enumList;
        }

        #endregion
    }
}
