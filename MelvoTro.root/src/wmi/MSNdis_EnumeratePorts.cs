/*
 * Wraps MSNdis_EnumeratePorts objects from Root\WMI and calls their WmiEnumeratePorts method.
 * GetInstances supplies the wrapped instances. These must exist before WmiEnumeratePorts can run,
 * because that method invokes on the stored ManagementObject and wraps the embedded result.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_EnumeratePorts
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active 
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string InstanceName 
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public MSNdis_EnumeratePorts(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Connects, builds the query with an optional where clause, sets a timeout in minutes, and
        /// wraps each result.
        /// </summary>
        public static IList<MSNdis_EnumeratePorts> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_EnumeratePorts>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_EnumeratePorts";
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                retList.Add(new MSNdis_EnumeratePorts((ManagementObject)obj));
            }
            return retList;
        }
        public MSNdis_PortArray WmiEnumeratePorts(MSNdis_WmiMethodHeader Header)
        {
            var mParams = ManagementObject.GetMethodParameters("WmiEnumeratePorts");
            // A null header is passed to WMI as null rather than causing a throw.
            mParams["Header"] = Header == null ? null : Header.ManagementObject;
            var result = ManagementObject.InvokeMethod("WmiEnumeratePorts", mParams, null);
            // The Ports output is read as an embedded object; if it is null or of another type,
            // the method returns null.
            var embedded = result["Ports"] as ManagementBaseObject;
            // The conversion always uses the local \\.\Root\WMI path, even when this instance came
            // from another computer.
            return embedded == null ? null : new MSNdis_PortArray(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
