/*
 * Wraps MSNdis_QueryReceiveFilterGlobalParameters instances from Root\WMI. GetInstances fetches
 * the instances. The instance method calls the WMI method of the same name, passing a header
 * wrapper, and wraps the returned embedded object as an MSNdis_ReceiveFilterGlobalParameters.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_QueryReceiveFilterGlobalParameters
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

        public MSNdis_QueryReceiveFilterGlobalParameters(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_QueryReceiveFilterGlobalParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_QueryReceiveFilterGlobalParameters>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            sc.Connect();
            string QueryString = @"select * from MSNdis_QueryReceiveFilterGlobalParameters";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_QueryReceiveFilterGlobalParameters(m));
            }

            return list;
        }

        /// <summary>
        /// Requires a wrapper around a live instance, since the method is invoked on the held
        /// ManagementObject.
        /// </summary>
        public MSNdis_ReceiveFilterGlobalParameters WmiQueryReceiveFilterGlobalParameters(MSNdis_WmiMethodHeader Header)
        {
            var _inParams = ManagementObject.GetMethodParameters(@"WmiQueryReceiveFilterGlobalParameters");
// A null Header sends null; otherwise the header's own ManagementObject is passed.
_inParams["Header"] = Header == null ? null : Header.ManagementObject;

            var _result = ManagementObject.InvokeMethod(@"WmiQueryReceiveFilterGlobalParameters", _inParams, null);
            // Null when the out-parameter holds nothing or is not a ManagementBaseObject.
            var _embedded = _result["ReceiveFilterGlobalParameters"] as ManagementBaseObject;
            // Converts the embedded result via CIM_VolatileStorage.ToInstance using the local path
            // \\.\Root\WMI, then wraps it. A null result gives null.
            return _embedded == null ? null : new MSNdis_ReceiveFilterGlobalParameters(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", _embedded));
        }
    }
}
