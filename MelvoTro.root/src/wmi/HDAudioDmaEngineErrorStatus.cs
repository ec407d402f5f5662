/*
 * Wraps one HDAudioDmaEngineErrorStatus object from the Root\WMI namespace and exposes two of its
 * values as nullable unsigned integers. Each value is read from and written to the held
 * ManagementObject. The static GetInstances method connects to a machine, runs a select query with
 * an optional where clause, and wraps each returned object. The wrapper keeps no state beyond that
 * one reference.
 */
namespace MelvoTro.root.wmi
{
    public class HDAudioDmaEngineErrorStatus
    {
        public HDAudioDmaEngineErrorStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>DescriptorError</c>
        /// </summary>
        public uint? DescriptorError
        {
            get
            {
                // The as cast yields null both when the value is null and when it is boxed as some
                // type other than uint, and the two cases are not told apart.
                return ManagementObject["DescriptorError"] as uint?;
            }

            set
            {
                ManagementObject["DescriptorError"] = value;
            }
        }

        /// <summary>
        /// Property <c>FifoError</c>
        /// </summary>
        public uint? FifoError
        {
            get
            {
                return ManagementObject["FifoError"] as uint?;
            }

            set
            {
                ManagementObject["FifoError"] = value;
            }
        }

        public static System.Collections.Generic.IList<HDAudioDmaEngineErrorStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<HDAudioDmaEngineErrorStatus>();
            // With the default "." the path becomes \\.\Root\WMI, which is the local machine.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            var queryString = "select * from HDAudioDmaEngineErrorStatus";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                list.Add(new HDAudioDmaEngineErrorStatus(managementObject));
            }

            return list;
        }
    }
}
