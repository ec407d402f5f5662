namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <remarks>
    /// Auto-Generated class.
    /// WmiErr represents extended error information about a WMI or CIM method invocation.
    /// </remarks>
    public class MSFT_WmiError
    {
        /// <summary>
        /// MSFT_WmiError constructor
        /// </summary>
        /// <param name="obj">ManagementObject</param>
        public MSFT_WmiError(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// ManagementObject for the MSFT_WmiError class.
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
        /// WMI Property: error_Category
        /// Data Type: uint - System.UInt32
        /// Values: 
        /// </summary>
        public uint? error_Category
        {
            get
            {
                return ManagementObject["error_Category"] as uint?;
            }
            set
            {
                ManagementObject["error_Category"] = value;
            }
        }

        /// <summary>
        /// WMI Property: error_Code
        /// Data Type: uint - System.UInt32
        /// Values: 
        /// </summary>
        public uint? error_Code
        {
            get
            {
                return ManagementObject["error_Code"] as uint?;
            }
            set
            {
                ManagementObject["error_Code"] = value;
            }
        }

        /// <summary>
        /// WMI Property: error_Type
        /// Data Type: string - System.String
        /// </summary>
        public string error_Type
        {
            get
            {
                return ManagementObject["error_Type"] as string;
            }
            set
            {
                ManagementObject["error_Type"] = value;
            }
        }

        /// <summary>
        /// WMI Property: error_WindowsErrorMessage
        /// Data Type: string - System.String
        /// </summary>
        public string error_WindowsErrorMessage
        {
            get
            {
                return ManagementObject["error_WindowsErrorMessage"] as string;
            }
            set
            {
                ManagementObject["error_WindowsErrorMessage"] = value;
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
        /// WMI Property: OWningEntity
        /// Data Type: string - System.String
        /// </summary>
        public string OWningEntity
        {
            get
            {
                return ManagementObject["OWningEntity"] as string;
            }
            set
            {
                ManagementObject["OWningEntity"] = value;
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
        /// Method: Enumerates all MSFT_WmiError instances.
        /// </summary>
        /// <param name="computerName">Target computer for the WMI query</param>
        /// <param name="filter">Additional filter to refine WMI query</param>
        /// <param name="connectTimeout">ManagementObjectSearcher.Options.Timeout value, in minutes</param>
        /// <returns>Collection of MSFT_WmiError</returns>
        public static IList<MSFT_WmiError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_WmiError> collection = new List<MSFT_WmiError>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            string wmiQuery = "select * from MSFT_WmiError";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery = wmiQuery + " where " + filter; }
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in results)
                    {
                        collection.Add(new MSFT_WmiError(wmiObj));
                    }
                }
            }
            return collection;
        }
    }
}
