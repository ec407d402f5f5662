namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management;

    /// <summary>
    /// <para>The MSFT_StorageFaultEvent class represents event data as it applies to fault scenarios in the storage management stack.</para>
    /// <para>The following list of PowerShell cmdlets use this class directly or indirectly: Repair-PhysicalDisk Repair-VirtualDisk.</para>
    /// </summary>
    public class MSFT_StorageFaultEvent
    {
        /// <summary>
        /// <para>Gets or sets the WMI class management object path.</para>
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Indicates whether the instance of <see cref="MSFT_StorageFaultEvent"/>represents an event which changed something within the storage system.</para>
        /// </summary>
        public uint? ChangeType
        {
            get
            {
                return ManagementObject["ChangeType"] as uint?;
            }

            set
            {
                ManagementObject["ChangeType"] = value;
            }
        }

        /// <summary>
        /// <para>Contains a human-readable text describing more information on the event.</para>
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
        /// <para>Indicates the time when the fault event occurred.</para>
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
        /// <para>Contains the identifier of the fault source. Each fault has its dedicated and distinct identifier.</para>
        /// </summary>
        public string FaultId
        {
            get
            {
                return ManagementObject["FaultId"] as string;
            }

            set
            {
                ManagementObject["FaultId"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the WMI object path of the entity <see cref="MSFT_StorageFaultEvent"/> is associated with.</para>
        /// </summary>
        public string FaultingObject
        {
            get
            {
                return ManagementObject["FaultingObject"] as string;
            }

            set
            {
                ManagementObject["FaultingObject"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the WMI class name of the storage entity <see cref="MSFT_StorageFaultEvent"/> is associated with.</para>
        /// </summary>
        public string FaultingObjectDescription
        {
            get
            {
                return ManagementObject["FaultingObjectDescription"] as string;
            }

            set
            {
                ManagementObject["FaultingObjectDescription"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the location of the entity <see cref="MSFT_StorageFaultEvent"/> is associated with.</para>
        /// </summary>
        public string FaultingObjectLocation
        {
            get
            {
                return ManagementObject["FaultingObjectLocation"] as string;
            }

            set
            {
                ManagementObject["FaultingObjectLocation"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the type of the fault tracked by the instance of the <see cref="MSFT_StorageFaultEvent"/>.</para>
        /// </summary>
        public string FaultType
        {
            get
            {
                return ManagementObject["FaultType"] as string;
            }

            set
            {
                ManagementObject["FaultType"] = value;
            }
        }

        /// <summary>
        /// <para>Indicates the urgency of the fault or failed storage entity.</para>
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
        /// <para>Contains a human-readable text describing the reason of this fault event.</para>
        /// </summary>
        public string Reason
        {
            get
            {
                return ManagementObject["Reason"] as string;
            }

            set
            {
                ManagementObject["Reason"] = value;
            }
        }

        /// <summary>
        /// <para>Contains a human-readable text describing the recommended actions to address the fault.</para>
        /// </summary>
        public string[] RecommendedActions
        {
            get
            {
                return ManagementObject["RecommendedActions"] as string[];
            }

            set
            {
                ManagementObject["RecommendedActions"] = value;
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
        /// <para>Holds the unique identifier of the event source.</para>
        /// </summary>
        public string SourceUniqueId
        {
            get
            {
                return ManagementObject["SourceUniqueId"] as string;
            }

            set
            {
                ManagementObject["SourceUniqueId"] = value;
            }
        }

        /// <summary>
        /// <para>Contains the unique object IDs of the storage system where the faulty or failing object resides.</para>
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
        /// <para>Holds unique identifier of the storage system where the faulty or failing object resides.</para>
        /// </summary>
        public string StorageSubsystemUniqueId
        {
            get
            {
                return ManagementObject["StorageSubsystemUniqueId"] as string;
            }

            set
            {
                ManagementObject["StorageSubsystemUniqueId"] = value;
            }
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="MSFT_StorageFaultEvent" /> class.</para>
        /// </summary>
        /// <param name="obj"><para>The WMI instance representing the <see cref="MSFT_StorageFaultEvent"/> class.</para></param>
        public MSFT_StorageFaultEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Enumerators

        /// <summary>
        /// <para>Enumerate the instances of the <see cref="MSFT_StorageFaultEvent"/> class.</para>
        /// </summary>
        /// 
        /// <returns>
        /// <para>Type: <c>System.Collections.Generic.IList&lt;MelvoTro.root.microsoft.windows.storage.MSFT_StorageFaultEvent&gt;</c></para>
        /// <para>A list of instances of <see cref="MSFT_StorageFaultEvent"/>.</para>
        /// </returns>
        /// <param name="filter"><para>Type: <c>System.String</c></para><para>Optional filter to limit the returned instances.</para></param>
        /// <param name="computerName"><para>Type: <c>System.String</c></para><para>The computer name to query for instances.</para></param>
        /// <param name="connectTimeout"><para>Type: <c>System.Int32</c></para><para>Indicates the number of minutes to wait for the query before timing out.</para></param>
        public static IList<MSFT_StorageFaultEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_StorageFaultEvent> enumList = new List<MSFT_StorageFaultEvent>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();

            string wmiQuery = "select * from MSFT_StorageFaultEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject WmiObject in searcher.Get())
            {
                enumList.Add(new MSFT_StorageFaultEvent(WmiObject));
            }
            return enumList;
        }

        #endregion
    }
}
