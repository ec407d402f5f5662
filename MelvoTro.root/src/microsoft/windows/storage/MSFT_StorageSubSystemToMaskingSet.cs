namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// <para>The MSFT_StorageSubSystemToMaskingSet class represents associations between the StorageSubSystem and the MaskingSet.</para>
    /// <para>The following list of PowerShell cmdlets use this class directly or indirectly: Get-StorageSubSystem.</para>
    /// </summary>
    public class MSFT_StorageSubSystemToMaskingSet
    {
        /// <summary>
        /// <para>Gets or sets the WMI class management object path.</para>
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Contains instances of MaskingSet.</para>
        /// </summary>
        public string MaskingSet
        {
            get
            {
                return ManagementObject["MaskingSet"] as string;
            }

            set
            {
                ManagementObject["MaskingSet"] = value;
            }
        }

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
        /// <para>Initializes a new instance of the <see cref="MSFT_StorageSubSystemToMaskingSet" /> class.</para>
        /// </summary>
        /// <param name="obj"><para>The WMI instance representing the <see cref="MSFT_StorageSubSystemToMaskingSet"/> class.</para></param>
        public MSFT_StorageSubSystemToMaskingSet(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Enumerators

        /// <summary>
        /// <para>Enumerate the instances of the <see cref="MSFT_StorageSubSystemToMaskingSet"/> class.</para>
        /// </summary>
        /// 
        /// <returns>
        /// <para>Type: <c>System.Collections.Generic.IList&lt;MelvoTro.root.microsoft.windows.storage.MSFT_StorageSubSystemToMaskingSet&gt;</c></para>
        /// <para>A list of instances of <see cref="MSFT_StorageSubSystemToMaskingSet"/>.</para>
        /// </returns>
        /// <param name="filter"><para>Type: <c>System.String</c></para><para>Optional filter to limit the returned instances.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        /// <param name="connectTimeout"><para>Type: <c>System.Int32</c></para><para>Indicates the number of minutes to wait for the query before timing out.</para></param>
        public static IList<MSFT_StorageSubSystemToMaskingSet> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_StorageSubSystemToMaskingSet> enumList = new List<MSFT_StorageSubSystemToMaskingSet>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            string wmiQuery = "select * from MSFT_StorageSubSystemToMaskingSet";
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
                        enumList.Add(new MSFT_StorageSubSystemToMaskingSet(WmiObject));
                    }
                }
            }
            return enumList;
        }

        #endregion
    }
}
