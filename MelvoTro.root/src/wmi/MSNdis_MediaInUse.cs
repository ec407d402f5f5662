/*
 * Wraps MSNdis_MediaInUse objects from Root\WMI. GetInstances queries and wraps them.
 * NdisMediaInUse is read through CIM_VolatileStorage.ToNullableUIntArray, while the other
 * properties cast directly; all of them act on the one stored ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_MediaInUse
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
        public uint?[] NdisMediaInUse 
        {
            // The getter converts through ToNullableUIntArray, but the setter stores the given
            // array unconverted.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["NdisMediaInUse"]); }
            set { ManagementObject["NdisMediaInUse"] = value; }
        }
        public uint? NumberElements 
        {
            // Null when the value is null or is not a uint.
            get { return ManagementObject["NumberElements"] as uint?; }
            set { ManagementObject["NumberElements"] = value; }
        }
        public MSNdis_MediaInUse(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_MediaInUse> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_MediaInUse>();
            // Root\WMI is fixed and only the computer part varies: for example, "server1" gives
            // \\server1\Root\WMI.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_MediaInUse";
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            // The default is twenty minutes, because the middle TimeSpan argument is minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                // Adds one wrapper per result, in the order the searcher enumerates them.
                retList.Add(new MSNdis_MediaInUse((ManagementObject)obj));
            }
            return retList;
        }
    }
}
