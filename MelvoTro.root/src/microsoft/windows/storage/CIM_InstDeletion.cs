namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <remarks>
    /// Auto-Generated class.
    /// Indicates one or more deletions of an object.  An CIM_InstDeletion instance is sent after a deletion of an object occurs.
    /// </remarks>
    public class CIM_InstDeletion
    {
        /// <summary>
        /// CIM_InstDeletion constructor
        /// </summary>
        /// <param name="obj">ManagementObject</param>
        public CIM_InstDeletion(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// ManagementObject for the CIM_InstDeletion class.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// WMI Property: CorrelatedIndications
        /// Data Type: string[] - System.String
        /// </summary>
        public string[] CorrelatedIndications
        {
            get
            {
                return ManagementObject["CorrelatedIndications"] as string[];
            }
            set
            {
                ManagementObject["CorrelatedIndications"] = value;
            }
        }

        /// <summary>
        /// WMI Property: IndicationFilterName
        /// Data Type: string - System.String
        /// </summary>
        public string IndicationFilterName
        {
            get
            {
                return ManagementObject["IndicationFilterName"] as string;
            }
            set
            {
                ManagementObject["IndicationFilterName"] = value;
            }
        }

        /// <summary>
        /// WMI Property: IndicationIdentifier
        /// Data Type: string - System.String
        /// </summary>
        public string IndicationIdentifier
        {
            get
            {
                return ManagementObject["IndicationIdentifier"] as string;
            }
            set
            {
                ManagementObject["IndicationIdentifier"] = value;
            }
        }

        /// <summary>
        /// WMI Property: IndicationTime
        /// Data Type: DateTime - System.String
        /// </summary>
        public DateTime? IndicationTime
        {
            get
            {
                if (ManagementObject["IndicationTime"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["IndicationTime"] = value;
            }
        }

        /// <summary>
        /// WMI Property: OtherSeverity
        /// Data Type: string - System.String
        /// </summary>
        public string OtherSeverity
        {
            get
            {
                return ManagementObject["OtherSeverity"] as string;
            }
            set
            {
                ManagementObject["OtherSeverity"] = value;
            }
        }

        /// <summary>
        /// WMI Property: PerceivedSeverity
        /// Data Type: uint - System.UInt16
        /// Values: 
        /// </summary>
        public uint? PerceivedSeverity
        {
            get
            {
                return ManagementObject["PerceivedSeverity"] != null ? Convert.ToUInt32(ManagementObject["PerceivedSeverity"]) : (uint?)null;
            }
            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        /// <summary>
        /// WMI Property: SequenceContext
        /// Data Type: string - System.String
        /// </summary>
        public string SequenceContext
        {
            get
            {
                return ManagementObject["SequenceContext"] as string;
            }
            set
            {
                ManagementObject["SequenceContext"] = value;
            }
        }

        /// <summary>
        /// WMI Property: SequenceNumber
        /// Data Type: long - System.UInt64
        /// </summary>
        public long? SequenceNumber
        {
            get
            {
                return ManagementObject["SequenceNumber"] != null ? Convert.ToInt64(ManagementObject["SequenceNumber"]) : (long?)null;
            }
            set
            {
                ManagementObject["SequenceNumber"] = value;
            }
        }

        /// <summary>
        /// WMI Property: SourceInstance
        /// Data Type: object - System.Management.ManagementBaseObject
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
        /// WMI Property: SourceInstanceHost
        /// Data Type: string - System.String
        /// </summary>
        public string SourceInstanceHost
        {
            get
            {
                return ManagementObject["SourceInstanceHost"] as string;
            }
            set
            {
                ManagementObject["SourceInstanceHost"] = value;
            }
        }

        /// <summary>
        /// WMI Property: SourceInstanceModelPath
        /// Data Type: string - System.String
        /// </summary>
        public string SourceInstanceModelPath
        {
            get
            {
                return ManagementObject["SourceInstanceModelPath"] as string;
            }
            set
            {
                ManagementObject["SourceInstanceModelPath"] = value;
            }
        }

        /// <summary>
        /// Method: Enumerates all CIM_InstDeletion instances.
        /// </summary>
        /// <param name="computerName">Target computer for the WMI query</param>
        /// <param name="filter">Additional filter to refine WMI query</param>
        /// <param name="connectTimeout">ManagementObjectSearcher.Options.Timeout value, in minutes</param>
        /// <returns>Collection of CIM_InstDeletion</returns>
        public static IList<CIM_InstDeletion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_InstDeletion> collection = new List<CIM_InstDeletion>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            string wmiQuery = "select * from CIM_InstDeletion";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery = wmiQuery + " where " + filter; }
            var query = new ObjectQuery(wmiQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject wmiObj in searcher.Get())
            {
                collection.Add(new CIM_InstDeletion(wmiObj));
            }
            return collection;
        }
    }
}
