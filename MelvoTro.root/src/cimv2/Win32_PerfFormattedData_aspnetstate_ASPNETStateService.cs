namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management;  
    /// <summary>
    /// 
    /// Class Win32_PerfFormattedData_aspnetstate_ASPNETStateService
    /// 
    /// CompKind: WMI 
    /// NameSpace: root\cimv2 
    /// ServerName: .
    /// 
    /// OriginClass: Win32_PerfFormattedData_aspnetstate_ASPNETStateService
    /// DerivedClasses:  
    /// Keys: Name
    /// 
    /// The Win32_PerfFormattedData_aspnetstate_ASPNETStateService provides state server performance and session management information for the aspnetstate.exe (WOW6432_2.0) session state management application.
    /// </summary>
    public class Win32_PerfFormattedData_aspnetstate_ASPNETStateService
    {
        
        /// <summary>
        /// CTOR
        /// </summary>
        public Win32_PerfFormattedData_aspnetstate_ASPNETStateService(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Internal management object
        /// </summary>
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        /// <summary>
        /// Property Caption.
        /// 
        /// Type: String
        /// Write: False
        /// Description: Short description of the object.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        /// Property Description.
        /// 
        /// Type: String
        /// Write: False
        /// Description: Description of the object.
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
        /// Property Frequency_Object.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: Specifies a time unit, expressed as a whole number, used by a timer to compute the elapsed time. If exact timing is required, the formula used to calculate durations and times based on PerfTime uses a decimal representation. For example, to calculate elapsed (difference) time between two timing intervals, you use Ax - Bx / Cy - Dy.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        /// <summary>
        /// Property Frequency_PerfTime.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: Specifies a time unit, expressed as a whole number, used by a timer to compute the elapsed time. If exact timing is required, the formula used to calculate durations and times based on PerfTime uses a decimal representation. For example, to calculate elapsed (difference) time between two timing intervals, you use Ax - Bx / Cy - Dy.
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        /// <summary>
        /// Property Frequency_Sys100NS.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: Specifies a time unit, expressed as a whole number per 100 nanoseconds, used by a timer to compute the elapsed time. If exact timing is required, the formula used to calculate durations and times based on PerfTime uses a decimal representation. For example, to calculate elapsed (difference) time between two timing intervals, you use Ax - Bx / Cy - Dy.
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// Property Name.
        /// 
        /// Type: String
        /// Write: False
        /// Description: Name of the state server instance.
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        /// Property StateServerSessionsAbandoned.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of user sessions that have been explicitly abandoned.
        /// </summary>
        public UInt32? StateServerSessionsAbandoned
        {
            get
            {
                return ManagementObject["StateServerSessionsAbandoned"] as UInt32?;
            }
            set
            {
                ManagementObject["StateServerSessionsAbandoned"] = value;
            }
        }

        /// <summary>
        /// Property StateServerSessionsActive.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Current number of sessions active.
        /// </summary>
        public UInt32? StateServerSessionsActive
        {
            get
            {
                return ManagementObject["StateServerSessionsActive"] as UInt32?;
            }
            set
            {
                ManagementObject["StateServerSessionsActive"] = value;
            }
        }

        /// <summary>
        /// Property StateServerSessionsTimedOut.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of user sessions timed out.
        /// </summary>
        public UInt32? StateServerSessionsTimedOut
        {
            get
            {
                return ManagementObject["StateServerSessionsTimedOut"] as UInt32?;
            }
            set
            {
                ManagementObject["StateServerSessionsTimedOut"] = value;
            }
        }

        /// <summary>
        /// Property StateServerSessionsTotal.
        /// 
        /// Type: UInt32
        /// Write: False
        /// Description: Number of user sessions that have been started.
        /// </summary>
        public UInt32? StateServerSessionsTotal
        {
            get
            {
                return ManagementObject["StateServerSessionsTotal"] as UInt32?;
            }
            set
            {
                ManagementObject["StateServerSessionsTotal"] = value;
            }
        }

        /// <summary>
        /// Property Timestamp_Object.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: WMI knows how to determine the number of seconds between two timing intervals, but it lacks the information to compute the duration of a single timing interval. Because PerfMon can tolerate dealing with a single interval of time, WMI adds this property to the PerfMon timer classes to aid in the calculation. WMI begins each timing interval when the provider obtains this property.
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        /// <summary>
        /// Property Timestamp_PerfTime.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: WMI knows how to determine the number of seconds between two timing intervals, but it lacks the information to compute the duration of a single timing interval. Because PerfMon can tolerate dealing with a single interval of time, WMI adds this property to the PerfMon timer classes to aid in the calculation. WMI begins each timing interval when the provider obtains this property.
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        /// <summary>
        /// Property Timestamp_Sys100NS.
        /// 
        /// Type: UInt64
        /// Write: False
        /// Description: WMI knows how to determine the number of seconds between two timing intervals, but it lacks the information to compute the duration of a single timing interval. Because PerfMon can tolerate dealing with a single interval of time, WMI adds this property to the PerfMon timer classes to aid in the calculation. WMI begins each timing interval when the provider obtains this property.
        /// </summary>
        public UInt64? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        /// <summary>
        /// Enumerate all instances of Win32_PerfFormattedData_aspnetstate_ASPNETStateService.
        /// </summary>
        /// <param name="computerName">Optional, name of the remote computer, default is local computer</param>
        /// <param name="filter">Optional, WMI Filter in the format "Property=value"</param>
        /// <param name="connectTimeout">Optional, timeout in seconds, default is 20 seconds</param>
        /// <returns>A list of Win32_PerfFormattedData_aspnetstate_ASPNETStateService instances from the computer</returns>
        public static IList<Win32_PerfFormattedData_aspnetstate_ASPNETStateService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<Win32_PerfFormattedData_aspnetstate_ASPNETStateService>();

            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            var query = $"select * from Win32_PerfFormattedData_aspnetstate_ASPNETStateService";
            if (!string.IsNullOrEmpty(filter)) query += $" where {filter}";
            var queryObj = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, queryObj))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject o in results) collection.Add(new Win32_PerfFormattedData_aspnetstate_ASPNETStateService(o));
                }
            }

            return collection;
        }
    }
}
