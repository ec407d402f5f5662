/*
 * Wraps Win32_NamedJobObjectActgInfo instances from a machine's root\cimv2 namespace. Properties
 * expose process counts, I/O operation and transfer counts, kernel and user times, page faults and
 * memory peaks as nullable numbers, each reading or writing the wrapped ManagementObject's
 * property of the same name. GetInstances connects, runs a select with an optional where clause
 * and wraps each result. Its searcher and result collection sit in using blocks, so both are
 * disposed once the list is built.
 */
namespace MelvoTro.root.cimv2
{
    using System.Collections.Generic;
    using System.Management;

    public class Win32_NamedJobObjectActgInfo
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The uint? properties read null when the value is absent or boxed as a different numeric
        /// type, because as does no conversion.
        /// </summary>
        public uint? ActiveProcesses { get => this.ManagementObject["ActiveProcesses"] as uint?; set => this.ManagementObject["ActiveProcesses"] = value; }
        public string Caption { get => this.ManagementObject["Caption"] as string; set => this.ManagementObject["Caption"] = value; }
        public string Description { get => this.ManagementObject["Description"] as string; set => this.ManagementObject["Description"] = value; }
        public string Name { get => this.ManagementObject["Name"] as string; set => this.ManagementObject["Name"] = value; }
        /// <summary>
        /// The ulong? properties follow the same rule: a value boxed as uint would read here as
        /// null, not be widened.
        /// </summary>
        public ulong? OtherOperationCount { get => this.ManagementObject["OtherOperationCount"] as ulong?; set => this.ManagementObject["OtherOperationCount"] = value; }
        public ulong? OtherTransferCount { get => this.ManagementObject["OtherTransferCount"] as ulong?; set => this.ManagementObject["OtherTransferCount"] = value; }
        public uint? PeakJobMemoryUsed { get => this.ManagementObject["PeakJobMemoryUsed"] as uint?; set => this.ManagementObject["PeakJobMemoryUsed"] = value; }
        public uint? PeakProcessMemoryUsed { get => this.ManagementObject["PeakProcessMemoryUsed"] as uint?; set => this.ManagementObject["PeakProcessMemoryUsed"] = value; }
        public ulong? ReadOperationCount { get => this.ManagementObject["ReadOperationCount"] as ulong?; set => this.ManagementObject["ReadOperationCount"] = value; }
        public ulong? ReadTransferCount { get => this.ManagementObject["ReadTransferCount"] as ulong?; set => this.ManagementObject["ReadTransferCount"] = value; }
        /// <summary>
        /// Time values pass through exactly as stored; nothing here converts units.
        /// </summary>
        public ulong? ThisPeriodTotalKernelTime { get => this.ManagementObject["ThisPeriodTotalKernelTime"] as ulong?; set => this.ManagementObject["ThisPeriodTotalKernelTime"] = value; }
        public ulong? ThisPeriodTotalUserTime { get => this.ManagementObject["ThisPeriodTotalUserTime"] as ulong?; set => this.ManagementObject["ThisPeriodTotalUserTime"] = value; }
        public ulong? TotalKernelTime { get => this.ManagementObject["TotalKernelTime"] as ulong?; set => this.ManagementObject["TotalKernelTime"] = value; }
        public uint? TotalPageFaultCount { get => this.ManagementObject["TotalPageFaultCount"] as uint?; set => this.ManagementObject["TotalPageFaultCount"] = value; }
        public uint? TotalProcesses { get => this.ManagementObject["TotalProcesses"] as uint?; set => this.ManagementObject["TotalProcesses"] = value; }
        public uint? TotalTerminatedProcesses { get => this.ManagementObject["TotalTerminatedProcesses"] as uint?; set => this.ManagementObject["TotalTerminatedProcesses"] = value; }
        public ulong? TotalUserTime { get => this.ManagementObject["TotalUserTime"] as ulong?; set => this.ManagementObject["TotalUserTime"] = value; }
        public ulong? WriteOperationCount { get => this.ManagementObject["WriteOperationCount"] as ulong?; set => this.ManagementObject["WriteOperationCount"] = value; }
        public ulong? WriteTransferCount { get => this.ManagementObject["WriteTransferCount"] as ulong?; set => this.ManagementObject["WriteTransferCount"] = value; }
        
        /// <summary>
        /// Setters write into this same object, so changes show through the ManagementObject
        /// property but stay local to it.
        /// </summary>
        public Win32_NamedJobObjectActgInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_NamedJobObjectActgInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_NamedJobObjectActgInfo>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the target can't be reached, and the exception leaves the method
            // before any searcher exists.
            managementScope.Connect();
            var str = "select * from Win32_NamedJobObjectActgInfo";
            // A null or empty filter selects all instances; other text follows " where " verbatim.
            if (!string.IsNullOrEmpty(filter))
                str = str + " where " + filter;
            var objectQuery = new ObjectQuery(str);
            // The using block disposes the searcher when the block exits, including when
            // enumeration throws.
            using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // The middle TimeSpan argument is minutes: the default 20 gives 00:20:00.
                managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection is disposed once the loop ends; the wrappers already added to
                // results are what the caller receives.
                using (var managementObjectCollection = managementObjectSearcher.Get())
                    foreach (ManagementObject managementObject in managementObjectCollection)
                        results.Add(new Win32_NamedJobObjectActgInfo(managementObject));
            }
            // Empty when nothing matched, never null.
            return results;
        }
    }
}
