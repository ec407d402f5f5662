using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
		
namespace MelvoTro.root.cimv2
{


	// Namespace: root\CIMV2
	// Class: Win32_PerfFormattedData_PerfProc_JobObject
		
	public class Win32_PerfFormattedData_PerfProc_JobObject
    {

		// The ManagementObject that this class wraps
		public ManagementObject ManagementObject {get; set;}

		//  Description:A one line, text based description of the object. Values are frequently derived from the object's name, description, status, etc. Not all objects support this property.	Type :  string
		public string Caption {
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set 
			{
				ManagementObject["Caption"] = value;
			}
		}

		//  Type :  ulong
		public System.Nullable<ulong> CurrentPercentKernelModeTime {
			get
			{
				return ManagementObject["CurrentPercentKernelModeTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["CurrentPercentKernelModeTime"] = value;
			}
		}

		//  Type :  ulong
		public System.Nullable<ulong> CurrentPercentProcessorTime {
			get
			{
				return ManagementObject["CurrentPercentProcessorTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["CurrentPercentProcessorTime"] = value;
			}
		}

		//  Type :  ulong
		public System.Nullable<ulong> CurrentPercentUserModeTime {
			get
			{
				return ManagementObject["CurrentPercentUserModeTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["CurrentPercentUserModeTime"] = value;
			}
		}

		//  Description:A textual description of the object.	Type :  string
		public string Description {
			get
			{
				return ManagementObject["Description"] as string;
			}
			set 
			{
				ManagementObject["Description"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> Frequency_Object {
			get
			{
				return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["Frequency_Object"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> Frequency_PerfTime {
			get
			{
				return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["Frequency_PerfTime"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> Frequency_Sys100NS {
			get
			{
				return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["Frequency_Sys100NS"] = value;
			}
		}

		//  Description:The name used to identify this job object.An instance name can be a WBEM Uniform Resource Locator (URL) value that points to an instance.An instance name can also be a simple string that contains the instance property values.See GetObject and the specific provider type for WBEM URL and instance name formatting.	Type :  string
		public string Name {
			get
			{
				return ManagementObject["Name"] as string;
			}
			set 
			{
				ManagementObject["Name"] = value;
			}
		}

		// <summary>
		// Gets or sets the value of the PagesPerSec property. 
		// The rate at which the jobobject is reading and writing to disk. This property displays the difference between the values observed in the last two samples, divided by the duration of the sample interval.
		// </summary>
		// Type :  uint
		public System.Nullable<uint> PagesPerSec {
			get
			{
				return ManagementObject["PagesPerSec"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["PagesPerSec"] = value;
			}
		}

		// Type :  uint
		public System.Nullable<uint> ProcessCountActive {
			get
			{
				return ManagementObject["ProcessCountActive"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["ProcessCountActive"] = value;
			}
		}

		// Type :  uint
		public System.Nullable<uint> ProcessCountTerminated {
			get
			{
				return ManagementObject["ProcessCountTerminated"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["ProcessCountTerminated"] = value;
			}
		}

		// Type :  uint
		public System.Nullable<uint> ProcessCountTotal {
			get
			{
				return ManagementObject["ProcessCountTotal"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["ProcessCountTotal"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> ThisPeriodmSecKernelMode {
			get
			{
				return ManagementObject["ThisPeriodmSecKernelMode"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["ThisPeriodmSecKernelMode"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> ThisPeriodmSecProcessor {
			get
			{
				return ManagementObject["ThisPeriodmSecProcessor"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["ThisPeriodmSecProcessor"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> ThisPeriodmSecUserMode {
			get
			{
				return ManagementObject["ThisPeriodmSecUserMode"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["ThisPeriodmSecUserMode"] = value;
			}
		}

		//  Type :  ulong
		public System.Nullable<ulong> Timestamp_Object {
			get
			{
				return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["Timestamp_Object"] = value;
			}
		}

		//  Type :  ulong
		public System.Nullable<ulong> Timestamp_PerfTime {
			get
			{
				return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["Timestamp_PerfTime"] = value;
			}
		}

		//  Type :  ulong
		public System.Nullable<ulong> Timestamp_Sys100NS {
			get
			{
				return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["Timestamp_Sys100NS"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> TotalmSecKernelMode {
			get
			{
				return ManagementObject["TotalmSecKernelMode"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["TotalmSecKernelMode"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> TotalmSecProcessor {
			get
			{
				return ManagementObject["TotalmSecProcessor"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["TotalmSecProcessor"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> TotalmSecUserMode {
			get
			{
				return ManagementObject["TotalmSecUserMode"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["TotalmSecUserMode"] = value;
			}
		}

		public Win32_PerfFormattedData_PerfProc_JobObject(ManagementObject obj)
        {
            ManagementObject = obj;
        }

		// Returns a list of all instances of this class
		public static IList<Win32_PerfFormattedData_PerfProc_JobObject> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var managementObjectList = new List<Win32_PerfFormattedData_PerfProc_JobObject>();
		    ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
			
            string pathString = "select * from Win32_PerfFormattedData_PerfProc_JobObject";
			if (!String.IsNullOrEmpty(filter))
			    pathString += " where "+filter;
			
            ObjectQuery objectQuery = new ObjectQuery(pathString);
            using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                objectSearcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

                using (ManagementObjectCollection results = objectSearcher.Get())
                foreach(ManagementObject wmiObject in results)
                {
                    managementObjectList.Add(new Win32_PerfFormattedData_PerfProc_JobObject(wmiObject));
                }
            }

            return managementObjectList;
        }
	    
		
    }
}
