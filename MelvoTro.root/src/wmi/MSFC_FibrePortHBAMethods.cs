/*
 * Exposes one MSFC_FibrePortHBAMethods object from root\WMI through Active and InstanceName, plus
 * a ResetStatistics call on that object. GetInstances finds and wraps the instances first.
 * ResetStatistics then fetches the method's input parameters from the wrapped object, invokes the
 * method, and wraps the returned object in the nested
 * MSFC_FibrePortHBAMethods_ResetStatisticsReturnValue class.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="MSFC_FibrePortHBAMethods">MSFC_FibrePortHBAMethods Class</summary>
    public class MSFC_FibrePortHBAMethods
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="MSFC_FibrePortHBAMethods.Active">MSFC_FibrePortHBAMethods.Active Property</summary>
        public System.Boolean? Active
        {
            get
            {
                return (ManagementObject["Active"] as System.Boolean?);
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
    
        /// <summary cref="MSFC_FibrePortHBAMethods.InstanceName">MSFC_FibrePortHBAMethods.InstanceName Property</summary>
        public System.String InstanceName
        {
            get
            {
                return (ManagementObject["InstanceName"] as System.String);
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        
        /// <summary cref="MSFC_FibrePortHBAMethods.MSFC_FibrePortHBAMethods(ManagementObject)">MSFC_FibrePortHBAMethods Constructor</summary>
        public MSFC_FibrePortHBAMethods(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary cref="MSFC_FibrePortHBAMethods.GetInstances()">MSFC_FibrePortHBAMethods.GetInstances() Method</summary>
        public static IList<MSFC_FibrePortHBAMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFC_FibrePortHBAMethods> collection = new List<MSFC_FibrePortHBAMethods>();
            
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string queryStr = "select * from MSFC_FibrePortHBAMethods";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is raw WQL appended after where; a null or empty filter returns every
                // instance.
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is used as minutes, so the default 20 yields a 20-minute search
            // timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new MSFC_FibrePortHBAMethods(item));
            }
            
            return collection;
        }
        
        /// <summary>
        /// "ResetStatistics" method.
        /// </summary>
        /// <returns><see cref="MSFC_FibrePortHBAMethods_ResetStatisticsReturnValue"/> object</returns>
        public MSFC_FibrePortHBAMethods_ResetStatisticsReturnValue ResetStatistics() {
            // Asks the wrapped object for the in-parameter object of ResetStatistics; no values
            // are set on it before the call.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ResetStatistics");
            // InvokeMethod runs the method on the instance this wrapper holds, with null options,
            // and its returned out-parameters object is wrapped unchanged; a provider failure
            // surfaces as a ManagementException rather than as a wrapper.
            return new MSFC_FibrePortHBAMethods_ResetStatisticsReturnValue(ManagementObject.InvokeMethod("ResetStatistics", inParams, null));
        }
        
        /// <summary>
        /// "ResetStatistics" method return value.
        /// </summary>
        public class MSFC_FibrePortHBAMethods_ResetStatisticsReturnValue
        {
            /// <summary>
            /// The <see cref="ManagementBaseObject"/> instance.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// Holds the out-parameters object without reading it, so callers inspect
            /// ManagementBaseObject themselves for any result values.
            /// </summary>
            public MSFC_FibrePortHBAMethods_ResetStatisticsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
