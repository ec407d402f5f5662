/*
 * Wraps instances of the WMI class MSiSCSIInitiator_TargetLoginOptions from Root\WMI. GetInstances
 * queries the class on the chosen machine, optionally narrowed by a WQL condition, and wraps each
 * result. The properties read or write named values on the wrapped object: nine are uint?, and
 * two, Username and Password, are nullable byte arrays converted by the shared cimv2 helper.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class MSiSCSIInitiator_TargetLoginOptions
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? AuthType
        {
            // Each uint? getter returns null when the value is null or is boxed as a type other
            // than uint.
            get { return ManagementObject["AuthType"] as uint?; }
            set { ManagementObject["AuthType"] = value; }
        }
        public uint? DataDigest
        {
            get { return ManagementObject["DataDigest"] as uint?; }
            set { ManagementObject["DataDigest"] = value; }
        }
        public uint? DefaultTime2Retain
        {
            get { return ManagementObject["DefaultTime2Retain"] as uint?; }
            set { ManagementObject["DefaultTime2Retain"] = value; }
        }
        public uint? DefaultTime2Wait
        {
            get { return ManagementObject["DefaultTime2Wait"] as uint?; }
            set { ManagementObject["DefaultTime2Wait"] = value; }
        }
        public uint? HeaderDigest
        {
            get { return ManagementObject["HeaderDigest"] as uint?; }
            set { ManagementObject["HeaderDigest"] = value; }
        }
        public uint? InformationSpecified
        {
            get { return ManagementObject["InformationSpecified"] as uint?; }
            set { ManagementObject["InformationSpecified"] = value; }
        }
        public uint? LoginFlags
        {
            get { return ManagementObject["LoginFlags"] as uint?; }
            set { ManagementObject["LoginFlags"] = value; }
        }
        public uint? MaximumConnections
        {
            get { return ManagementObject["MaximumConnections"] as uint?; }
            set { ManagementObject["MaximumConnections"] = value; }
        }
        public byte?[] Password
        {
            // The raw value passes through the cimv2 CIM_VolatileStorage helper to become byte?[],
            // whereas the setter stores a byte?[] directly without that step.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Password"]); }
            set { ManagementObject["Password"] = value; }
        }
        public byte?[] Username
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Username"]); }
            // Like Password, this writes a byte?[] to the local object only, because Put is not
            // called here.
            set { ManagementObject["Username"] = value; }
        }
        public uint? Version
        {
            get { return ManagementObject["Version"] as uint?; }
            set { ManagementObject["Version"] = value; }
        }
        public MSiSCSIInitiator_TargetLoginOptions(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MSiSCSIInitiator_TargetLoginOptions> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSiSCSIInitiator_TargetLoginOptions> collection = new List<MSiSCSIInitiator_TargetLoginOptions>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MSiSCSIInitiator_TargetLoginOptions";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged: "AuthType = 1" gives "select * from
                // MSiSCSIInitiator_TargetLoginOptions where AuthType = 1".
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, and it sets the query timeout after Connect has
            // already run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new MSiSCSIInitiator_TargetLoginOptions(queryObj));
            }
            // The list is empty when no instance matches, while a failure in Connect or Get throws
            // instead.
            return collection;
        }
    }
}
