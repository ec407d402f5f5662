/*
 * Exposes MSNdis_AtmReceiveCellsDropped instances from Root\WMI as typed objects. The static
 * GetInstances does the query work and hands each result to the constructor. After that, the
 * properties read and write the object's fields by name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_AtmReceiveCellsDropped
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
        public ulong? NdisAtmReceiveCellsDropped 
        {
            // This is a 64-bit counter: the as ulong? cast returns null if the value is null or is
            // boxed as a different integer type.
            get { return ManagementObject["NdisAtmReceiveCellsDropped"] as ulong?; }
            set { ManagementObject["NdisAtmReceiveCellsDropped"] = value; }
        }
        public MSNdis_AtmReceiveCellsDropped(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_AtmReceiveCellsDropped> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_AtmReceiveCellsDropped>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs before the query, so a bad host or namespace fails here with an
            // exception.
            scope.Connect();

            var queryText = $@"select * from MSNdis_AtmReceiveCellsDropped";
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            // With the default 20 this becomes TimeSpan(0, 20, 0), which is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                // Each result is cast to ManagementObject to match the constructor.
                retList.Add(new MSNdis_AtmReceiveCellsDropped((ManagementObject)obj));
            }
            return retList;
        }
    }
}
