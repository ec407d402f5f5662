/*
 * Exposes instances of the WMI class MSWmi_MofData from Root\WMI as typed objects. GetInstances
 * queries and wraps every matching instance. The properties read or write named values on the
 * wrapped ManagementObject, and BinaryMofData is converted through a helper shared with the cimv2
 * wrappers.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class MSWmi_MofData
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public byte?[] BinaryMofData
        {
            // Conversion to byte?[] is left to the CIM_VolatileStorage helper, so this wrapper
            // depends on that class in the cimv2 namespace.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["BinaryMofData"]); }
            // Assigns the byte?[] as given, without the conversion the getter applies, and like
            // the other setters it changes only the local object.
            set { ManagementObject["BinaryMofData"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public uint? Size
        {
            get { return ManagementObject["Size"] as uint?; }
            // Null when the value is null or is not boxed as uint.
            set { ManagementObject["Size"] = value; }
        }
        public uint? Unused1
        {
            get { return ManagementObject["Unused1"] as uint?; }
            set { ManagementObject["Unused1"] = value; }
        }
        public uint? Unused2
        {
            get { return ManagementObject["Unused2"] as uint?; }
            set { ManagementObject["Unused2"] = value; }
        }
        public uint? Unused4
        {
            get { return ManagementObject["Unused4"] as uint?; }
            set { ManagementObject["Unused4"] = value; }
        }
        public MSWmi_MofData(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MSWmi_MofData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSWmi_MofData> collection = new List<MSWmi_MofData>();
            // With the default "." the path is \\.\Root\WMI, which is the local machine; any other
            // name targets that machine's namespace.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MSWmi_MofData";
            if (!string.IsNullOrEmpty(filter))
            {
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new MSWmi_MofData(queryObj));
            }
            return collection;
        }
    }
}
