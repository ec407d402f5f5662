namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// <para>The MSFT_StoragePoolToResiliencySetting class represents associations between the StoragePool and the ResiliencySetting.</para>
    /// <para>The following list of PowerShell cmdlets use this class directly or indirectly: Get-ResiliencySetting New-StoragePool.</para>
    /// </summary>
    public class MSFT_StoragePoolToResiliencySetting
    {
        /// <summary>
        /// <para>Gets or sets the WMI class management object path.</para>
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Contains instances of ResiliencySetting.</para>
        /// </summary>
        public string ResiliencySetting
        {
            get
            {
                return ManagementObject["ResiliencySetting"] as string;
            }

            set
            {
                ManagementObject["ResiliencySetting"] = value;
            }
        }

        /// <summary>
        /// <para>Contains instances of StoragePool.</para>
        /// </summary>
        public string StoragePool
        {
            get
            {
                return ManagementObject["StoragePool"] as string;
            }

            set
            {
                ManagementObject["StoragePool"] = value;
            }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="MSFT_StoragePoolToResiliencySetting" /> class.</para>
        /// </summary>
        /// <param name="obj"><para>The WMI instance representing the <see cref="MSFT_StoragePoolToResiliencySetting"/> class.</para></param>
        public MSFT_StoragePoolToResiliencySetting(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Enumerators

        /// <summary>
        /// <para>Enumerate the instances of the <see cref="MSFT_StoragePoolToResiliencySetting"/> class.</para>
        /// </summary>
        /// 
        /// <returns>
        /// <para>Type: <c>System.Collections.Generic.IList&lt;MelvoTro.root.microsoft.windows.storage.MSFT_StoragePoolToResiliencySetting&gt;</c></para>
        /// <para>A list of instances of <see cref="MSFT_StoragePoolToResiliencySetting"/>.</para>
        /// </returns>
        /// <param name="filter"><para>Type: <c>System.String</c></para><para>Optional filter to limit the returned instances.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        /// <param name="connectTimeout"><para>Type: <c>System.Int32</c></para><para>Indicates the number of minutes to wait for the query before timing out.</para></param>
        public static IList<MSFT_StoragePoolToResiliencySetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_StoragePoolToResiliencySetting> enumList = new List<MSFT_StoragePoolToResiliencySetting>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            string wmiQuery = "select * from MSFT_StoragePoolToResiliencySetting";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wmiQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject WmiObject in results)
                    {
                        enumList.Add(new MSFT_StoragePoolToResiliencySetting(WmiObject));
                    }
                }
            }
            return enumList;
        }

        #endregion
    }
}
