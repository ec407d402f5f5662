/*
 * Wraps MSNdis_NetworkAddress instances from Root\WMI. GetInstances queries and wraps them, and
 * the single Address property exposes the wrapped object's byte value.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_NetworkAddress
    {
        public ManagementObject ManagementObject { get; set; }


        public byte?[] Address
        {
            get
            {
                // Conversion to byte?[] is delegated to CIM_VolatileStorage.ToNullableByteArray.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Address"]);
            }
            set
            {
                // Stores the nullable-byte array unchanged on the local object; nothing is written
                // to WMI until Put is called on it.
                ManagementObject["Address"] = value;
            }
        }

        public MSNdis_NetworkAddress(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_NetworkAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_NetworkAddress>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            sc.Connect();
            string QueryString = @"select * from MSNdis_NetworkAddress";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_NetworkAddress(m));
            }

            return list;
        }
    }
}
