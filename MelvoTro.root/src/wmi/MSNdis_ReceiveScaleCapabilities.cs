/*
 * Wraps instances of the WMI class MSNdis_ReceiveScaleCapabilities and exposes its
 * WmiQueryReceiveScaleCapabilities method for one adapter. GetInstances opens root\WMI on the
 * named machine, runs a select with an optional where clause, and wraps each result. The method
 * call then runs on that wrapped ManagementObject. Only Active and InstanceName are mapped as
 * properties, so in this class the capability data comes only through the method call.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_ReceiveScaleCapabilities
    {
        /// <summary>
        /// This property is public and settable. Replacing it points every property and the method
        /// at another WMI instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        public MSNdis_ReceiveScaleCapabilities(ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_ReceiveScaleCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_ReceiveScaleCapabilities> entries = new List<MSNdis_ReceiveScaleCapabilities>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_ReceiveScaleCapabilities";
            if (!string.IsNullOrEmpty(filter))
            {
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout fills the minutes field of the TimeSpan, so 20 means a 20-minute
            // limit.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_ReceiveScaleCapabilities(obj));
            }
            return entries;
        }

        ///<summary>Method <c>WmiQueryReceiveScaleCapabilities</c> is mapped to WMI method WmiQueryReceiveScaleCapabilities </summary>
        public MSNdis_WmiReceiveScaleCapabilities WmiQueryReceiveScaleCapabilities(MSNdis_WmiMethodHeader Header)
        {
            // The parameter template comes from the class definition. Header's ManagementObject
            // goes into it, the method runs on this instance, and the embedded RssCaps output is
            // copied into an MSNdis_WmiReceiveScaleCapabilities, or gives null when missing.
            var methodParams = this.ManagementObject.GetMethodParameters("WmiQueryReceiveScaleCapabilities");
            methodParams["Header"] = Header == null ? null : Header.ManagementObject;
            var embedded = this.ManagementObject.InvokeMethod("WmiQueryReceiveScaleCapabilities", methodParams, null)["RssCaps"] as ManagementBaseObject;
            return embedded == null ? null : new MSNdis_WmiReceiveScaleCapabilities(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
