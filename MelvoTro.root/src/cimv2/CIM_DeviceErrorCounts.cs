/*
 * Wraps CIM_DeviceErrorCounts instances from a machine's root\cimv2 namespace, exposing
 * identifying strings and nullable error counters that each read or write the wrapped
 * ManagementObject's property of the same name. GetInstances connects, runs a select with an
 * optional where clause and wraps every result. ResetCounter invokes the ResetCounter method on
 * the wrapped instance itself. It therefore needs an object bound to a live instance, such as one
 * from GetInstances.
 */
namespace MelvoTro.root.cimv2
{
    using System.Collections.Generic;
    using System.Management;

    public class CIM_DeviceErrorCounts
    {
        public ManagementObject ManagementObject { get; set; }
        public string Caption { get => this.ManagementObject["Caption"] as string; set => this.ManagementObject["Caption"] = value; }
        /// <summary>
        /// The as ulong? cast does no numeric conversion, so an absent value, or one boxed as
        /// another numeric type, reads as null.
        /// </summary>
        public ulong? CriticalErrorCount { get => this.ManagementObject["CriticalErrorCount"] as ulong?; set => this.ManagementObject["CriticalErrorCount"] = value; }
        public string Description { get => this.ManagementObject["Description"] as string; set => this.ManagementObject["Description"] = value; }
        public string DeviceCreationClassName { get => this.ManagementObject["DeviceCreationClassName"] as string; set => this.ManagementObject["DeviceCreationClassName"] = value; }
        public string DeviceID { get => this.ManagementObject["DeviceID"] as string; set => this.ManagementObject["DeviceID"] = value; }
        public ulong? IndeterminateErrorCount { get => this.ManagementObject["IndeterminateErrorCount"] as ulong?; set => this.ManagementObject["IndeterminateErrorCount"] = value; }
        public ulong? MajorErrorCount { get => this.ManagementObject["MajorErrorCount"] as ulong?; set => this.ManagementObject["MajorErrorCount"] = value; }
        public ulong? MinorErrorCount { get => this.ManagementObject["MinorErrorCount"] as ulong?; set => this.ManagementObject["MinorErrorCount"] = value; }
        public string Name { get => this.ManagementObject["Name"] as string; set => this.ManagementObject["Name"] = value; }
        public string SystemCreationClassName { get => this.ManagementObject["SystemCreationClassName"] as string; set => this.ManagementObject["SystemCreationClassName"] = value; }
        public string SystemName { get => this.ManagementObject["SystemName"] as string; set => this.ManagementObject["SystemName"] = value; }
        public ulong? WarningCount { get => this.ManagementObject["WarningCount"] as ulong?; set => this.ManagementObject["WarningCount"] = value; }
        
        /// <summary>
        /// Every property and ResetCounter go through this stored reference, so obj must be
        /// non-null for any member to work.
        /// </summary>
        public CIM_DeviceErrorCounts(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_DeviceErrorCounts> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_DeviceErrorCounts>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the machine or namespace can't be reached, and that exception
            // reaches the caller.
            managementScope.Connect();
            var str = "select * from CIM_DeviceErrorCounts";
            // Null or empty means all instances; any other text becomes the WQL where clause
            // verbatim.
            if (!string.IsNullOrEmpty(filter))
                str = str + " where " + filter;
            var objectQuery = new ObjectQuery(str);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // The middle argument is minutes: 20 gives 00:20:00.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                results.Add(new CIM_DeviceErrorCounts(managementObject));
            return results;
        }
                /// <summary>
                /// Takes the method's input-parameter template from the instance, fills in
                /// SelectedCounter, invokes the method on this instance and returns its
                /// ReturnValue.
                /// </summary>
                public uint? ResetCounter(uint? SelectedCounter)
        {
            var managementBaseObject1 = ManagementObject.GetMethodParameters("ResetCounter");
            // A null argument is stored as null in the parameter object.
            managementBaseObject1["SelectedCounter"] = SelectedCounter;
            // The null third argument invokes with default method options.
            var managementBaseObject2 = ManagementObject.InvokeMethod("ResetCounter", managementBaseObject1, null);
            // Null if ReturnValue is missing or not boxed as uint.
            return managementBaseObject2["ReturnValue"] as uint?;
        }
    }
}
