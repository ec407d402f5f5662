/*
 * Wraps one WMI object of class CIM_Error so its properties can be read and written as typed C#
 * values, and loads every matching instance from the Root\WMI namespace of a local or remote
 * machine. GetInstances connects to the namespace, builds a WQL query, runs it with a time limit
 * and wraps each result. Each property then reads or writes the wrapped ManagementObject by
 * property name. Nothing is cached, so every get goes straight to the underlying object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class CIM_Error
    {
        /// <summary>
        /// Every property below indexes this object, so it must be set before any of them is used;
        /// if it is null, each get or set throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// The "as UInt32?" cast gives null both when the property holds no value and when WMI
        /// returned it boxed as another numeric type, so a null result does not prove the property
        /// is empty.
        /// </summary>
        public UInt32? CIMStatusCode
        {
            get { return ManagementObject["CIMStatusCode"] as UInt32?; }
			// A set changes only the local copy held in ManagementObject; nothing in this class
			// calls Put, so the value is not written back to WMI.
			set { ManagementObject["CIMStatusCode"] = value; }
        }


        public string CIMStatusCodeDescription
        {
            get { return ManagementObject["CIMStatusCodeDescription"] as string; }
			set { ManagementObject["CIMStatusCodeDescription"] = value; }
        }


        public string ErrorSource
        {
            get { return ManagementObject["ErrorSource"] as string; }
			set { ManagementObject["ErrorSource"] = value; }
        }


        public UInt32? ErrorSourceFormat
        {
            get { return ManagementObject["ErrorSourceFormat"] as UInt32?; }
			set { ManagementObject["ErrorSourceFormat"] = value; }
        }


        public UInt32? ErrorType
        {
            get { return ManagementObject["ErrorType"] as UInt32?; }
			set { ManagementObject["ErrorType"] = value; }
        }


        public string Message
        {
            get { return ManagementObject["Message"] as string; }
			set { ManagementObject["Message"] = value; }
        }


        /// <summary>
        /// Array properties come back as string[] only when WMI supplies a string array; any other
        /// stored type yields null.
        /// </summary>
        public string[] MessageArguments
        {
            get { return ManagementObject["MessageArguments"] as string[]; }
			set { ManagementObject["MessageArguments"] = value; }
        }


        public string MessageID
        {
            get { return ManagementObject["MessageID"] as string; }
			set { ManagementObject["MessageID"] = value; }
        }


        public string OtherErrorSourceFormat
        {
            get { return ManagementObject["OtherErrorSourceFormat"] as string; }
			set { ManagementObject["OtherErrorSourceFormat"] = value; }
        }


        public string OtherErrorType
        {
            get { return ManagementObject["OtherErrorType"] as string; }
			set { ManagementObject["OtherErrorType"] = value; }
        }


        public string OWningEntity
        {
            get { return ManagementObject["OWningEntity"] as string; }
			set { ManagementObject["OWningEntity"] = value; }
        }


        public UInt32? PerceivedSeverity
        {
            get { return ManagementObject["PerceivedSeverity"] as UInt32?; }
			set { ManagementObject["PerceivedSeverity"] = value; }
        }


        public UInt32? ProbableCause
        {
            get { return ManagementObject["ProbableCause"] as UInt32?; }
			set { ManagementObject["ProbableCause"] = value; }
        }


        public string ProbableCauseDescription
        {
            get { return ManagementObject["ProbableCauseDescription"] as string; }
			set { ManagementObject["ProbableCauseDescription"] = value; }
        }


        public string[] RecommendedActions
        {
            get { return ManagementObject["RecommendedActions"] as string[]; }
			set { ManagementObject["RecommendedActions"] = value; }
        }




        /// <summary>
        /// Keeps the given object by reference without checking it; GetInstances always passes
        /// objects taken from query results.
        /// </summary>
        public CIM_Error(ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// computerName "." targets the local machine, filter is appended as a WQL where condition,
        /// and connectTimeout is counted in minutes. Returns an empty list when nothing matches.
        /// </summary>
        public static IList<CIM_Error> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var managementObjectList = new List<CIM_Error>();
            // For computerName "srv1" the scope path becomes \\srv1\Root\WMI.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting first makes an unreachable host or refused access throw here, before any
            // query is built.
            managementScope.Connect(); 
            var queryString = "select * from CIM_Error";
            if (!string.IsNullOrEmpty(filter))
            {
                // For filter "PerceivedSeverity > 2" the query becomes "select * from CIM_Error
                // where PerceivedSeverity > 2"; a null or empty filter leaves the query
                // unfiltered.
                queryString += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // The TimeSpan arguments are hours, minutes and seconds, so the default of 20 limits
            // the query to 20 minutes; this does not bound the Connect call above.
            managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            
            // Results are wrapped in the order WMI yields them, so the list keeps that order.
            foreach(ManagementObject managementObject in managementObjectSearcher.Get())
            {
                managementObjectList.Add(new CIM_Error(managementObject));
            }

            return managementObjectList;
        }
    }
}
