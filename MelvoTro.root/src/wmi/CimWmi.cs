/*
 * Wraps WMI classes from the Root\WMI namespace as typed C# objects. Each class holds one
 * ManagementObject and exposes named properties through nullable getters and setters that read and
 * write that object's indexer by property name. A static GetInstances on each class connects to
 * the Root\WMI scope of the named machine, runs a select * WQL query for that class with an
 * optional where clause, and wraps each result in a new instance. Byte array properties are
 * converted with CIM_VolatileStorage.ToNullableByteArray. No state is shared between the classes
 * or between calls, because each GetInstances call builds its own scope and searcher.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Typed view over one MSMCAEvent_MemoryError instance. The wrapper keeps no copy of the
    /// values, so each getter reads the current content of ManagementObject. Each setter changes
    /// that object in memory only, because nothing in this class calls Put to write it back to WMI.
    /// </summary>
    public class MSMCAEvent_MemoryError
    {
        /// <summary>
        /// Backing object for every property below. It is public and settable, so replacing it
        /// redirects all getters and setters to the new object. While it is null, every property
        /// access throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            // The as cast yields null when the WMI property is null, and also when the boxed value
            // has another type. For example, a boxed int 3 read as bool? gives null rather than a
            // value, so a null result does not prove the property is unset.
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public uint? AdditionalErrors
        {
            get => ManagementObject["AdditionalErrors"] as uint?;
            set => ManagementObject["AdditionalErrors"] = value;
        }
        public ulong? BUS_SPECIFIC_DATA
        {
            get => ManagementObject["BUS_SPECIFIC_DATA"] as ulong?;
            set => ManagementObject["BUS_SPECIFIC_DATA"] = value;
        }
        public uint? Cpu
        {
            get => ManagementObject["Cpu"] as uint?;
            set => ManagementObject["Cpu"] = value;
        }
        public byte? ErrorSeverity
        {
            get => ManagementObject["ErrorSeverity"] as byte?;
            set => ManagementObject["ErrorSeverity"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public uint? LogToEventlog
        {
            get => ManagementObject["LogToEventlog"] as uint?;
            set => ManagementObject["LogToEventlog"] = value;
        }
        public uint? MEM_BANK
        {
            get => ManagementObject["MEM_BANK"] as uint?;
            set => ManagementObject["MEM_BANK"] = value;
        }
        public uint? MEM_BIT_POSITION
        {
            get => ManagementObject["MEM_BIT_POSITION"] as uint?;
            set => ManagementObject["MEM_BIT_POSITION"] = value;
        }
        public uint? MEM_CARD
        {
            get => ManagementObject["MEM_CARD"] as uint?;
            set => ManagementObject["MEM_CARD"] = value;
        }
        public uint? MEM_COLUMN
        {
            get => ManagementObject["MEM_COLUMN"] as uint?;
            set => ManagementObject["MEM_COLUMN"] = value;
        }
        /// <summary>
        /// The wide status and address fields use ulong? and the bank, row and column fields use
        /// uint?. A getter whose C# type differs from the boxed WMI type returns null instead of
        /// the number.
        /// </summary>
        public ulong? MEM_ERROR_STATUS
        {
            get => ManagementObject["MEM_ERROR_STATUS"] as ulong?;
            set => ManagementObject["MEM_ERROR_STATUS"] = value;
        }
        public uint? MEM_MODULE
        {
            get => ManagementObject["MEM_MODULE"] as uint?;
            set => ManagementObject["MEM_MODULE"] = value;
        }
        public uint? MEM_NODE
        {
            get => ManagementObject["MEM_NODE"] as uint?;
            set => ManagementObject["MEM_NODE"] = value;
        }
        public ulong? MEM_PHYSICAL_ADDR
        {
            get => ManagementObject["MEM_PHYSICAL_ADDR"] as ulong?;
            set => ManagementObject["MEM_PHYSICAL_ADDR"] = value;
        }
        public ulong? MEM_PHYSICAL_MASK
        {
            get => ManagementObject["MEM_PHYSICAL_MASK"] as ulong?;
            set => ManagementObject["MEM_PHYSICAL_MASK"] = value;
        }
        public uint? MEM_ROW
        {
            get => ManagementObject["MEM_ROW"] as uint?;
            set => ManagementObject["MEM_ROW"] = value;
        }
        public byte?[] RawRecord
        {
            // The raw value goes to ToNullableByteArray instead of through an as cast. The setter
            // stores the byte?[] exactly as given, with no conversion back.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["RawRecord"]);
            set => ManagementObject["RawRecord"] = value;
        }
        public ulong? RecordId
        {
            get => ManagementObject["RecordId"] as ulong?;
            set => ManagementObject["RecordId"] = value;
        }
        public ulong? REQUESTOR_ID
        {
            get => ManagementObject["REQUESTOR_ID"] as ulong?;
            set => ManagementObject["REQUESTOR_ID"] = value;
        }
        public ulong? RESPONDER_ID
        {
            get => ManagementObject["RESPONDER_ID"] as ulong?;
            set => ManagementObject["RESPONDER_ID"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public uint? Size
        {
            get => ManagementObject["Size"] as uint?;
            set => ManagementObject["Size"] = value;
        }
        public ulong? TARGET_ID
        {
            get => ManagementObject["TARGET_ID"] as ulong?;
            set => ManagementObject["TARGET_ID"] = value;
        }
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }
        public uint? Type
        {
            get => ManagementObject["Type"] as uint?;
            set => ManagementObject["Type"] = value;
        }
        public ulong? VALIDATION_BITS
        {
            get => ManagementObject["VALIDATION_BITS"] as ulong?;
            set => ManagementObject["VALIDATION_BITS"] = value;
        }
        public uint? xMEM_DEVICE
        {
            get => ManagementObject["xMEM_DEVICE"] as uint?;
            set => ManagementObject["xMEM_DEVICE"] = value;
        }

        /// <summary>
        /// Stores obj without checking it, so a null argument is accepted here and fails only at
        /// the first property access.
        /// </summary>
        public MSMCAEvent_MemoryError(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns a new list with one wrapper per matching instance, and an empty list when
        /// nothing matches. The default computerName "." addresses the local machine.
        /// connectTimeout counts minutes, not seconds.
        /// </summary>
        public static IList<MSMCAEvent_MemoryError> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<MSMCAEvent_MemoryError>();
            // The path is built as \\computerName\Root\WMI, so the default gives \\.\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs before the query, so a bad machine name or an access failure throws
            // here. Any exception leaves the method without returning a list.
            scope.Connect();
            var wmiObjectPath = @"select * from MSMCAEvent_MemoryError";
            // A null filter and an empty filter both mean no where clause. Otherwise the text is
            // appended verbatim and must be a complete WQL condition. For example, "Cpu = 0" gives
            // select * from MSMCAEvent_MemoryError where Cpu = 0.
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20
            // sets a 20 minute limit on the search. The limit applies only to the search and not
            // to the Connect call above.
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                // The explicit cast throws InvalidCastException if an item in the collection is
                // not a ManagementObject.
                var managementObject = (ManagementObject) o;
                entities.Add(new MSMCAEvent_MemoryError(managementObject));
            }

            return entities;
        }


    }
}
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Typed view over one MSMCAEvent_PCIBusError instance, built like the memory error wrapper.
    /// Every property reads and writes ManagementObject by name, and edits stay in memory unless
    /// the caller commits them.
    /// </summary>
    public class MSMCAEvent_PCIBusError
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public uint? AdditionalErrors
        {
            get => ManagementObject["AdditionalErrors"] as uint?;
            set => ManagementObject["AdditionalErrors"] = value;
        }
        public uint? Cpu
        {
            get => ManagementObject["Cpu"] as uint?;
            set => ManagementObject["Cpu"] = value;
        }
        public byte? ErrorSeverity
        {
            get => ManagementObject["ErrorSeverity"] as byte?;
            set => ManagementObject["ErrorSeverity"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public uint? LogToEventlog
        {
            get => ManagementObject["LogToEventlog"] as uint?;
            set => ManagementObject["LogToEventlog"] = value;
        }
        public ulong? PCI_BUS_ADDRESS
        {
            get => ManagementObject["PCI_BUS_ADDRESS"] as ulong?;
            set => ManagementObject["PCI_BUS_ADDRESS"] = value;
        }
        public ulong? PCI_BUS_CMD
        {
            get => ManagementObject["PCI_BUS_CMD"] as ulong?;
            set => ManagementObject["PCI_BUS_CMD"] = value;
        }
        public ulong? PCI_BUS_DATA
        {
            get => ManagementObject["PCI_BUS_DATA"] as ulong?;
            set => ManagementObject["PCI_BUS_DATA"] = value;
        }
        public ulong? PCI_BUS_ERROR_STATUS
        {
            get => ManagementObject["PCI_BUS_ERROR_STATUS"] as ulong?;
            set => ManagementObject["PCI_BUS_ERROR_STATUS"] = value;
        }
        public uint? PCI_BUS_ERROR_TYPE
        {
            get => ManagementObject["PCI_BUS_ERROR_TYPE"] as uint?;
            set => ManagementObject["PCI_BUS_ERROR_TYPE"] = value;
        }
        public byte? PCI_BUS_ID_BusNumber
        {
            // PCI_BUS_ID_BusNumber and PCI_BUS_ID_SegmentNumber are read as byte?. If WMI boxes
            // either one as another integer type, the getter returns null instead of the number.
            get => ManagementObject["PCI_BUS_ID_BusNumber"] as byte?;
            set => ManagementObject["PCI_BUS_ID_BusNumber"] = value;
        }
        public byte? PCI_BUS_ID_SegmentNumber
        {
            get => ManagementObject["PCI_BUS_ID_SegmentNumber"] as byte?;
            set => ManagementObject["PCI_BUS_ID_SegmentNumber"] = value;
        }
        public ulong? PCI_BUS_REQUESTOR_ID
        {
            get => ManagementObject["PCI_BUS_REQUESTOR_ID"] as ulong?;
            set => ManagementObject["PCI_BUS_REQUESTOR_ID"] = value;
        }
        public ulong? PCI_BUS_RESPONDER_ID
        {
            get => ManagementObject["PCI_BUS_RESPONDER_ID"] as ulong?;
            set => ManagementObject["PCI_BUS_RESPONDER_ID"] = value;
        }
        public ulong? PCI_BUS_TARGET_ID
        {
            get => ManagementObject["PCI_BUS_TARGET_ID"] as ulong?;
            set => ManagementObject["PCI_BUS_TARGET_ID"] = value;
        }
        public byte?[] RawRecord
        {
            // RawRecord and SECURITY_DESCRIPTOR share the converter with the other wrappers.
            // Changing ToNullableByteArray therefore changes how every byte array property in this
            // namespace is read.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["RawRecord"]);
            set => ManagementObject["RawRecord"] = value;
        }
        public ulong? RecordId
        {
            get => ManagementObject["RecordId"] as ulong?;
            set => ManagementObject["RecordId"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public uint? Size
        {
            get => ManagementObject["Size"] as uint?;
            set => ManagementObject["Size"] = value;
        }
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }
        public uint? Type
        {
            get => ManagementObject["Type"] as uint?;
            set => ManagementObject["Type"] = value;
        }
        public ulong? VALIDATION_BITS
        {
            get => ManagementObject["VALIDATION_BITS"] as ulong?;
            set => ManagementObject["VALIDATION_BITS"] = value;
        }

        public MSMCAEvent_PCIBusError(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same query path as the memory error class, with only the class name changed.
        /// The list is filled completely before it is returned, so an exception partway through the
        /// results loses the instances already read.
        /// </summary>
        public static IList<MSMCAEvent_PCIBusError> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<MSMCAEvent_PCIBusError>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // With the filter "PCI_BUS_ERROR_TYPE = 2", the query becomes select * from
            // MSMCAEvent_PCIBusError where PCI_BUS_ERROR_TYPE = 2.
            var wmiObjectPath = @"select * from MSMCAEvent_PCIBusError";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            // The searcher and the result collection are both disposed when the loop ends. The
            // wrappers in entities still hold their ManagementObject references after that point.
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                var managementObject = (ManagementObject) o;
                entities.Add(new MSMCAEvent_PCIBusError(managementObject));
            }

            return entities;
        }


    }
}
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for ProcessorCStateEvent with four properties: Active, InstanceName,
    /// SECURITY_DESCRIPTOR and TIME_CREATED. Like the other wrappers, it reads and writes the held
    /// ManagementObject directly.
    /// </summary>
    public class ProcessorCStateEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public ulong? TIME_CREATED
        {
            // TIME_CREATED is returned as the raw ulong, and no conversion to a date is done here.
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        public ProcessorCStateEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns an empty list, never null, when no instance matches, so callers can iterate the
        /// result without a null check.
        /// </summary>
        public static IList<ProcessorCStateEvent> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<ProcessorCStateEvent>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var wmiObjectPath = @"select * from ProcessorCStateEvent";
            // The filter is the only caller-controlled part of the query text. The class name and
            // the select list stay fixed.
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            // A connectTimeout of 0 gives a zero TimeSpan, and a negative value gives a negative
            // TimeSpan. This method passes either to Options unchanged.
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                var managementObject = (ManagementObject) o;
                entities.Add(new ProcessorCStateEvent(managementObject));
            }

            return entities;
        }


    }
}
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for KernelPerfStateDomainChange. Its numeric fields Latency, Speed, State and
    /// Processors are plain nullable reads and writes on the held ManagementObject.
    /// </summary>
    public class KernelPerfStateDomainChange
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public uint? Latency
        {
            get => ManagementObject["Latency"] as uint?;
            set => ManagementObject["Latency"] = value;
        }
        /// <summary>
        /// Processors is read as ulong?, while Latency, Speed and State are read as uint?. A
        /// mismatch between these C# types and the boxed WMI type shows up only as null from the
        /// getter.
        /// </summary>
        public ulong? Processors
        {
            get => ManagementObject["Processors"] as ulong?;
            set => ManagementObject["Processors"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public uint? Speed
        {
            get => ManagementObject["Speed"] as uint?;
            set => ManagementObject["Speed"] = value;
        }
        public uint? State
        {
            get => ManagementObject["State"] as uint?;
            set => ManagementObject["State"] = value;
        }
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        public KernelPerfStateDomainChange(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Builds and runs the same select * query as the other wrappers, but for
        /// KernelPerfStateDomainChange.
        /// </summary>
        public static IList<KernelPerfStateDomainChange> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<KernelPerfStateDomainChange>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs on every call and nothing is cached between calls, so repeated
            // GetInstances calls reconnect each time.
            scope.Connect();
            var wmiObjectPath = @"select * from KernelPerfStateDomainChange";
            if (!string.IsNullOrEmpty(filter))
            {
                // The leading and trailing spaces around where keep the class name and the
                // condition apart. For example, "State = 1" yields select * from
                // KernelPerfStateDomainChange where State = 1.
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                var managementObject = (ManagementObject) o;
                entities.Add(new KernelPerfStateDomainChange(managementObject));
            }

            return entities;
        }


    }
}
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for MSNdis_StatusDot11PhyStateChange. It exposes the indication payload as a byte
    /// array next to an element count.
    /// </summary>
    public class MSNdis_StatusDot11PhyStateChange
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public byte?[] NdisStatusDot11PhyStateChangeIndication
        {
            // The indication payload is read as byte?[] through the shared converter.
            // NumberElements is read separately and is not compared with the array length here.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisStatusDot11PhyStateChangeIndication"]);
            set => ManagementObject["NdisStatusDot11PhyStateChangeIndication"] = value;
        }
        public uint? NumberElements
        {
            get => ManagementObject["NumberElements"] as uint?;
            set => ManagementObject["NumberElements"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        public MSNdis_StatusDot11PhyStateChange(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same steps as the other wrappers: connect to the scope, build the query, then
        /// wrap each result.
        /// </summary>
        public static IList<MSNdis_StatusDot11PhyStateChange> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<MSNdis_StatusDot11PhyStateChange>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var wmiObjectPath = @"select * from MSNdis_StatusDot11PhyStateChange";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            // The timeout is set in the object initializer before Get runs, so it applies to this
            // search. The default of 20 means 20 minutes.
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                var managementObject = (ManagementObject) o;
                entities.Add(new MSNdis_StatusDot11PhyStateChange(managementObject));
            }

            return entities;
        }


    }
}
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for MSNdis_StatusResetStart. It carries only the common Active, InstanceName,
    /// SECURITY_DESCRIPTOR and TIME_CREATED properties.
    /// </summary>
    public class MSNdis_StatusResetStart
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        public MSNdis_StatusResetStart(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// computerName is inserted into the scope path without checks. An empty string yields the
        /// path \\\Root\WMI, and Connect then decides whether that path is accepted.
        /// </summary>
        public static IList<MSNdis_StatusResetStart> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<MSNdis_StatusResetStart>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var wmiObjectPath = @"select * from MSNdis_StatusResetStart";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            // The two using statements share one body, the foreach. Disposal happens in reverse
            // order, so the results are disposed first and the searcher second.
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                var managementObject = (ManagementObject) o;
                entities.Add(new MSNdis_StatusResetStart(managementObject));
            }

            return entities;
        }


    }
}
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for WmiMonitorBrightnessEvent. It adds one Brightness property to the common event
    /// fields.
    /// </summary>
    public class WmiMonitorBrightnessEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public byte? Brightness
        {
            // Brightness is read as byte?, so a present value lies between 0 and 255. A value
            // boxed as any other type reads as null.
            get => ManagementObject["Brightness"] as byte?;
            set => ManagementObject["Brightness"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        public WmiMonitorBrightnessEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns one wrapper per WmiMonitorBrightnessEvent instance that the query yields, in the
        /// order the collection enumerates them.
        /// </summary>
        public static IList<WmiMonitorBrightnessEvent> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<WmiMonitorBrightnessEvent>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var wmiObjectPath = @"select * from WmiMonitorBrightnessEvent";
            // With the filter "Brightness > 50", the query becomes select * from
            // WmiMonitorBrightnessEvent where Brightness > 50.
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                var managementObject = (ManagementObject) o;
                entities.Add(new WmiMonitorBrightnessEvent(managementObject));
            }

            return entities;
        }


    }
}
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wrapper for MSNdis_StatusDot11RoamingStart. It has the same shape as the phy state change
    /// wrapper: a byte array indication plus NumberElements.
    /// </summary>
    public class MSNdis_StatusDot11RoamingStart
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public byte?[] NdisStatusDot11RoamingStartIndication
        {
            // Reads go through ToNullableByteArray. Writes assign the byte?[] straight to the
            // indexer, so reads and writes take different paths.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisStatusDot11RoamingStartIndication"]);
            set => ManagementObject["NdisStatusDot11RoamingStartIndication"] = value;
        }
        public uint? NumberElements
        {
            get => ManagementObject["NumberElements"] as uint?;
            set => ManagementObject["NumberElements"] = value;
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            set => ManagementObject["SECURITY_DESCRIPTOR"] = value;
        }
        public ulong? TIME_CREATED
        {
            get => ManagementObject["TIME_CREATED"] as ulong?;
            set => ManagementObject["TIME_CREATED"] = value;
        }

        public MSNdis_StatusDot11RoamingStart(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same query path as the other wrappers. The only class-specific parts are the
        /// WQL class name and the wrapper type built for each result.
        /// </summary>
        public static IList<MSNdis_StatusDot11RoamingStart> GetInstances(string computerName = ".",string filter = "", int connectTimeout = 20)
        {
            var entities = new List<MSNdis_StatusDot11RoamingStart>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var wmiObjectPath = @"select * from MSNdis_StatusDot11RoamingStart";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiObjectPath += " where " + filter;
            }
            var q = new ObjectQuery(wmiObjectPath);
            // The searcher is created with the already connected scope, so the earlier Connect is
            // what binds the query to the target machine.
            using (var searcher = new ManagementObjectSearcher(scope, q) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
            using (var results = searcher.Get())
            foreach (var o in results)
            {
                var managementObject = (ManagementObject) o;
                // Each result gets its own wrapper, and no wrapper is shared between results, so
                // editing one entry leaves the others unchanged.
                entities.Add(new MSNdis_StatusDot11RoamingStart(managementObject));
            }

            return entities;
        }


    }
}
