/*
 * Fetches Bid2Etw_DBNETLIB_1_Trace_TextA instances from Root\WMI and wraps each ManagementObject.
 * Its ModID and msgStr values are exposed as read-write accessors that go straight to the wrapped
 * object's property indexer, with no cached copy in between.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Bid2Etw_DBNETLIB_1_Trace_TextA
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? ModID
        {
            // The "as uint?" conversion gives null both when the property is null and when its
            // value is boxed as any type other than uint, such as a ulong. A null here therefore
            // does not alone prove the value is missing.
            get { return ManagementObject["ModID"] as uint?; }
            set { ManagementObject["ModID"] = value; }
        }

        public object msgStr
        {
            // msgStr comes back untyped, so callers must cast it themselves. The setter changes
            // only the in-memory object, and this class never writes it back to WMI.
            get { return ManagementObject["msgStr"]; }
            set { ManagementObject["msgStr"] = value; }
        }

        public Bid2Etw_DBNETLIB_1_Trace_TextA(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Bid2Etw_DBNETLIB_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Bid2Etw_DBNETLIB_1_Trace_TextA>();

            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            string wql = "select * from Bid2Etw_DBNETLIB_1_Trace_TextA";

            if (!string.IsNullOrEmpty(filter))
            {
                wql = $"{wql} where {filter}";
            }

            var objectQuery = new ObjectQuery(wql);
            var objectSearcher = new ManagementObjectSearcher(scope, objectQuery);
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in objectSearcher.Get())
            {
                instances.Add(new Bid2Etw_DBNETLIB_1_Trace_TextA(mObj));
            }

            return instances;
        }
    }
}
