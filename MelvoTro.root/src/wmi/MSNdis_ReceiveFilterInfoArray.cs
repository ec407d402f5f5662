/*
 * Wraps MSNdis_ReceiveFilterInfoArray objects from Root\WMI; unlike most wrappers here, it has no
 * Active or InstanceName accessors. GetInstances queries a computer and wraps each result. The
 * accessors read and write fields of the one ManagementObject held by each wrapper.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_ReceiveFilterInfoArray
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ElementSize 
        {
            get { return ManagementObject["ElementSize"] as uint?; }
            set { ManagementObject["ElementSize"] = value; }
        }
        public object[] Filter 
        {
            // The as cast returns null when the value is null or is not an object array; the
            // elements are left as WMI returned them.
            get { return ManagementObject["Filter"] as object[]; }
            set { ManagementObject["Filter"] = value; }
        }
        public uint? FirstElementOffset 
        {
            get { return ManagementObject["FirstElementOffset"] as uint?; }
            set { ManagementObject["FirstElementOffset"] = value; }
        }
        /// <summary>
        /// Header is stored and returned with no cast.
        /// </summary>
        public object Header 
        {
            get { return ManagementObject["Header"]; }
            set { ManagementObject["Header"] = value; }
        }
        /// <summary>
        /// Read independently of Filter; the wrapper does not derive one value from the other.
        /// </summary>
        public uint? NumElements 
        {
            get { return ManagementObject["NumElements"] as uint?; }
            set { ManagementObject["NumElements"] = value; }
        }
        public uint? QueueId 
        {
            get { return ManagementObject["QueueId"] as uint?; }
            set { ManagementObject["QueueId"] = value; }
        }
        public MSNdis_ReceiveFilterInfoArray(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_ReceiveFilterInfoArray> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_ReceiveFilterInfoArray>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_ReceiveFilterInfoArray";
            if(!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as given: for example, "QueueId = 0" becomes "select *
                // from MSNdis_ReceiveFilterInfoArray where QueueId = 0".
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            // The default value gives 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                retList.Add(new MSNdis_ReceiveFilterInfoArray((ManagementObject)obj));
            }
            return retList;
        }
    }
}
