/*
 * Wraps instances of the WMI class ISCSI_LUNList from Root\WMI, giving typed access to three
 * numeric properties. GetInstances builds a connected scope, queries the class with an optional
 * WQL condition and returns one wrapper per result. Each wrapper holds the ManagementObject it
 * reads and writes by name.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class ISCSI_LUNList
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public uint? OSLUN
        {
            get
            {
                return ManagementObject["OSLUN"] as uint?;
            }
            set
            {
                ManagementObject["OSLUN"] = value;
            }
        }
        public uint? Reserved
        {
            get
            {
                return ManagementObject["Reserved"] as uint?;
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
        public ulong? TargetLUN
        {
            get
            {
                // TargetLUN is read as ulong?, while OSLUN and Reserved use uint?. If the boxed
                // value has any other integer type, the as cast gives null instead of converting
                // it.
                return ManagementObject["TargetLUN"] as ulong?;
            }
            set
            {
                ManagementObject["TargetLUN"] = value;
            }
        }
        public ISCSI_LUNList(ManagementObject obj)
        {
            // The object is stored without a null check, so a null here makes every property
            // getter throw NullReferenceException.
            ManagementObject = obj;
        }
        public static IList<ISCSI_LUNList> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ISCSI_LUNList> result = new List<ISCSI_LUNList>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from ISCSI_LUNList";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new ISCSI_LUNList(wmiObj));
            return result;
        }
    }
}
