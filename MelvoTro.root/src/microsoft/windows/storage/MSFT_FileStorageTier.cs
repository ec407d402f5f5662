namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// <para>The MSFT_FileStorageTier class represents the placement status of a file in different Storage Tiers.</para>
    /// <para>The following list of PowerShell cmdlets use this class directly or indirectly: Get-FileStorageTier.</para>
    /// </summary>
    public class MSFT_FileStorageTier
    {
        /// <summary>
        /// <para>Gets or sets the WMI class management object path.</para>
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Name of the Desired Storage Tier for the file.</para>
        /// </summary>
        public string DesiredStorageTierName
        {
            get
            {
                return ManagementObject["DesiredStorageTierName"] as string;
            }

            set
            {
                ManagementObject["DesiredStorageTierName"] = value;
            }
        }

        /// <summary>
        /// <para>Absolute path to the file in the volume. Examples: \myfile.txt \myfolder1\myfolder2\myfile.txt.</para>
        /// </summary>
        public string FilePath
        {
            get
            {
                return ManagementObject["FilePath"] as string;
            }

            set
            {
                ManagementObject["FilePath"] = value;
            }
        }

        /// <summary>
        /// <para>Total file size (in bytes).</para>
        /// </summary>
        public ulong? FileSize
        {
            get
            {
                return ManagementObject["FileSize"] as ulong?;
            }

            set
            {
                ManagementObject["FileSize"] = value;
            }
        }

        /// <summary>
        /// <para>Size(in bytes) of the file on the DesiredStorageTier. If the desired tier is &amp;#39;unknown&amp;#39;, then the size returned would be zero.</para>
        /// </summary>
        public ulong? FileSizeOnDesiredStorageTier
        {
            get
            {
                return ManagementObject["FileSizeOnDesiredStorageTier"] as ulong?;
            }

            set
            {
                ManagementObject["FileSizeOnDesiredStorageTier"] = value;
            }
        }

        /// <summary>
        /// <para>Desired Storage Tier is DesiredStorageTier for this file, however the part of the file may  still be placed in non-desired storage tiers.</para>
        /// <para>Possible Values:
        /// This file is currently being modified and the placement state of this file hasn&amp;#39;t been determined yet.
        /// 
        /// This file is currently being modified and the placement state of this file hasn&amp;#39;t been determined yet.
        /// 
        /// The complete file is stored on the storage tier, considered to be the file&amp;#39;s &amp;quot;desired&amp;quot; tier.
        /// 
        /// Part of the file is stored on a storage tier other than the file&amp;#39;s &amp;quot;desired&amp;quot; tier, suggesting an error occurred in which not all data could be moved last time tiering took place.
        /// 
        /// There isn&amp;#39;t a storage tier assignment for this file yet. This is common for new files for which we haven&amp;#39;t performed tiering yet. The file will stay in unknown status until data is actually placed in a tier (that&amp;#39;s true even for files for which a tier has been pinned).</para>
        /// </summary>
        public uint? PlacementStatus
        {
            get
            {
                return ManagementObject["PlacementStatus"] as uint?;
            }

            set
            {
                ManagementObject["PlacementStatus"] = value;
            }
        }

        /// <summary>
        /// <para>Indicates the placement state of the file.</para>
        /// <para>Possible Values:
        /// The file is only stored in the storage tier it is desired to be in.
        /// 
        /// The file is stored in more than one storage tier.</para>
        /// </summary>
        public uint? State
        {
            get
            {
                return ManagementObject["State"] as uint?;
            }

            set
            {
                ManagementObject["State"] = value;
            }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="MSFT_FileStorageTier" /> class.</para>
        /// </summary>
        /// <param name="obj"><para>The WMI instance representing the <see cref="MSFT_FileStorageTier"/> class.</para></param>
        public MSFT_FileStorageTier(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Enumerators

        /// <summary>
        /// <para>Enumerate the instances of the <see cref="MSFT_FileStorageTier"/> class.</para>
        /// </summary>
        /// 
        /// <returns>
        /// <para>Type: <c>System.Collections.Generic.IList&lt;MelvoTro.root.microsoft.windows.storage.MSFT_FileStorageTier&gt;</c></para>
        /// <para>A list of instances of <see cref="MSFT_FileStorageTier"/>.</para>
        /// </returns>
        /// <param name="filter"><para>Type: <c>System.String</c></para><para>Optional filter to limit the returned instances.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        /// <param name="connectTimeout"><para>Type: <c>System.Int32</c></para><para>Indicates the number of minutes to wait for the query before timing out.</para></param>
        public static IList<MSFT_FileStorageTier> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_FileStorageTier> enumList = new List<MSFT_FileStorageTier>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            string wmiQuery = "select * from MSFT_FileStorageTier";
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
                        enumList.Add(new MSFT_FileStorageTier(WmiObject));
                    }
                }
            }
            return enumList;
        }

        /// <summary>
        /// <para>Retrieves information about the file-level tiering activity on a given file or a volume.</para>
        /// </summary>
        /// <returns>
        /// <para>Type: <c>MelvoTro.root.microsoft.windows.storage.MSFT_FileStorageTier.MSFT_FileStorageTier_GetReturnValue</c></para>
        /// <para>An instance of the <see cref="MSFT_FileStorageTier_GetReturnValue"/> class that contains the following properties:</para>
        /// <para>ReturnValue</para>
        /// <para>Type: <c>System.UInt32</c></para>
        /// <para>Possible values are</para>
        /// <para>0 - success</para>
        /// <para>2 - access denied</para>
        /// <para>5 - not supported</para>
        /// <para>9 - not enough memory</para>
        /// <para>13 - invalid argument</para>
        /// <para>80004005 - unspecified error</para>
        /// <para>83000001 - blocking (run the command synchronously)</para>
        /// 
        /// <para>FileStorageTier</para>
        /// <para>Type: <c>MelvoTro.root.microsoft.windows.storage.MSFT_FileStorageTier[][]</c></para>
        /// <para>An instance of the <see cref="MSFT_FileStorageTier"/> class that stores the current placement status of the given file. Optional only if an invocation argument error is returned.</para>
        /// </returns>
        /// <param name="FilePath"><para>Type: <c>System.String</c></para><para>Path to the file to check, as an absolute path relative to the volume. Examples: \\myfile.txt \\myfolder1\\myfolder2\\myfile.txt.</para></param>
        /// <param name="Volume"><para>Type: <c>MelvoTro.root.microsoft.windows.storage.MSFT_Volume</c></para><para>An instance of MSFT_Volume that points to the volume containing the file. Optional- if VolumePath or VolumeDriveLetter was used to specify the Volume.</para></param>
        /// <param name="VolumeDriveLetter"><para>Type: <c>System.Char</c></para><para>Drive letter of the volume containing the file to query. Optional- if VolumePath or Volume was used to specify the volume.</para></param>
        /// <param name="VolumePath"><para>Type: <c>System.String</c></para><para>Path to the volume containing the file to query. Optional- if VolumeDriveLetter or Volume was used to specify the volume.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        public static MSFT_FileStorageTier.MSFT_FileStorageTier_GetReturnValue Get(string FilePath, MSFT_Volume Volume, Nullable<char> VolumeDriveLetter, string VolumePath, string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:MSFT_FileStorageTier");

            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("Get");

            inParams["FilePath"] = FilePath; //String
            inParams["Volume"] = Volume; //System.Management.ManagementBaseObject
            inParams["VolumeDriveLetter"] = VolumeDriveLetter; //System.Char
            inParams["VolumePath"] = VolumePath; //String

            ManagementBaseObject OutParams = mgmtClass.InvokeMethod("Get", inParams, null);

            return new MSFT_FileStorageTier_GetReturnValue(OutParams);
        }

        /// <summary>
        /// <para>Pin a file to a specific tier. If DesiredStorageTier is passed in, a DesiredStorageTierName or  DesiredStorageTierUniqueId  should not be provided.</para>
        /// </summary>
        /// <returns>
        /// <para>Type: <c>System.UInt32</c></para>
        /// 
        /// <para>Possible values are</para>
        /// <para>0 - success</para>
        /// <para>2 - access denied</para>
        /// <para>5 - not supported</para>
        /// <para>9 - not enough memory</para>
        /// <para>13 - invalid argument</para>
        /// <para>80004005 - unspecified error</para>
        /// <para>83000001 - blocking (run the command synchronously)</para>
        /// 
        /// <para>Error codes that are documented for this method are:</para>
        /// <para>50331651 - STG_E_FILENOTFOUND</para>
        /// <para>50331653 - STG_E_ACCESSDENIED</para>
        /// <para>50331655 - STG_E_INVALIDNAME</para>
        /// <para>50331656 - STG_E_INVALIDPARAMETER</para>
        /// <para>2151878679 - 0x80780117 The requested storage tier does not belong to the specified volume.</para>
        /// <para>2151878676 - 0x80780114 The specified volume does not have a tiered storage space.</para>
        /// </returns>
        /// <param name="DesiredStorageTier"><para>Type: <c>MelvoTro.root.microsoft.windows.storage.MSFT_StorageTier</c></para><para>An instance of MSFT_StorageTier which defines the storage tier to place the file in.</para></param>
        /// <param name="DesiredStorageTierFriendlyName"><para>Type: <c>System.String</c></para><para>The friendly name of the desired storage tier.</para></param>
        /// <param name="DesiredStorageTierUniqueId"><para>Type: <c>System.String</c></para><para>The unique ID of the desired storage tier.</para></param>
        /// <param name="FilePath"><para>Type: <c>System.String</c></para><para>The absolute path of the file to pin.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        public static uint? Set(MSFT_StorageTier DesiredStorageTier, string DesiredStorageTierFriendlyName, string DesiredStorageTierUniqueId, string FilePath, string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:MSFT_FileStorageTier");

            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("Set");

            inParams["DesiredStorageTier"] = DesiredStorageTier; //System.Management.ManagementBaseObject
            inParams["DesiredStorageTierFriendlyName"] = DesiredStorageTierFriendlyName; //String
            inParams["DesiredStorageTierUniqueId"] = DesiredStorageTierUniqueId; //String
            inParams["FilePath"] = FilePath; //String

            ManagementBaseObject OutParams = mgmtClass.InvokeMethod("Set", inParams, null);

            return OutParams["ReturnValue"] as uint?;
        }

        /// <summary>
        /// <para>Removes the pin on a file to a specific tier.</para>
        /// </summary>
        /// <returns>
        /// <para>Type: <c>System.UInt32</c></para>
        /// 
        /// <para>Possible values are</para>
        /// <para>0 - success</para>
        /// <para>2 - access denied</para>
        /// <para>5 - not supported</para>
        /// <para>9 - not enough memory</para>
        /// <para>13 - invalid argument</para>
        /// <para>80004005 - unspecified error</para>
        /// <para>83000001 - blocking (run the command synchronously)</para>
        /// 
        /// <para>Error codes that are documented for this method are:</para>
        /// <para>50331651 - STG_E_FILENOTFOUND</para>
        /// <para>50331653 - STG_E_ACCESSDENIED</para>
        /// <para>50331655 - STG_E_INVALIDNAME</para>
        /// <para>50331656 - STG_E_INVALIDPARAMETER</para>
        /// </returns>
        /// <param name="FilePath"><para>Type: <c>System.String</c></para><para>The absolute path of the file to unpin.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        public static uint? Clear(string FilePath, string computerName = ".")
        {
            ManagementClass mgmtClass = new ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:MSFT_FileStorageTier");

            ManagementBaseObject inParams = mgmtClass.GetMethodParameters("Clear");

            inParams["FilePath"] = FilePath; //String

            ManagementBaseObject OutParams = mgmtClass.InvokeMethod("Clear", inParams, null);

            return OutParams["ReturnValue"] as uint?;
        }

        #endregion

        /// <summary>
        /// <para>The <see cref="MSFT_FileStorageTier_GetReturnValue"/> class represents the output of the MSFT_FileStorageTier.Get() method.</para>
        /// </summary>
        public class MSFT_FileStorageTier_GetReturnValue
        {
            /// <summary>
            /// <para>Initializes a new instance of the <see cref="MSFT_FileStorageTier_GetReturnValue"/> class.</para>
            /// </summary>
            /// <param name="obj"><para>The WMI instance representing the output of <see cref="MSFT_FileStorageTier.Get"/>.</para></param>
            public MSFT_FileStorageTier_GetReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// <para>Gets or sets the WMI class management object path.</para>
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// <para>If the method succeeds (0), the output represents the fully-qualified file path, as well as the placement status of that file.</para>
            /// </summary>
            public MSFT_FileStorageTier[][] FileStorageTier
            {
                get
                {
                    return ManagementBaseObject["FileStorageTier"] as MSFT_FileStorageTier[][];
                }

                set
                {
                    ManagementBaseObject["FileStorageTier"] = value;
                }
            }

            /// <summary>
            /// <para>Possible values are</para>
            /// <para>0 - success</para>
            /// <para>2 - access denied</para>
            /// <para>5 - not supported</para>
            /// <para>9 - not enough memory</para>
            /// <para>13 - invalid argument</para>
            /// <para>80004005 - unspecified error</para>
            /// <para>83000001 - blocking (run the command synchronously)</para>
            /// </summary>
            public uint? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }

                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
        }
    }
}
