/*
 * Gives typed access to CIM_InstCreation indication objects and loads them from Root\WMI on a
 * chosen machine. GetInstances connects, queries every instance or only those passing a WQL
 * condition, and returns one wrapper per result. The properties then read and write the wrapped
 * object by property name, converting the indication time from its DMTF string form when it is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class CIM_InstCreation
    {
        /// <summary>
        /// Backing object for every property below; it must be non-null before any of them is
        /// touched.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string[] CorrelatedIndications
        {
            get { return ManagementObject["CorrelatedIndications"] as string[]; }
			set { ManagementObject["CorrelatedIndications"] = value; }
        }


        public string IndicationFilterName
        {
            get { return ManagementObject["IndicationFilterName"] as string; }
			set { ManagementObject["IndicationFilterName"] = value; }
        }


        public string IndicationIdentifier
        {
            get { return ManagementObject["IndicationIdentifier"] as string; }
			set { ManagementObject["IndicationIdentifier"] = value; }
        }


        /// <summary>
        /// WMI stores the time as a DMTF date-time string, which ManagementDateTimeConverter turns
        /// into a local DateTime; an unset property returns null without calling the converter.
        /// </summary>
        public DateTime? IndicationTime
        {
            get { return (ManagementObject["IndicationTime"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string) : (DateTime?)null; }
			set { ManagementObject["IndicationTime"] = value; }
        }


        public string OtherSeverity
        {
            get { return ManagementObject["OtherSeverity"] as string; }
			set { ManagementObject["OtherSeverity"] = value; }
        }


        public UInt32? PerceivedSeverity
        {
            get { return ManagementObject["PerceivedSeverity"] as UInt32?; }
			set { ManagementObject["PerceivedSeverity"] = value; }
        }


        public string SequenceContext
        {
            get { return ManagementObject["SequenceContext"] as string; }
			set { ManagementObject["SequenceContext"] = value; }
        }


        /// <summary>
        /// Read as Int64?, so a value stored under any other boxed type reads back as null.
        /// </summary>
        public Int64? SequenceNumber
        {
            get { return ManagementObject["SequenceNumber"] as Int64?; }
			set { ManagementObject["SequenceNumber"] = value; }
        }


        /// <summary>
        /// Returned uncast, so the caller gets whatever type WMI supplies for this property and
        /// must cast it.
        /// </summary>
        public object SourceInstance
        {
            get { return ManagementObject["SourceInstance"]; }
			set { ManagementObject["SourceInstance"] = value; }
        }


        public string SourceInstanceHost
        {
            get { return ManagementObject["SourceInstanceHost"] as string; }
			set { ManagementObject["SourceInstanceHost"] = value; }
        }


        public string SourceInstanceModelPath
        {
            get { return ManagementObject["SourceInstanceModelPath"] as string; }
			set { ManagementObject["SourceInstanceModelPath"] = value; }
        }




        /// <summary>
        /// Stores the object as given; no check is made that it is a CIM_InstCreation instance.
        /// </summary>
        public CIM_InstCreation(ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// Defaults query the local machine with no filter and a 20-minute query limit; the result
        /// is empty, not null, when no instance matches.
        /// </summary>
        public static IList<CIM_InstCreation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var managementObjectList = new List<CIM_InstCreation>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting before querying makes connection or access failures throw at this point.
            managementScope.Connect(); 
            var queryString = "select * from CIM_InstCreation";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text becomes the where clause without change, so it must be valid WQL
                // for this class.
                queryString += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // Minutes, not seconds: new TimeSpan(0, 20, 0) is twenty minutes.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            
            // Each query result becomes one wrapper, so the list length equals the number of
            // matching instances.
            foreach(ManagementObject managementObject in managementObjectSearcher.Get())
            {
                managementObjectList.Add(new CIM_InstCreation(managementObject));
            }

            return managementObjectList;
        }
    }
}
