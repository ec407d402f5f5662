/*
 * Wraps MSNdis_QueryPciDeviceCustomProperty instances from a machine's Root\WMI namespace and lets
 * callers invoke the WMI method WmiQueryPciDeviceCustomProperty on one of them. GetInstances must
 * run first to obtain a wrapper bound to a live object. The method call then sends a header
 * object, takes the embedded PciDeviceProperty from the output parameters and wraps it in
 * MSNdis_PciDeviceProperty.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_QueryPciDeviceCustomProperty
    {

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get {
                return ManagementObject["Active"] as bool?;
            } 
            set {
                ManagementObject["Active"] = value;
            } 
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            } 
            set {
                ManagementObject["InstanceName"] = value;
            } 
        }

        public MSNdis_QueryPciDeviceCustomProperty(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_QueryPciDeviceCustomProperty> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_QueryPciDeviceCustomProperty>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = "select * from MSNdis_QueryPciDeviceCustomProperty";
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var mo in queryCollection)
            {
                retVal.Add(new MSNdis_QueryPciDeviceCustomProperty((ManagementObject)mo));
            }

            return retVal;
        }

        public MSNdis_PciDeviceProperty WmiQueryPciDeviceCustomProperty(MSNdis_WmiMethodHeader Header)
        {
            // Obtains the in-parameter object for the method from the class definition, so the
            // names set on it must match the method's declared parameters.
            var inParams = ManagementObject.GetMethodParameters("WmiQueryPciDeviceCustomProperty");
            // A null Header sends null; otherwise the ManagementObject inside the header wrapper
            // is passed as the embedded argument.
            inParams["Header"] = Header == null ? null : Header.ManagementObject;
            // Runs the method on this instance and waits for it; a failure of the WMI call
            // surfaces as an exception from InvokeMethod.
            var outParams = ManagementObject.InvokeMethod("WmiQueryPciDeviceCustomProperty", inParams, null);
            
            // The cast gives null when the output value is missing or is not an embedded object.
            var embedded = outParams["PciDeviceProperty"] as ManagementBaseObject;
            // A missing result returns null rather than an empty wrapper. Otherwise the embedded
            // object is passed to ToInstance with the fixed path \\.\Root\WMI, and that result is
            // wrapped.
            return embedded == null ? null : new MSNdis_PciDeviceProperty(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }

    }
}
