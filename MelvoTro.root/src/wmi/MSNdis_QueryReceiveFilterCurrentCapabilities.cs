/*
 * Wraps MSNdis_QueryReceiveFilterCurrentCapabilities instances from Root\WMI. Instances come from
 * GetInstances. The instance method then invokes a WMI method of the same name on the wrapped
 * object, passing a header wrapper. It turns the embedded result object into an
 * MSNdis_ReceiveFilterCapabilities wrapper through CIM_VolatileStorage.ToInstance.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_QueryReceiveFilterCurrentCapabilities
    {
        public ManagementObject ManagementObject { get; set; }


        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }

        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        public MSNdis_QueryReceiveFilterCurrentCapabilities(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_QueryReceiveFilterCurrentCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_QueryReceiveFilterCurrentCapabilities>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            sc.Connect();
            string QueryString = @"select * from MSNdis_QueryReceiveFilterCurrentCapabilities";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_QueryReceiveFilterCurrentCapabilities(m));
            }

            return list;
        }

        /// <summary>
        /// Calls the WMI method on this wrapped instance, so it must come from GetInstances or
        /// another live ManagementObject.
        /// </summary>
        public MSNdis_ReceiveFilterCapabilities WmiQueryReceiveFilterCurrentCapabilities(MSNdis_WmiMethodHeader Header)
        {
            // Fetches the method's in-parameter object, which is filled in before the call.
            var _inParams = ManagementObject.GetMethodParameters(@"WmiQueryReceiveFilterCurrentCapabilities");
// A null Header wrapper passes null as the parameter, not the wrapper itself.
_inParams["Header"] = Header == null ? null : Header.ManagementObject;

            // Passing null options uses the default InvokeMethod options.
            var _result = ManagementObject.InvokeMethod(@"WmiQueryReceiveFilterCurrentCapabilities", _inParams, null);
            // The out-parameter is read as a ManagementBaseObject; the as-cast yields null if it
            // is empty.
            var _embedded = _result["ReceiveFilterCurrentCapabilities"] as ManagementBaseObject;
            // A null result returns null. Otherwise the embedded object goes through ToInstance
            // with the fixed path \\.\Root\WMI, independent of the computer the instance came
            // from.
            return _embedded == null ? null : new MSNdis_ReceiveFilterCapabilities(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", _embedded));
        }
    }
}
