/*
 * Wraps instances of the WMI class MSFC_DH_Chap_Parameters from Root\WMI, with typed accessors for
 * an encoding byte, a byte array and its length. GetInstances queries the class, optionally
 * filtered, and returns one wrapper per ManagementObject found.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSFC_DH_Chap_Parameters
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public byte? SecretEncoding
        {
            get
            {
                // The as byte? cast gives null for a missing value or for any boxed type other
                // than byte.
                return ManagementObject["SecretEncoding"] as byte?;
            }
            set
            {
                ManagementObject["SecretEncoding"] = value;
            }
        }
        public byte?[] SharedSecret
        {
            get
            {
                // The byte array goes through ToNullableByteArray in the cimv2 namespace because a
                // byte[] is not a byte?[], and an as cast would give null.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SharedSecret"]);
            }
            set
            {
                ManagementObject["SharedSecret"] = value;
            }
        }
        public uint? SharedSecretLength
        {
            get
            {
                // SharedSecretLength is a separate property; the code does not compare it with the
                // array's actual length.
                return ManagementObject["SharedSecretLength"] as uint?;
            }
            set
            {
                ManagementObject["SharedSecretLength"] = value;
            }
        }
        public MSFC_DH_Chap_Parameters(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSFC_DH_Chap_Parameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFC_DH_Chap_Parameters> result = new List<MSFC_DH_Chap_Parameters>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from MSFC_DH_Chap_Parameters";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSFC_DH_Chap_Parameters(wmiObj));
            return result;
        }
    }
}
