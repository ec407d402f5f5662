/*
 * Wraps one WMI instance of the formatted job object details performance class and exposes each of
 * its properties as a typed get/set pair that reads and writes the wrapped ManagementObject by
 * property name. The static GetInstances method connects to root\cimv2 on a chosen machine, runs a
 * WQL select with an optional where clause, and wraps every returned object in this class. Every
 * property goes through the indexer of the held ManagementObject, so a wrapper must be built
 * around a non-null object before any property is touched. No code in this class calls Put, so
 * setters only change the wrapped object in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
		
namespace MelvoTro.root.cimv2
{


	// Namespace: root\CIMV2
	// Class: Win32_PerfFormattedData_PerfProc_JobObjectDetails
		
	public class Win32_PerfFormattedData_PerfProc_JobObjectDetails
    {

		// The ManagementObject that this class wraps
		public ManagementObject ManagementObject {get; set;}

		//  Description:A one line, text based description of the object. Values are frequently derived from the object's name, description, status, etc. Not all objects support this property.	Type :  string
		public string Caption {
			get
			{
				// The "as string" cast returns null when the property holds null or a value that
				// is not a string; it does not throw.
				return ManagementObject["Caption"] as string;
			}
			set 
			{
				// Assigning null stores null for this property in the wrapped object.
				ManagementObject["Caption"] = value;
			}
		}

		//  Type :  ulong
		public System.Nullable<ulong> CreatingProcessID {
			get
			{
				// The "as" cast to a nullable ulong succeeds only when the boxed value is exactly
				// a ulong; for example, a boxed uint 42 would come back as null, not 42. The other
				// ulong getters below follow the same rule.
				return ManagementObject["CreatingProcessID"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["CreatingProcessID"] = value;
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
		public System.Nullable<ulong> ElapsedTime {
			get
			{
				return ManagementObject["ElapsedTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["ElapsedTime"] = value;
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

		// Type :  uint
		public System.Nullable<uint> HandleCount {
			get
			{
				// This getter yields a value only when WMI boxes the property as a uint; a boxed
				// ulong or int would read as null.
				return ManagementObject["HandleCount"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["HandleCount"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IDProcess {
			get
			{
				return ManagementObject["IDProcess"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IDProcess"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IODataBytesPersec {
			get
			{
				return ManagementObject["IODataBytesPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IODataBytesPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IODataOperationsPersec {
			get
			{
				return ManagementObject["IODataOperationsPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IODataOperationsPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IOOtherBytesPersec {
			get
			{
				return ManagementObject["IOOtherBytesPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IOOtherBytesPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IOOtherOperationsPersec {
			get
			{
				return ManagementObject["IOOtherOperationsPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IOOtherOperationsPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IOReadBytesPersec {
			get
			{
				return ManagementObject["IOReadBytesPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IOReadBytesPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IOReadOperationsPersec {
			get
			{
				return ManagementObject["IOReadOperationsPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IOReadOperationsPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IOWriteBytesPersec {
			get
			{
				return ManagementObject["IOWriteBytesPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IOWriteBytesPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> IOWriteOperationsPersec {
			get
			{
				return ManagementObject["IOWriteOperationsPersec"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["IOWriteOperationsPersec"] = value;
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

		// Type :  uint
		public System.Nullable<uint> PageFaultsPersec {
			get
			{
				// Like the other uint getters, a missing or null property and a value of a
				// different boxed type both come back as null, so callers cannot tell these cases
				// apart from the result.
				return ManagementObject["PageFaultsPersec"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["PageFaultsPersec"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> PageFileBytes {
			get
			{
				return ManagementObject["PageFileBytes"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["PageFileBytes"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> PageFileBytesPeak {
			get
			{
				return ManagementObject["PageFileBytesPeak"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["PageFileBytesPeak"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> PercentPrivilegedTime {
			get
			{
				return ManagementObject["PercentPrivilegedTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["PercentPrivilegedTime"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> PercentProcessorTime {
			get
			{
				return ManagementObject["PercentProcessorTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["PercentProcessorTime"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> PercentUserTime {
			get
			{
				return ManagementObject["PercentUserTime"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["PercentUserTime"] = value;
			}
		}

		// Type :  uint
		public System.Nullable<uint> PoolNonpagedBytes {
			get
			{
				return ManagementObject["PoolNonpagedBytes"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["PoolNonpagedBytes"] = value;
			}
		}

		// Type :  uint
		public System.Nullable<uint> PoolPagedBytes {
			get
			{
				return ManagementObject["PoolPagedBytes"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["PoolPagedBytes"] = value;
			}
		}

		// Type :  uint
		public System.Nullable<uint> PriorityBase {
			get
			{
				return ManagementObject["PriorityBase"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["PriorityBase"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> PrivateBytes {
			get
			{
				return ManagementObject["PrivateBytes"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["PrivateBytes"] = value;
			}
		}

		// Type :  uint
		public System.Nullable<uint> ThreadCount {
			get
			{
				return ManagementObject["ThreadCount"] as System.Nullable<uint>;
			}
			set 
			{
				ManagementObject["ThreadCount"] = value;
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
		public System.Nullable<ulong> VirtualBytes {
			get
			{
				return ManagementObject["VirtualBytes"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["VirtualBytes"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> VirtualBytesPeak {
			get
			{
				return ManagementObject["VirtualBytesPeak"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["VirtualBytesPeak"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> WorkingSet {
			get
			{
				return ManagementObject["WorkingSet"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["WorkingSet"] = value;
			}
		}

		// Type :  ulong
		public System.Nullable<ulong> WorkingSetPeak {
			get
			{
				return ManagementObject["WorkingSetPeak"] as System.Nullable<ulong>;
			}
			set 
			{
				ManagementObject["WorkingSetPeak"] = value;
			}
		}

		/// <summary>
		/// Keeps the passed object as is, with no null check; a null here surfaces later as an
		/// exception on the first property access.
		/// </summary>
		public Win32_PerfFormattedData_PerfProc_JobObjectDetails(ManagementObject obj)
        {
            ManagementObject = obj;
        }

		// Returns a list of all instances of this class
		public static IList<Win32_PerfFormattedData_PerfProc_JobObjectDetails> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            // Filled in enumeration order below; if the query matches nothing, the caller gets an
            // empty list, not null.
            var managementObjectList = new List<Win32_PerfFormattedData_PerfProc_JobObjectDetails>();
		    // The path is built by plain concatenation: the default "." gives \\.\root\cimv2 on
		    // the local machine, while "host1" gives \\host1\root\cimv2.
		    ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting explicitly means that a failure to reach the machine or namespace throws
            // here, before any query text is built or run.
            scope.Connect();
			
            // Selects every property, so all the getters above can find their names in each
            // returned object.
            string pathString = "select * from Win32_PerfFormattedData_PerfProc_JobObjectDetails";
			// The filter is inserted as given after " where ", so it must be a valid WQL
			// condition; for example, "Name = 'x'" produces "select * from
			// Win32_PerfFormattedData_PerfProc_JobObjectDetails where Name = 'x'". A null or empty
			// filter leaves the query without a where clause.
			if (!String.IsNullOrEmpty(filter))
			    pathString += " where "+filter;
			
            ObjectQuery objectQuery = new ObjectQuery(pathString);
            // The searcher is disposed when this block ends, after all results have been wrapped.
            using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 allows 20 minutes. Because it is set after Connect has already
                // run, it does not bound the connection step.
                objectSearcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

                // The results are enumerated inside this using block, so the collection is
                // released only after every item has been added to the list.
                using (ManagementObjectCollection results = objectSearcher.Get())
                foreach(ManagementObject wmiObject in results)
                {
                    // Each result gets its own wrapper that holds the enumerated ManagementObject
                    // directly rather than a copy of its values.
                    managementObjectList.Add(new Win32_PerfFormattedData_PerfProc_JobObjectDetails(wmiObject));
                }
            }

            // Returns the concrete List typed as IList, so callers can still add or remove
            // entries.
            return managementObjectList;
        }
	    
		
    }
}
