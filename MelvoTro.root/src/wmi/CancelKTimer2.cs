/*
 * Wraps instances of the WMI class CancelKTimer2 in the Root\WMI namespace, holding one
 * ManagementObject per wrapper. GetInstances connects to the given machine, runs a select query
 * with an optional condition and wraps every returned object. After that, Flags and Timer read and
 * write named values on the stored object.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class CancelKTimer2
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Flags
        {
            get
            {
                // The as cast returns null both when the value is absent and when it is boxed as a
                // type other than uint.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                // Only the wrapped object's in-memory value changes; nothing in this class commits
                // it back to WMI.
                ManagementObject["Flags"] = value;
            }
        }
        public uint? Timer
        {
            get
            {
                return ManagementObject["Timer"] as uint?;
            }
            set
            {
                ManagementObject["Timer"] = value;
            }
        }

        public CancelKTimer2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<CancelKTimer2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CancelKTimer2> CancelKTimer2s = new List<CancelKTimer2>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string query = "select * from CancelKTimer2";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20
            // gives a 20-minute query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                CancelKTimer2s.Add(new CancelKTimer2(itm));
            }
            return CancelKTimer2s;
        }
    }
}
