/*
 * Wraps instances of classes in the Windows Management Instrumentation namespace Root\WMI
 * (MSMouse_ClassInformation, MSSerial_CommInfo, AcpiControlStatus and others) as typed C# objects.
 * Every class keeps the queried System.Management.ManagementObject and exposes its named
 * properties through an indexer that reads and writes that object's in-memory values. A static
 * GetInstances method on each class does the same steps: connect a scope to the target machine,
 * build a WQL select with an optional caller-written where clause, run it with a timeout, and wrap
 * each returned object. No state is shared between classes or calls, so GetInstances can be called
 * in any order. Wrappers can also be made directly from a ManagementObject the caller already
 * holds.
 */
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSMouse_ClassInformation instance; all values live in the wrapped
	/// ManagementObject, and this class keeps no copies of its own.
	/// </summary>
	public class MSMouse_ClassInformation
    {
        /// <summary>
        /// The one store behind every property below. Reassigning it points all later reads and
        /// writes at the new instance. If it is null, any property access throws
        /// NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            // The as-cast yields null, never an exception, when the WMI value is null or is boxed
            // as any type other than bool. Callers should therefore treat null as "no usable
            // value" and not as false.
            get { return (this.ManagementObject["Active"]) as bool?; }
            // Only changes the value held by this ManagementObject in memory. No class in this
            // file calls Put, so the change reaches the WMI provider only if the caller commits
            // the object.
            set { this.ManagementObject["Active"] = value; }
        }

        public ulong? DeviceId
        {
            // The cast succeeds only for a boxed UInt64. A value boxed as UInt32 or Int64 would
            // come back as null rather than being widened.
            get { return (this.ManagementObject["DeviceId"]) as ulong?; }
            set { this.ManagementObject["DeviceId"] = value; }
        }

        public string InstanceName
        {
            // Returns null when the value is missing or not a string. The `as` operator never
            // converts other types to text.
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        /// <summary>
        /// Stores the object as given, with no null check and no query; a null argument fails only
        /// later, when a property is read.
        /// </summary>
        public MSMouse_ClassInformation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs "select * from MSMouse_ClassInformation" on the given machine and returns one
        /// wrapper per result. Nothing is cached, so each call connects and queries again. The
        /// result list is never null; a query that matches nothing returns an empty list.
        /// </summary>
        public static System.Collections.Generic.IList<MSMouse_ClassInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSMouse_ClassInformation> items = new System.Collections.Generic.List<MSMouse_ClassInformation>();
		    // Builds a UNC-style scope path. With the default "." the path is \\.\Root\WMI, which
		    // is the local machine; with computerName "host1" it is \\host1\Root\WMI. A null
		    // computerName concatenates as empty and gives \\\Root\WMI.
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            // Connects before any query object is built, so a bad machine name or a denied
            // connection throws here and nothing is returned.
            scope.Connect();
		    string query = "select * from MSMouse_ClassInformation";
		    // The filter is appended verbatim as a WQL where clause. For example, filter "Active =
		    // TRUE" gives "select * from MSMouse_ClassInformation where Active = TRUE". Null and
		    // "" both skip the where clause, so the query returns every instance.
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 means 00:20:00. Although named connectTimeout, it sets the searcher's
            // operation timeout; it does not limit the Connect call above.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // The using block disposes the result collection after enumeration. If Get or
            // enumeration throws, the exception propagates and the partly filled list is dropped,
            // so callers get either every instance or an exception.
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSMouse_ClassInformation(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSMouse_PortInformation instance, built on the same
	/// ManagementObject-backed pattern as MSMouse_ClassInformation.
	/// </summary>
	public class MSMouse_PortInformation
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            get { return (this.ManagementObject["Active"]) as bool?; }
            set { this.ManagementObject["Active"] = value; }
        }

        public uint? Buttons
        {
            // Requires a value boxed exactly as UInt32; a boxed Int32 of the same number would
            // make the getter return null.
            get { return (this.ManagementObject["Buttons"]) as uint?; }
            set { this.ManagementObject["Buttons"] = value; }
        }

        public uint? ConnectorType
        {
            get { return (this.ManagementObject["ConnectorType"]) as uint?; }
            set { this.ManagementObject["ConnectorType"] = value; }
        }

        public uint? DataQueueSize
        {
            get { return (this.ManagementObject["DataQueueSize"]) as uint?; }
            set { this.ManagementObject["DataQueueSize"] = value; }
        }

        public uint? ErrorCount
        {
            get { return (this.ManagementObject["ErrorCount"]) as uint?; }
            // Setting a count here only edits the local copy; it is read back by later gets on
            // this wrapper, but no provider is told.
            set { this.ManagementObject["ErrorCount"] = value; }
        }

        public uint? HardwareType
        {
            get { return (this.ManagementObject["HardwareType"]) as uint?; }
            set { this.ManagementObject["HardwareType"] = value; }
        }

        public string InstanceName
        {
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        public MSMouse_PortInformation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same connect, query, timeout and disposal steps as
        /// MSMouse_ClassInformation.GetInstances, but for MSMouse_PortInformation.
        /// </summary>
        public static System.Collections.Generic.IList<MSMouse_PortInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSMouse_PortInformation> items = new System.Collections.Generic.List<MSMouse_PortInformation>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSMouse_PortInformation";
		    // A filter on a string property needs its own WQL quoting, for example "InstanceName =
		    // 'abc'". Inside a quoted literal a backslash must be doubled, because WQL treats it
		    // as an escape.
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            // A connectTimeout of 1 gives a one-minute limit, and 0 gives TimeSpan.Zero; the value
            // is never checked for range here.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSMouse_PortInformation(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSRedbook_Performance instance. Its counters are exposed as long? and
	/// uint? read straight from the wrapped object.
	/// </summary>
	public class MSRedbook_Performance
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            get { return (this.ManagementObject["Active"]) as bool?; }
            set { this.ManagementObject["Active"] = value; }
        }

        public long? DataProcessed
        {
            // Needs a boxed Int64; any other numeric boxing yields null. The value is not
            // converted or scaled here.
            get { return (this.ManagementObject["DataProcessed"]) as long?; }
            set { this.ManagementObject["DataProcessed"] = value; }
        }

        public string InstanceName
        {
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        public uint? StreamPausedCount
        {
            // The only UInt32 counter in this class; a boxed Int64 here would read as null.
            get { return (this.ManagementObject["StreamPausedCount"]) as uint?; }
            set { this.ManagementObject["StreamPausedCount"] = value; }
        }

        public long? TimeReadDelay
        {
            get { return (this.ManagementObject["TimeReadDelay"]) as long?; }
            set { this.ManagementObject["TimeReadDelay"] = value; }
        }

        public long? TimeReading
        {
            get { return (this.ManagementObject["TimeReading"]) as long?; }
            set { this.ManagementObject["TimeReading"] = value; }
        }

        public long? TimeStreamDelay
        {
            get { return (this.ManagementObject["TimeStreamDelay"]) as long?; }
            set { this.ManagementObject["TimeStreamDelay"] = value; }
        }

        public long? TimeStreaming
        {
            get { return (this.ManagementObject["TimeStreaming"]) as long?; }
            set { this.ManagementObject["TimeStreaming"] = value; }
        }

        public MSRedbook_Performance(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same pattern as the other GetInstances methods, querying MSRedbook_Performance. Each
        /// returned wrapper holds a snapshot from query time; rereading a property does not refresh
        /// it.
        /// </summary>
        public static System.Collections.Generic.IList<MSRedbook_Performance> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSRedbook_Performance> items = new System.Collections.Generic.List<MSRedbook_Performance>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSRedbook_Performance";
		    // Example: filter "Active = TRUE" yields "select * from MSRedbook_Performance where
		    // Active = TRUE".
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSRedbook_Performance(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one AcpiControlStatus instance. Unlike the other wrappers, its two properties
	/// return the raw values without any cast.
	/// </summary>
	public class AcpiControlStatus
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public object Control
        {
            // Returned as object with no cast, so the caller gets whatever type the provider
            // boxed, or null, and must test and cast it.
            get { return (this.ManagementObject["Control"]); }
            // Any object is accepted and stored in memory; a type the WMI property does not accept
            // is not checked here.
            set { this.ManagementObject["Control"] = value; }
        }

        public object Status
        {
            get { return (this.ManagementObject["Status"]); }
            set { this.ManagementObject["Status"] = value; }
        }

        public AcpiControlStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries AcpiControlStatus with the shared connect, filter, timeout and disposal steps.
        /// </summary>
        public static System.Collections.Generic.IList<AcpiControlStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<AcpiControlStatus> items = new System.Collections.Generic.List<AcpiControlStatus>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from AcpiControlStatus";
		    // With an empty filter the query is exactly "select * from AcpiControlStatus".
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new AcpiControlStatus(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Wraps an MSDeviceUI instance but declares no typed properties. Values are reached only
	/// through ManagementObject["Name"].
	/// </summary>
	public class MSDeviceUI
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public MSDeviceUI(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries MSDeviceUI the same way as the other classes. The wrappers expose nothing beyond
        /// the ManagementObject they hold.
        /// </summary>
        public static System.Collections.Generic.IList<MSDeviceUI> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSDeviceUI> items = new System.Collections.Generic.List<MSDeviceUI>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSDeviceUI";
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            // As elsewhere, connectTimeout counts minutes: 5 becomes 00:05:00.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSDeviceUI(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSDeviceUI_FirmwareRevision instance: an Active flag, a firmware revision
	/// string and the instance name.
	/// </summary>
	public class MSDeviceUI_FirmwareRevision
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            get { return (this.ManagementObject["Active"]) as bool?; }
            set { this.ManagementObject["Active"] = value; }
        }

        public string FirmwareRevision
        {
            // Returns null when the revision is missing or not stored as a string; no formatting
            // or parsing is done.
            get { return (this.ManagementObject["FirmwareRevision"]) as string; }
            set { this.ManagementObject["FirmwareRevision"] = value; }
        }

        public string InstanceName
        {
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        public MSDeviceUI_FirmwareRevision(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries MSDeviceUI_FirmwareRevision with the shared pattern. The list keeps the
        /// provider's result order; nothing here sorts it.
        /// </summary>
        public static System.Collections.Generic.IList<MSDeviceUI_FirmwareRevision> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSDeviceUI_FirmwareRevision> items = new System.Collections.Generic.List<MSDeviceUI_FirmwareRevision>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSDeviceUI_FirmwareRevision";
		    // Example: filter "FirmwareRevision IS NOT NULL" gives "select * from
		    // MSDeviceUI_FirmwareRevision where FirmwareRevision IS NOT NULL".
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSDeviceUI_FirmwareRevision(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Wraps an MSSerial instance with no typed properties, like MSDeviceUI; read values through
	/// the ManagementObject indexer.
	/// </summary>
	public class MSSerial
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public MSSerial(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries MSSerial with the shared steps; each element wraps one returned
        /// ManagementObject.
        /// </summary>
        public static System.Collections.Generic.IList<MSSerial> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSSerial> items = new System.Collections.Generic.List<MSSerial>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSSerial";
		    // The filter is not checked or escaped; a malformed clause is passed as written, and
		    // the failure surfaces as an exception from Get.
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSSerial(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSSerial_PerformanceInformation instance; every counter except the Active
	/// flag and the name is a nullable UInt32.
	/// </summary>
	public class MSSerial_PerformanceInformation
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            get { return (this.ManagementObject["Active"]) as bool?; }
            set { this.ManagementObject["Active"] = value; }
        }

        public uint? BufferOverrunErrorCount
        {
            // Like the other counters here, null means the value is missing or not boxed as
            // UInt32; zero is a real reading.
            get { return (this.ManagementObject["BufferOverrunErrorCount"]) as uint?; }
            set { this.ManagementObject["BufferOverrunErrorCount"] = value; }
        }

        public uint? FrameErrorCount
        {
            get { return (this.ManagementObject["FrameErrorCount"]) as uint?; }
            set { this.ManagementObject["FrameErrorCount"] = value; }
        }

        public string InstanceName
        {
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        public uint? ParityErrorCount
        {
            get { return (this.ManagementObject["ParityErrorCount"]) as uint?; }
            set { this.ManagementObject["ParityErrorCount"] = value; }
        }

        public uint? ReceivedCount
        {
            get { return (this.ManagementObject["ReceivedCount"]) as uint?; }
            // Writing a count changes only this in-memory object. A fresh GetInstances call
            // returns the provider's current values instead.
            set { this.ManagementObject["ReceivedCount"] = value; }
        }

        public uint? SerialOverrunErrorCount
        {
            get { return (this.ManagementObject["SerialOverrunErrorCount"]) as uint?; }
            set { this.ManagementObject["SerialOverrunErrorCount"] = value; }
        }

        public uint? TransmittedCount
        {
            get { return (this.ManagementObject["TransmittedCount"]) as uint?; }
            set { this.ManagementObject["TransmittedCount"] = value; }
        }

        public MSSerial_PerformanceInformation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries MSSerial_PerformanceInformation with the shared connect, filter, timeout and
        /// disposal sequence.
        /// </summary>
        public static System.Collections.Generic.IList<MSSerial_PerformanceInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSSerial_PerformanceInformation> items = new System.Collections.Generic.List<MSSerial_PerformanceInformation>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSSerial_PerformanceInformation";
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            // The timeout applies to the search, so a slow provider fails with a timeout exception
            // once connectTimeout minutes pass.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSSerial_PerformanceInformation(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSSerial_PortName instance, pairing an instance name with a port name
	/// string.
	/// </summary>
	public class MSSerial_PortName
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            get { return (this.ManagementObject["Active"]) as bool?; }
            set { this.ManagementObject["Active"] = value; }
        }

        public string InstanceName
        {
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        public string PortName
        {
            // Returns the stored port name as is, or null when it is missing or not a string.
            get { return (this.ManagementObject["PortName"]) as string; }
            set { this.ManagementObject["PortName"] = value; }
        }

        public MSSerial_PortName(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries MSSerial_PortName with the same steps as the other classes.
        /// </summary>
        public static System.Collections.Generic.IList<MSSerial_PortName> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSSerial_PortName> items = new System.Collections.Generic.List<MSSerial_PortName>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSSerial_PortName";
		    // Example: filter "PortName = 'COM1'" gives "select * from MSSerial_PortName where
		    // PortName = 'COM1'"; the single quotes must come from the caller.
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSSerial_PortName(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSSerial_CommInfo instance, exposing many nullable settings: UInt32
	/// numbers and bool flags.
	/// </summary>
	public class MSSerial_CommInfo
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            get { return (this.ManagementObject["Active"]) as bool?; }
            set { this.ManagementObject["Active"] = value; }
        }

        public uint? BaudRate
        {
            // Returns null unless the value is a boxed UInt32. Callers comparing with
            // MaximumBaudRate must handle either side being null.
            get { return (this.ManagementObject["BaudRate"]) as uint?; }
            set { this.ManagementObject["BaudRate"] = value; }
        }

        public uint? BitsPerByte
        {
            get { return (this.ManagementObject["BitsPerByte"]) as uint?; }
            set { this.ManagementObject["BitsPerByte"] = value; }
        }

        public string InstanceName
        {
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        public bool? IsBusy
        {
            // Use IsBusy ?? false, or an equivalent, when a missing value should count as not
            // busy; the getter itself never defaults.
            get { return (this.ManagementObject["IsBusy"]) as bool?; }
            set { this.ManagementObject["IsBusy"] = value; }
        }

        public uint? MaximumBaudRate
        {
            get { return (this.ManagementObject["MaximumBaudRate"]) as uint?; }
            set { this.ManagementObject["MaximumBaudRate"] = value; }
        }

        public uint? MaximumInputBufferSize
        {
            get { return (this.ManagementObject["MaximumInputBufferSize"]) as uint?; }
            set { this.ManagementObject["MaximumInputBufferSize"] = value; }
        }

        public uint? MaximumOutputBufferSize
        {
            get { return (this.ManagementObject["MaximumOutputBufferSize"]) as uint?; }
            set { this.ManagementObject["MaximumOutputBufferSize"] = value; }
        }

        public uint? Parity
        {
            get { return (this.ManagementObject["Parity"]) as uint?; }
            set { this.ManagementObject["Parity"] = value; }
        }

        public bool? ParityCheckEnable
        {
            get { return (this.ManagementObject["ParityCheckEnable"]) as bool?; }
            set { this.ManagementObject["ParityCheckEnable"] = value; }
        }

        /// <summary>
        /// Setting a capability flag only edits the local copy and does not change what the device
        /// supports.
        /// </summary>
        public bool? SettableBaudRate
        {
            get { return (this.ManagementObject["SettableBaudRate"]) as bool?; }
            set { this.ManagementObject["SettableBaudRate"] = value; }
        }

        public bool? SettableDataBits
        {
            get { return (this.ManagementObject["SettableDataBits"]) as bool?; }
            set { this.ManagementObject["SettableDataBits"] = value; }
        }

        public bool? SettableFlowControl
        {
            get { return (this.ManagementObject["SettableFlowControl"]) as bool?; }
            set { this.ManagementObject["SettableFlowControl"] = value; }
        }

        public bool? SettableParity
        {
            get { return (this.ManagementObject["SettableParity"]) as bool?; }
            set { this.ManagementObject["SettableParity"] = value; }
        }

        public bool? SettableParityCheck
        {
            get { return (this.ManagementObject["SettableParityCheck"]) as bool?; }
            set { this.ManagementObject["SettableParityCheck"] = value; }
        }

        public bool? SettableStopBits
        {
            get { return (this.ManagementObject["SettableStopBits"]) as bool?; }
            set { this.ManagementObject["SettableStopBits"] = value; }
        }

        public uint? StopBits
        {
            get { return (this.ManagementObject["StopBits"]) as uint?; }
            set { this.ManagementObject["StopBits"] = value; }
        }

        public bool? Support16BitMode
        {
            get { return (this.ManagementObject["Support16BitMode"]) as bool?; }
            set { this.ManagementObject["Support16BitMode"] = value; }
        }

        public bool? SupportDTRDSR
        {
            get { return (this.ManagementObject["SupportDTRDSR"]) as bool?; }
            set { this.ManagementObject["SupportDTRDSR"] = value; }
        }

        public bool? SupportIntervalTimeouts
        {
            get { return (this.ManagementObject["SupportIntervalTimeouts"]) as bool?; }
            set { this.ManagementObject["SupportIntervalTimeouts"] = value; }
        }

        public bool? SupportParityCheck
        {
            get { return (this.ManagementObject["SupportParityCheck"]) as bool?; }
            set { this.ManagementObject["SupportParityCheck"] = value; }
        }

        public bool? SupportRTSCTS
        {
            get { return (this.ManagementObject["SupportRTSCTS"]) as bool?; }
            set { this.ManagementObject["SupportRTSCTS"] = value; }
        }

        public bool? SupportXonXoff
        {
            get { return (this.ManagementObject["SupportXonXoff"]) as bool?; }
            set { this.ManagementObject["SupportXonXoff"] = value; }
        }

        public uint? XoffCharacter
        {
            // Held as a UInt32 number, not a char; a caller needing a character must convert it.
            get { return (this.ManagementObject["XoffCharacter"]) as uint?; }
            set { this.ManagementObject["XoffCharacter"] = value; }
        }

        public uint? XoffXmitThreshold
        {
            get { return (this.ManagementObject["XoffXmitThreshold"]) as uint?; }
            set { this.ManagementObject["XoffXmitThreshold"] = value; }
        }

        public uint? XonCharacter
        {
            get { return (this.ManagementObject["XonCharacter"]) as uint?; }
            set { this.ManagementObject["XonCharacter"] = value; }
        }

        public uint? XonXmitThreshold
        {
            get { return (this.ManagementObject["XonXmitThreshold"]) as uint?; }
            set { this.ManagementObject["XonXmitThreshold"] = value; }
        }

        public MSSerial_CommInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries MSSerial_CommInfo with the shared pattern. With dozens of properties per
        /// instance, a filter keeps the result list small.
        /// </summary>
        public static System.Collections.Generic.IList<MSSerial_CommInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSSerial_CommInfo> items = new System.Collections.Generic.List<MSSerial_CommInfo>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSSerial_CommInfo";
		    // Example: filter "BaudRate >= 9600" gives "select * from MSSerial_CommInfo where
		    // BaudRate >= 9600".
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSSerial_CommInfo(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
namespace MelvoTro.root.wmi {
	/// <summary>
	/// Typed view of one MSSerial_HardwareConfiguration instance, mixing UInt64 and UInt32 values
	/// with the Active flag and the name.
	/// </summary>
	public class MSSerial_HardwareConfiguration
    {
        public System.Management.ManagementObject ManagementObject { get; set; } 

        public bool? Active
        {
            get { return (this.ManagementObject["Active"]) as bool?; }
            set { this.ManagementObject["Active"] = value; }
        }

        public ulong? BaseIOAddress
        {
            // Needs a boxed UInt64, as does IrqAffinityMask; a value boxed as UInt32 would read as
            // null.
            get { return (this.ManagementObject["BaseIOAddress"]) as ulong?; }
            set { this.ManagementObject["BaseIOAddress"] = value; }
        }

        public string InstanceName
        {
            get { return (this.ManagementObject["InstanceName"]) as string; }
            set { this.ManagementObject["InstanceName"] = value; }
        }

        public uint? InterruptType
        {
            get { return (this.ManagementObject["InterruptType"]) as uint?; }
            set { this.ManagementObject["InterruptType"] = value; }
        }

        public ulong? IrqAffinityMask
        {
            get { return (this.ManagementObject["IrqAffinityMask"]) as ulong?; }
            set { this.ManagementObject["IrqAffinityMask"] = value; }
        }

        public uint? IrqLevel
        {
            // The IRQ fields are separate UInt32 values, each read on its own from the wrapped
            // object; none is derived from another.
            get { return (this.ManagementObject["IrqLevel"]) as uint?; }
            set { this.ManagementObject["IrqLevel"] = value; }
        }

        public uint? IrqNumber
        {
            get { return (this.ManagementObject["IrqNumber"]) as uint?; }
            set { this.ManagementObject["IrqNumber"] = value; }
        }

        public uint? IrqVector
        {
            get { return (this.ManagementObject["IrqVector"]) as uint?; }
            set { this.ManagementObject["IrqVector"] = value; }
        }

        public MSSerial_HardwareConfiguration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries MSSerial_HardwareConfiguration with the shared steps and returns an empty list
        /// when nothing matches.
        /// </summary>
        public static System.Collections.Generic.IList<MSSerial_HardwareConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSSerial_HardwareConfiguration> items = new System.Collections.Generic.List<MSSerial_HardwareConfiguration>();
		    System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");	        
            scope.Connect();
		    string query = "select * from MSSerial_HardwareConfiguration";
		    // Example: filter "IrqNumber = 4" gives "select * from MSSerial_HardwareConfiguration
		    // where IrqNumber = 4".
		    if (!string.IsNullOrEmpty(filter)) query = query + " where " + filter;
		    System.Management.ObjectQuery queryObject = new System.Management.ObjectQuery(query);
		    System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, queryObject);		    
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // As in every GetInstances, the collection is disposed after the wrappers are built,
            // and an exception during the loop discards them.
            try { using (System.Management.ManagementObjectCollection results = searcher.Get()) foreach (System.Management.ManagementObject m in results) { items.Add(new MSSerial_HardwareConfiguration(m)); } }
            finally { searcher.Dispose(); }
            return items;
        }
    }
}
