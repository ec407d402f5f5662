/*
 * Wraps instances of the WMI class MSiSCSI_BootConfiguration in root\WMI, giving typed access to
 * its values, including Username, Password and their size fields. Most properties read the held
 * ManagementObject by name with an as cast. Username and Password instead pass the raw value to
 * CIM_VolatileStorage.ToNullableByteArray in the cimv2 namespace, and LoginOptions and
 * TargetPortal return the raw object uncast. GetInstances queries the given machine and wraps each
 * result; setters change only the local object, as no Put is called.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSiSCSI_BootConfiguration
    {
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<bool> Active
        {
            get
            {
                // Null when the value is absent or stored as a type other than bool.
                return ManagementObject["Active"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.Nullable<bool> DiscoverBootDevice
        {
            get
            {
                return ManagementObject["DiscoverBootDevice"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["DiscoverBootDevice"] = value;
            }
        }
        public string InitiatorNode
        {
            get
            {
                return ManagementObject["InitiatorNode"] as string;
            }
            set
            {
                ManagementObject["InitiatorNode"] = value;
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
        public object LoginOptions
        {
            get
            {
                // Returned uncast, so callers get whatever object WMI stored; a value given to the
                // setter is stored just as given.
                return ManagementObject["LoginOptions"];
            }
            set
            {
                ManagementObject["LoginOptions"] = value;
            }
        }
        public System.Nullable<ulong> LUN
        {
            get
            {
                // LUN must be boxed as ulong to come back; any other boxed type yields null.
                return ManagementObject["LUN"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["LUN"] = value;
            }
        }
        public System.Nullable<byte>[] Password
        {
            get
            {
                // The byte conversion is delegated to CIM_VolatileStorage.ToNullableByteArray, so
                // how that helper handles null and the element type decides what this returns.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Password"]);
            }
            set
            {
                // The setter stores the Nullable<byte> array as given, without the conversion the
                // getter uses.
                ManagementObject["Password"] = value;
            }
        }
        public System.Nullable<uint> PasswordSize
        {
            get
            {
                // PasswordSize is a separate property; setting Password does not change it, so
                // callers keep the two consistent themselves.
                return ManagementObject["PasswordSize"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PasswordSize"] = value;
            }
        }
        public System.Nullable<ulong> SecurityFlags
        {
            get
            {
                return ManagementObject["SecurityFlags"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["SecurityFlags"] = value;
            }
        }
        public string TargetName
        {
            get
            {
                return ManagementObject["TargetName"] as string;
            }
            set
            {
                ManagementObject["TargetName"] = value;
            }
        }
        public object TargetPortal
        {
            get
            {
                // Returned as the raw object without a cast, like LoginOptions.
                return ManagementObject["TargetPortal"];
            }
            set
            {
                ManagementObject["TargetPortal"] = value;
            }
        }
        public System.Nullable<byte>[] Username
        {
            get
            {
                // Converted through the same helper as Password.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Username"]);
            }
            set
            {
                ManagementObject["Username"] = value;
            }
        }
        public System.Nullable<uint> UsernameSize
        {
            get
            {
                // Like PasswordSize, this is not updated when Username is set.
                return ManagementObject["UsernameSize"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["UsernameSize"] = value;
            }
        }
        public MSiSCSI_BootConfiguration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<MSiSCSI_BootConfiguration> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var result = new List<MSiSCSI_BootConfiguration>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var format = @"select * from MSiSCSI_BootConfiguration";
            if (!string.IsNullOrEmpty(filter)){
                // The filter is appended after " where " without changes; for example, filter
                // "Active = TRUE" gives a query ending in "where Active = TRUE".
                format += " where " + filter;
            }
            var query = new ObjectQuery(format);
        
            var searcher = new ManagementObjectSearcher(scope, query) { Options = { Timeout = TimeSpan.FromMinutes(connectTimeout)}};
            foreach (var mObj in searcher.Get())
            {
                result.Add(new MSiSCSI_BootConfiguration((ManagementObject)mObj));
            }
            
            return result;
        }
    }
}
