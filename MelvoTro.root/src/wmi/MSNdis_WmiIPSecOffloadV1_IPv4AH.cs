using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_WmiIPSecOffloadV1_IPv4AH
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Md5 Property
        //Indicates if MD5 is supported
        //
        //Value	Meaning
        //NDIS_IPSEC_OFFLOAD_V1_NO_IPSEC_OFFLOAD_SUPPORT 	IPsec processing is not supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_ENABLED	 	IPsec processing is supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_DISABLED 	IPsec processing is disabled.
        public uint? Md5 { get => ManagementObject["Md5"] as uint?; set => ManagementObject["Md5"] = value; }
        //  Receive Property
        //Indicates if the NIC supports the offload of inbound security associations (SAs).
        //
        //Value	Meaning
        //NDIS_IPSEC_OFFLOAD_V1_NO_IPSEC_OFFLOAD_SUPPORT 	IPsec processing is not supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_ENABLED 	IPsec processing is supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_DISABLED 	IPsec processing is disabled.
        public uint? Receive { get => ManagementObject["Receive"] as uint?; set => ManagementObject["Receive"] = value; }
        //  Send Property
        //Indicates if the NIC supports the offload of outbound SAs.
        //
        //Value	Meaning
        //NDIS_IPSEC_OFFLOAD_V1_NO_IPSEC_OFFLOAD_SUPPORT 	IPsec processing is not supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_ENABLED 	IPsec processing is supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_DISABLED 	IPsec processing is disabled.
        public uint? Send { get => ManagementObject["Send"] as uint?; set => ManagementObject["Send"] = value; }
        //  Sha_1 Property
        //Indicates if SHA-one is supported.
        //
        //Value	Meaning
        //NDIS_IPSEC_OFFLOAD_V1_NO_IPSEC_OFFLOAD_SUPPORT 	IPsec processing is not supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_ENABLED 	IPsec processing is supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_DISABLED 	IPsec processing is disabled.
        public uint? Sha_1 { get => ManagementObject["Sha_1"] as uint?; set => ManagementObject["Sha_1"] = value; }
        //  Transport Property
        //Indicates if the NIC supports transport mode offloads.
        //
        //Value	Meaning
        //NDIS_IPSEC_OFFLOAD_V1_NO_IPSEC_OFFLOAD_SUPPORT 	IPsec processing is not supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_ENABLED 	IPsec processing is supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_DISABLED 	IPsec processing is disabled.
        public uint? Transport { get => ManagementObject["Transport"] as uint?; set => ManagementObject["Transport"] = value; }
        //  Tunnel Property
        //Indicates if the NIC supports tunnel mode offloads.
        //
        //Value	Meaning
        //NDIS_IPSEC_OFFLOAD_V1_NO_IPSEC_OFFLOAD_SUPPORT 	IPsec processing is not supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_ENABLED 	IPsec processing is supported.
        //NDIS_IPSEC_OFFLOAD_V1_IPSEC_OFFLOAD_SUPPORT_DISABLED 	IPsec processing is disabled.
        public uint? Tunnel { get => ManagementObject["Tunnel"] as uint?; set => ManagementObject["Tunnel"] = value; }
        // Constructor.
        public MSNdis_WmiIPSecOffloadV1_IPv4AH(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_WmiIPSecOffloadV1_IPv4AH> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_WmiIPSecOffloadV1_IPv4AH>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_WmiIPSecOffloadV1_IPv4AH" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_WmiIPSecOffloadV1_IPv4AH(obj));
            return retval;
        }
    }
}
