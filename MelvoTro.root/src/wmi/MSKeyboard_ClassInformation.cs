/*
 * Reads instances of the WMI class MSKeyboard_ClassInformation from Root\WMI and wraps each one in
 * this class. Its three nullable properties map by name onto the wrapped object's values. The
 * properties hold no state of their own and work only once a ManagementObject has been supplied,
 * usually by GetInstances.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSKeyboard_ClassInformation
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active { get { return ManagementObject["Active"] as bool?; } set { ManagementObject["Active"] = value; } }

        /// <summary>
        /// DeviceId is read as a boxed ulong; if the stored value has any other type, the as cast
        /// yields null rather than throwing.
        /// </summary>
        public ulong? DeviceId { get { return ManagementObject["DeviceId"] as ulong?; } set { ManagementObject["DeviceId"] = value; } }

        public string InstanceName { get { return ManagementObject["InstanceName"] as string; } set { ManagementObject["InstanceName"] = value; } }

        public MSKeyboard_ClassInformation(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<MSKeyboard_ClassInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSKeyboard_ClassInformation> ret = new List<MSKeyboard_ClassInformation>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from MSKeyboard_ClassInformation";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // When nothing matches, the loop body never runs and an empty list is returned, not
            // null.
            foreach (ManagementObject obj in searcher.Get())
            {
                ret.Add(new MSKeyboard_ClassInformation(obj));
            }
            return ret;
        }
    }
}
