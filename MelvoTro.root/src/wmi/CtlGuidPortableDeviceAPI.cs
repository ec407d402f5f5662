/*
 * Wraps instances of CtlGuidPortableDeviceAPI from root\WMI and exposes their Flags value as a
 * nullable uint over the held ManagementObject. GetInstances connects to a machine, selects the
 * class with an optional where clause and returns the wrapped results.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class CtlGuidPortableDeviceAPI
    {
        public ManagementObject ManagementObject { get; set; }

        #region Properties

        //[wmi]CtlGuidPortableDeviceAPI=@;RelPath="CtlGuidPortableDeviceAPI" (WbemGuid)
        //[uint32]Flags
        public uint? Flags
        {
            get
            {
                // Null if Flags is missing or holds a type other than uint.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                // Only the in-memory object changes; this class never calls Put to save it.
                ManagementObject["Flags"] = value;
            }
        }



        #endregion


        #region Constructor

        public CtlGuidPortableDeviceAPI(
            System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion



        public static IList<CtlGuidPortableDeviceAPI> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var mc = new List<CtlGuidPortableDeviceAPI>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var queryString = "select * from CtlGuidPortableDeviceAPI";
            // For example, filter "Flags = 4" produces "select * from CtlGuidPortableDeviceAPI
            // where Flags = 4".
            if (!string.IsNullOrEmpty(filter))
                queryString += $" where {filter}";

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {

                mc.Add(new CtlGuidPortableDeviceAPI(obj));
            }

            return (mc);
        }
    }
}
