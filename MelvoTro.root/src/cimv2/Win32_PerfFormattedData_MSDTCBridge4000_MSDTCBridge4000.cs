namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Caption: 'Averageparticipantcommitresponsetime'.<br />
        /// Description: 'Averageparticipantcommitresponsetime'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// Averageparticipantcommitresponsetime.
        /// </summary>
        public uint? Averageparticipantcommitresponsetime
        {
            get
            {
                return ManagementObject["Averageparticipantcommitresponsetime"] as uint?;
            }
            set { ManagementObject["Averageparticipantcommitresponsetime"] = value; }
        }

        /// <summary>
        /// Caption: 'Averageparticipantprepareresponsetime'.<br />
        /// Description: 'Averageparticipantprepareresponsetime'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// Averageparticipantprepareresponsetime.
        /// </summary>
        public uint? Averageparticipantprepareresponsetime
        {
            get
            {
                return ManagementObject["Averageparticipantprepareresponsetime"] as uint?;
            }
            set { ManagementObject["Averageparticipantprepareresponsetime"] = value; }
        }

        /// <summary>
        /// Caption: 'Caption'.<br />
        /// Description: 'Caption'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Caption.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Caption: 'CommitretrycountPersec'.<br />
        /// Description: 'CommitretrycountPersec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// CommitretrycountPersec.
        /// </summary>
        public uint? CommitretrycountPersec
        {
            get
            {
                return ManagementObject["CommitretrycountPersec"] as uint?;
            }
            set { ManagementObject["CommitretrycountPersec"] = value; }
        }

        /// <summary>
        /// Caption: 'Description'.<br />
        /// Description: 'Description'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Description.
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Caption: 'FaultsreceivedcountPersec'.<br />
        /// Description: 'FaultsreceivedcountPersec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// FaultsreceivedcountPersec.
        /// </summary>
        public uint? FaultsreceivedcountPersec
        {
            get
            {
                return ManagementObject["FaultsreceivedcountPersec"] as uint?;
            }
            set { ManagementObject["FaultsreceivedcountPersec"] = value; }
        }

        /// <summary>
        /// Caption: 'FaultssentcountPersec'.<br />
        /// Description: 'FaultssentcountPersec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// FaultssentcountPersec.
        /// </summary>
        public uint? FaultssentcountPersec
        {
            get
            {
                return ManagementObject["FaultssentcountPersec"] as uint?;
            }
            set { ManagementObject["FaultssentcountPersec"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_Object'.<br />
        /// Description: 'Frequency_Object'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_Object.
        /// </summary>
        public ulong? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_PerfTime'.<br />
        /// Description: 'Frequency_PerfTime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_PerfTime.
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Caption: 'Frequency_Sys100NS'.<br />
        /// Description: 'Frequency_Sys100NS'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Frequency_Sys100NS.
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// Caption: 'MessagesendfailuresPersec'.<br />
        /// Description: 'MessagesendfailuresPersec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// MessagesendfailuresPersec.
        /// </summary>
        public uint? MessagesendfailuresPersec
        {
            get
            {
                return ManagementObject["MessagesendfailuresPersec"] as uint?;
            }
            set { ManagementObject["MessagesendfailuresPersec"] = value; }
        }

        /// <summary>
        /// Caption: 'Name'.<br />
        /// Description: 'Name'.<br />
        /// Data type: string.<br />
        /// Access type: Read-only.<br />
        /// Name.
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Caption: 'PreparedretrycountPersec'.<br />
        /// Description: 'PreparedretrycountPersec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// PreparedretrycountPersec.
        /// </summary>
        public uint? PreparedretrycountPersec
        {
            get
            {
                return ManagementObject["PreparedretrycountPersec"] as uint?;
            }
            set { ManagementObject["PreparedretrycountPersec"] = value; }
        }

        /// <summary>
        /// Caption: 'PrepareretrycountPersec'.<br />
        /// Description: 'PrepareretrycountPersec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// PrepareretrycountPersec.
        /// </summary>
        public uint? PrepareretrycountPersec
        {
            get
            {
                return ManagementObject["PrepareretrycountPersec"] as uint?;
            }
            set { ManagementObject["PrepareretrycountPersec"] = value; }
        }

        /// <summary>
        /// Caption: 'ReplayretrycountPersec'.<br />
        /// Description: 'ReplayretrycountPersec'.<br />
        /// Data type: uint32.<br />
        /// Access type: Read-only.<br />
        /// ReplayretrycountPersec.
        /// </summary>
        public uint? ReplayretrycountPersec
        {
            get
            {
                return ManagementObject["ReplayretrycountPersec"] as uint?;
            }
            set { ManagementObject["ReplayretrycountPersec"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_Object'.<br />
        /// Description: 'Timestamp_Object'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_Object.
        /// </summary>
        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_PerfTime'.<br />
        /// Description: 'Timestamp_PerfTime'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_PerfTime.
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Caption: 'Timestamp_Sys100NS'.<br />
        /// Description: 'Timestamp_Sys100NS'.<br />
        /// Data type: uint64.<br />
        /// Access type: Read-only.<br />
        /// Timestamp_Sys100NS.
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        public Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000(System.Management.ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns a list of Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000 instances found in the WMI namespace.
        /// </summary>
        /// <param name="computerName">Name of the WMI computer to connect to. Default is localhost (".")</param>
        /// <param name="filter">Condition that must be true for any returned instance</param>
        /// <param name="connectTimeout">Timeout in minutes for the WMI query. Default is 20 minutes</param>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000> retVal = new System.Collections.Generic.List<Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000>();

            System.Management.ManagementScope theScope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            theScope.Connect();

            string query = "select * from Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            System.Management.ObjectQuery theQuery = new System.Management.ObjectQuery(query);

            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(theScope, theQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject searchEntry in results)
                    {
                        retVal.Add(new Win32_PerfFormattedData_MSDTCBridge4000_MSDTCBridge4000(searchEntry));
                    }
                }
            }

            return retVal;
        }
    }
}
