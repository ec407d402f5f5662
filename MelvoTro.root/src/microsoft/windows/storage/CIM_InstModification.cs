namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <remarks>
    /// Auto-Generated class.
    /// Indicates one or more changes in the property values of an object.  It includes the previous and new versions of the property values.The relationship between an instance (or the creation of an instance) and the indication being generated for this CIM_InstModification instance can be represented using the CIM_IndicationCorrelation association.
    /// </remarks>
    public class CIM_InstModification
    {
        /// <summary>
        /// CIM_InstModification constructor
        /// </summary>
        /// <param name="obj">ManagementObject</param>
        public CIM_InstModification(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// ManagementObject for the CIM_InstModification class.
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
                ManagementObject["IndicationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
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
        /// WMI Property: PreviousInstance
        /// Data Type: object - System.Management.ManagementBaseObject
        /// </summary>
        public object PreviousInstance
        {
            get
            {
                return ManagementObject["PreviousInstance"];
            }
            set
            {
                ManagementObject["PreviousInstance"] = value;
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
        /// Method: Enumerates all CIM_InstModification instances.
        /// </summary>
        /// <param name="computerName">Target computer for the WMI query</param>
        /// <param name="filter">Additional filter to refine WMI query</param>
        /// <param name="connectTimeout">ManagementObjectSearcher.Options.Timeout value, in minutes</param>
        /// <returns>Collection of CIM_InstModification</returns>
        public static IList<CIM_InstModification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_InstModification> collection = new List<CIM_InstModification>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            string wmiQuery = "select * from CIM_InstModification";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery = wmiQuery + " where " + filter; }
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in results)
                    {
                        collection.Add(new CIM_InstModification(wmiObj));
                    }
                }
            }
            return collection;
        }
    }
}
