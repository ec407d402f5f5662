namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management;

    /// <summary>
    /// <para>The MSFT_StorageArrivalEvent class represents event data after the appearance of any removable media detected in the storage system.</para>
    /// <para>The following list of PowerShell cmdlets use this class directly or indirectly: Get-DiskSNV Get-PhysicalDiskSNV Get-StorageSubSystemSNV Get-VirtualDiskSNV.</para>
    /// </summary>
    public class MSFT_StorageArrivalEvent
    {
        /// <summary>
        /// <para>Gets or sets the WMI class management object path.</para>
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Contains a human-readable description of the event.</para>
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }

            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// <para>Indicates the time when the media arrival event occurred.</para>
        /// </summary>
        public DateTime? EventTime
        {
            get
            {
                if ((ManagementObject["EventTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["EventTime"] as string);
                }
                else
                {
                    return null;
                }
            }

            set
            {
                ManagementObject["EventTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        /// <summary>
        /// <para>Indicates the severity of the object which changed its state.</para>
        /// </summary>
        public uint? PerceivedSeverity
        {
            get
            {
                return ManagementObject["PerceivedSeverity"] as uint?;
            }

            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the WMI class name of the entity that raised the event.</para>
        /// </summary>
        public string SourceClassName
        {
            get
            {
                return ManagementObject["SourceClassName"] as string;
            }

            set
            {
                ManagementObject["SourceClassName"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the WMI instance object that raised the event.</para>
        /// </summary>
        public object SourceInstance
        {
            get
            {
                return ManagementObject["SourceInstance"];
            }

            set
            {
                ManagementObject["SourceInstance"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the namespace of the WMI object model.</para>
        /// </summary>
        public string SourceNamespace
        {
            get
            {
                return ManagementObject["SourceNamespace"] as string;
            }

            set
            {
                ManagementObject["SourceNamespace"] = value;
            }
        }

        /// <summary>
        /// <para>Holds the unique object IDs of the event source.</para>
        /// </summary>
        public string SourceObjectId
        {
            get
            {
                return ManagementObject["SourceObjectId"] as string;
            }

            set
            {
                ManagementObject["SourceObjectId"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the hostname of the computer where the event originated.</para>
        /// </summary>
        public string SourceServer
        {
            get
            {
                return ManagementObject["SourceServer"] as string;
            }

            set
            {
                ManagementObject["SourceServer"] = value;
            }
        }

        /// <summary>
        /// <para>Contains a unique object ID of the storage system where the event originated.</para>
        /// </summary>
        public string StorageSubsystemObjectId
        {
            get
            {
                return ManagementObject["StorageSubsystemObjectId"] as string;
            }

            set
            {
                ManagementObject["StorageSubsystemObjectId"] = value;
            }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="MSFT_StorageArrivalEvent" /> class.</para>
        /// </summary>
        /// <param name="obj"><para>The WMI instance representing the <see cref="MSFT_StorageArrivalEvent"/> class.</para></param>
        public MSFT_StorageArrivalEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Enumerators

        /// <summary>
        /// <para>Enumerate the instances of the <see cref="MSFT_StorageArrivalEvent"/> class.</para>
        /// </summary>
        /// 
        /// <returns>
        /// <para>Type: <c>System.Collections.Generic.IList&lt;MelvoTro.root.microsoft.windows.storage.MSFT_StorageArrivalEvent&gt;</c></para>
        /// <para>A list of instances of <see cref="MSFT_StorageArrivalEvent"/>.</para>
        /// </returns>
        /// <param name="filter"><para>Type: <c>System.String</c></para><para>Optional filter to limit the returned instances.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        /// <param name="connectTimeout"><para>Type: <c>System.Int32</c></para><para>Indicates the number of minutes to wait for the query before timing out.</para></param>
        public static IList<MSFT_StorageArrivalEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_StorageArrivalEvent> enumList = new List<MSFT_StorageArrivalEvent>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            string wmiQuery = "select * from MSFT_StorageArrivalEvent";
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
                        enumList.Add(new MSFT_StorageArrivalEvent(WmiObject));
                    }
                }
            }
            return enumList;
        }

        #endregion
    }
}
