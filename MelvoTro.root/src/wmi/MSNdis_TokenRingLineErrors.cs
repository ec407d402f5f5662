/*
 * Wraps one instance of the WMI class MSNdis_TokenRingLineErrors from Root\WMI, whose properties
 * pass reads and writes through to the wrapped object by name. GetInstances connects to a machine,
 * runs the query and returns the results as wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_TokenRingLineErrors
    {
        /// <summary>
        /// Getters use as with a nullable type, so a value that is absent or of another type reads
        /// as null.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Indicates whether the network interface is
        //in operation.
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }
        //  Uniquely identifies the network interface.
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }
        //  Number of line errors.
        public uint? NdisTokenRingLineErrors { get => ManagementObject["NdisTokenRingLineErrors"] as uint?; set => ManagementObject["NdisTokenRingLineErrors"] = value; }
        // Constructor.
        public MSNdis_TokenRingLineErrors(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_TokenRingLineErrors> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_TokenRingLineErrors>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting first means an unreachable machine or namespace fails here, before any
            // query is built.
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_TokenRingLineErrors" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query; each result becomes its own wrapper around that result object.
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_TokenRingLineErrors(obj));
            return retval;
        }
    }
}
