namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <remarks>
    /// Auto-Generated class.
    /// Error information that contains details including a unique error identifier and any pertinent data to explain the error. CIM_Error is designed to provide support for delivery of semstore messages.
    /// </remarks>
    public class CIM_Error
    {
        /// <summary>
        /// CIM_Error constructor
        /// </summary>
        /// <param name="obj">ManagementObject</param>
        public CIM_Error(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// ManagementObject for the CIM_Error class.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// WMI Property: CIMStatusCode
        /// Data Type: uint - System.UInt32
        /// Values: 
        /// </summary>
        public uint? CIMStatusCode
        {
            get
            {
                return ManagementObject["CIMStatusCode"] as uint?;
            }
            set
            {
                ManagementObject["CIMStatusCode"] = value;
            }
        }

        /// <summary>
        /// WMI Property: CIMStatusCodeDescription
        /// Data Type: string - System.String
        /// </summary>
        public string CIMStatusCodeDescription
        {
            get
            {
                return ManagementObject["CIMStatusCodeDescription"] as string;
            }
            set
            {
                ManagementObject["CIMStatusCodeDescription"] = value;
            }
        }

        /// <summary>
        /// WMI Property: ErrorSource
        /// Data Type: string - System.String
        /// </summary>
        public string ErrorSource
        {
            get
            {
                return ManagementObject["ErrorSource"] as string;
            }
            set
            {
                ManagementObject["ErrorSource"] = value;
            }
        }

        /// <summary>
        /// WMI Property: ErrorSourceFormat
        /// Data Type: uint - System.UInt16
        /// Values: 
        /// </summary>
        public uint? ErrorSourceFormat
        {
            get
            {
                return ManagementObject["ErrorSourceFormat"] != null ? Convert.ToUInt32(ManagementObject["ErrorSourceFormat"]) : (uint?)null;
            }
            set
            {
                ManagementObject["ErrorSourceFormat"] = value;
            }
        }

        /// <summary>
        /// WMI Property: ErrorType
        /// Data Type: uint - System.UInt16
        /// Values: 
        /// </summary>
        public uint? ErrorType
        {
            get
            {
                return ManagementObject["ErrorType"] != null ? Convert.ToUInt32(ManagementObject["ErrorType"]) : (uint?)null;
            }
            set
            {
                ManagementObject["ErrorType"] = value;
            }
        }

        /// <summary>
        /// WMI Property: Message
        /// Data Type: string - System.String
        /// </summary>
        public string Message
        {
            get
            {
                return ManagementObject["Message"] as string;
            }
            set
            {
                ManagementObject["Message"] = value;
            }
        }

        /// <summary>
        /// WMI Property: MessageArguments
        /// Data Type: string[] - System.String
        /// </summary>
        public string[] MessageArguments
        {
            get
            {
                return ManagementObject["MessageArguments"] as string[];
            }
            set
            {
                ManagementObject["MessageArguments"] = value;
            }
        }

        /// <summary>
        /// WMI Property: MessageID
        /// Data Type: string - System.String
        /// </summary>
        public string MessageID
        {
            get
            {
                return ManagementObject["MessageID"] as string;
            }
            set
            {
                ManagementObject["MessageID"] = value;
            }
        }

        /// <summary>
        /// WMI Property: OtherErrorSourceFormat
        /// Data Type: string - System.String
        /// </summary>
        public string OtherErrorSourceFormat
        {
            get
            {
                return ManagementObject["OtherErrorSourceFormat"] as string;
            }
            set
            {
                ManagementObject["OtherErrorSourceFormat"] = value;
            }
        }

        /// <summary>
        /// WMI Property: OtherErrorType
        /// Data Type: string - System.String
        /// </summary>
        public string OtherErrorType
        {
            get
            {
                return ManagementObject["OtherErrorType"] as string;
            }
            set
            {
                ManagementObject["OtherErrorType"] = value;
            }
        }

        /// <summary>
        /// WMI Property: OwningEntity
        /// Data Type: string - System.String
        /// </summary>
        public string OwningEntity
        {
            get
            {
                return ManagementObject["OwningEntity"] as string;
            }
            set
            {
                ManagementObject["OwningEntity"] = value;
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
        /// WMI Property: ProbableCause
        /// Data Type: uint - System.UInt16
        /// Values: 
        /// </summary>
        public uint? ProbableCause
        {
            get
            {
                return ManagementObject["ProbableCause"] != null ? Convert.ToUInt32(ManagementObject["ProbableCause"]) : (uint?)null;
            }
            set
            {
                ManagementObject["ProbableCause"] = value;
            }
        }

        /// <summary>
        /// WMI Property: ProbableCauseDescription
        /// Data Type: string - System.String
        /// </summary>
        public string ProbableCauseDescription
        {
            get
            {
                return ManagementObject["ProbableCauseDescription"] as string;
            }
            set
            {
                ManagementObject["ProbableCauseDescription"] = value;
            }
        }

        /// <summary>
        /// WMI Property: RecommendedActions
        /// Data Type: string[] - System.String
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
        /// Method: Enumerates all CIM_Error instances.
        /// </summary>
        /// <param name="computerName">Target computer for the WMI query</param>
        /// <param name="filter">Additional filter to refine WMI query</param>
        /// <param name="connectTimeout">ManagementObjectSearcher.Options.Timeout value, in minutes</param>
        /// <returns>Collection of CIM_Error</returns>
        public static IList<CIM_Error> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_Error> collection = new List<CIM_Error>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            string wmiQuery = "select * from CIM_Error";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery = wmiQuery + " where " + filter; }
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in results)
                    {
                        collection.Add(new CIM_Error(wmiObj));
                    }
                }
            }
            return collection;
        }
    }
}
