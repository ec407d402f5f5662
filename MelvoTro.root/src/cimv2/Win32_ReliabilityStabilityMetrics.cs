/*
 * Wraps WMI Win32_ReliabilityStabilityMetrics instances, converting the three measurement
 * timestamps from WMI datetime strings to DateTime and exposing the stability index as a nullable
 * double. GetInstances queries root\cimv2 with an optional filter and wraps each result.
 * GetRecordCount instead calls the class's GetRecordCount method through a ManagementClass and
 * wraps the output parameters in a nested type whose RecordCount and ReturnValue read from that
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_ReliabilityStabilityMetrics
    {
        public ManagementObject ManagementObject { get; set; }
		public DateTime? EndMeasurementDate
		{
			get
			{
                // The null check guards the conversion: a missing date returns null instead of
                // passing null to ManagementDateTimeConverter.ToDateTime.
                if(ManagementObject["EndMeasurementDate"] != null) {
                    // ToDateTime parses the DMTF datetime string form that WMI uses, such as
                    // yyyymmddHHMMSS.mmmmmmsUUU, into a DateTime.
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["EndMeasurementDate"] as string);
                }
                return null;
			}
			set
			{
				ManagementObject["EndMeasurementDate"] = value;
			}
		}
		public string RelID
		{
			get
			{
				return ManagementObject["RelID"] as string;
			}
			set
			{
				ManagementObject["RelID"] = value;
			}
		}
		public DateTime? StartMeasurementDate
		{
			get
			{
                if(ManagementObject["StartMeasurementDate"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["StartMeasurementDate"] as string);
                }
                return null;
			}
			set
			{
				ManagementObject["StartMeasurementDate"] = value;
			}
		}
		public double? SystemStabilityIndex
		{
			get
			{
				// The index is read as double?; a value boxed as any other type reads as null.
				return ManagementObject["SystemStabilityIndex"] as double?;
			}
			set
			{
				ManagementObject["SystemStabilityIndex"] = value;
			}
		}
		public DateTime? TimeGenerated
		{
			get
			{
                if(ManagementObject["TimeGenerated"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeGenerated"] as string);
                }
                return null;
			}
			set
			{
				ManagementObject["TimeGenerated"] = value;
			}
		}
		public Win32_ReliabilityStabilityMetrics(ManagementObject obj) => ManagementObject = obj;
        public static IList<Win32_ReliabilityStabilityMetrics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<Win32_ReliabilityStabilityMetrics>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from Win32_ReliabilityStabilityMetrics";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query with the minute-based timeout set above.
            var objectCollection = searcher.Get();

            foreach (ManagementObject obj in objectCollection)
            {
                Instances.Add(new Win32_ReliabilityStabilityMetrics(obj));
            }
            
            return Instances;
        }
  
        /// <summary>
        /// Holds the output parameters of a GetRecordCount call; its properties read and write the
        /// wrapped ManagementBaseObject by name.
        /// </summary>
        public class Win32_ReliabilityStabilityMetrics_GetRecordCountReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public uint? RecordCount
            {
                get
                {
                    return ManagementBaseObject["RecordCount"] as uint?;
                }
                set
                {
                    ManagementBaseObject["RecordCount"] = value;
                }
            }
            public uint? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public Win32_ReliabilityStabilityMetrics_GetRecordCountReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
        
        public static Win32_ReliabilityStabilityMetrics_GetRecordCountReturnValue GetRecordCount(string computerName = ".")
        {
            // Invoking through a ManagementClass calls the method on the class itself, with no
            // instance query beforehand.
            ManagementClass mc = new ManagementClass(@"\\" + computerName + @"\:Win32_ReliabilityStabilityMetrics");
            // GetMethodParameters returns the input parameter object for the method, which is
            // passed on unchanged because no values are set on it.
            ManagementBaseObject inParams = mc.GetMethodParameters("GetRecordCount");
            // InvokeMethod with null options runs the call synchronously and returns its output
            // parameters, which the wrapper exposes as RecordCount and ReturnValue.
            var outParams = mc.InvokeMethod("GetRecordCount", inParams, null);
            return new Win32_ReliabilityStabilityMetrics_GetRecordCountReturnValue(outParams);
        }
    }
}
