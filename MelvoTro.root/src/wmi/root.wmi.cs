 /*
  * Wraps instances of eleven WMI classes from the Root\WMI namespace in typed C# classes, one per
  * WMI class, all built the same way. Each static GetInstances connects to a machine's Root\WMI
  * scope and runs a select-all WQL query for its class, with an optional where clause. It then
  * wraps every returned ManagementObject in a new instance of the matching class. Each wrapper
  * keeps that object in a public property, and every typed property reads or writes one named
  * value of it on each access. Nothing is cached, so a wrapper always reflects the object it
  * currently holds. Byte-array values go through CIM_VolatileStorage.ToNullableByteArray from the
  * cimv2 namespace.
  */
 namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Typed view over one MS_SM_PortEvent object. It holds no data of its own, so two wrappers
    /// built from the same ManagementObject see each other's writes.
    /// </summary>
    public class MS_SM_PortEvent {
        /// <summary>
        /// Every property below indexes this by name, so it must be non-null before any of them is
        /// used, or a NullReferenceException is thrown. Assigning a new object redirects all
        /// properties to it at once.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get;set;}
        /// <summary>
        /// The as operator gives null, not an exception, when the value is absent or is boxed as a
        /// type other than Boolean. A write changes only the in-memory ManagementObject; nothing in
        /// this class calls Put, so the change is not sent back to WMI.
        /// </summary>
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        /// <summary>
        /// The boxed value must be exactly UInt32 to come through; a boxed Int32 holding the same
        /// number would read as null.
        /// </summary>
        public System.Nullable<System.UInt32> EventType { get {return ManagementObject["EventType"] as System.Nullable<System.UInt32>;} set { ManagementObject["EventType"] = value;}}
        public System.Nullable<System.UInt32> FabricPortId { get {return ManagementObject["FabricPortId"] as System.Nullable<System.UInt32>;} set { ManagementObject["FabricPortId"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        /// <summary>
        /// Array values are not cast with as but passed to the shared ToNullableByteArray helper,
        /// so that helper decides what a null or non-byte value becomes.
        /// </summary>
        public System.Nullable<System.Byte>[] PortWWN { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]);} set { ManagementObject["PortWWN"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        /// <summary>
        /// Stores the object as given without checking it, so a null argument fails only at the
        /// first property access.
        /// </summary>
        public MS_SM_PortEvent(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a new list on every call: empty when nothing matches, never null. Connection and
        /// query failures are not caught here and reach the caller as exceptions.
        /// </summary>
        public static System.Collections.Generic.IList<MS_SM_PortEvent> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MS_SM_PortEvent> ReturnCollect = new System.Collections.Generic.List<MS_SM_PortEvent>();
            System.Management.ManagementScope Scope;
                // The computer name is inserted unchanged. The default "." gives \\.\Root\WMI, the
                // local machine, and "server1" gives \\server1\Root\WMI.
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                // Connects with default ConnectionOptions, so the caller's own credentials are
                // used. If the connection fails, the exception ends the method before any query is
                // built.
                Scope.Connect();
            string strQuery = "select * from MS_SM_PortEvent";
            // A null or empty filter leaves a plain select. Otherwise the text is appended
            // verbatim, e.g. filter "Active = TRUE" gives "select * from MS_SM_PortEvent where
            // Active = TRUE", so it must be a valid WQL condition for this class.
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            // TimeSpan takes hours, minutes, seconds, so connectTimeout lands in the minutes slot:
            // the default 20 allows 20 minutes and 1 allows one minute. It is set after Connect
            // has run, so it bounds the search, not the connection.
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            // Get runs the query here; each returned object is wrapped exactly once, in the order
            // the enumeration yields them.
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MS_SM_PortEvent(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Same wrapper shape for MSNdis_StatusDevicePowerOff. Device is the only value beyond Active,
    /// InstanceName, SECURITY_DESCRIPTOR and TIME_CREATED, which every class here exposes.
    /// </summary>
    public class MSNdis_StatusDevicePowerOff {
        /// <summary>
        /// Shared by all properties below; replacing it after construction changes what every
        /// getter returns.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        /// <summary>
        /// as string yields null both when Device is absent and when it holds a non-string, so a
        /// null result does not tell these cases apart.
        /// </summary>
        public System.String Device { get {return ManagementObject["Device"] as System.String;} set { ManagementObject["Device"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        /// <summary>
        /// No null check; a null object surfaces at the first property access.
        /// </summary>
        public MSNdis_StatusDevicePowerOff(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Follows the same connect, build query, search and wrap sequence as the other
        /// GetInstances methods; only the queried class and the wrapper type differ.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusDevicePowerOff> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSNdis_StatusDevicePowerOff> ReturnCollect = new System.Collections.Generic.List<MSNdis_StatusDevicePowerOff>();
            System.Management.ManagementScope Scope;
                // "." targets the local machine; any other name is used as the remote host in
                // \\name\Root\WMI.
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from MSNdis_StatusDevicePowerOff";
            // IsNullOrEmpty covers both null and "", so either gives an unfiltered select of every
            // MSNdis_StatusDevicePowerOff instance.
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            // Minutes, not seconds: connectTimeout 5 gives a five-minute search limit.
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSNdis_StatusDevicePowerOff(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for MSNdis_StatusExternalConnectivityChange. Its one extra value,
    /// NdisMediaConnectStatus, is exposed as a raw UInt32 with no mapping to named states.
    /// </summary>
    public class MSNdis_StatusExternalConnectivityChange {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        /// <summary>
        /// Reads back null unless the stored value is boxed as UInt32 exactly.
        /// </summary>
        public System.Nullable<System.UInt32> NdisMediaConnectStatus { get {return ManagementObject["NdisMediaConnectStatus"] as System.Nullable<System.UInt32>;} set { ManagementObject["NdisMediaConnectStatus"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        /// <summary>
        /// Keeps the reference; later changes made through this wrapper or another holder of the
        /// same object are visible to both.
        /// </summary>
        public MSNdis_StatusExternalConnectivityChange(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Builds a fresh scope and searcher on every call; nothing is reused between calls, so
        /// each call reconnects.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusExternalConnectivityChange> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSNdis_StatusExternalConnectivityChange> ReturnCollect = new System.Collections.Generic.List<MSNdis_StatusExternalConnectivityChange>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            // The class name in the query matches the wrapper type, so every returned object is
            // assumed to carry this class's properties.
            string strQuery = "select * from MSNdis_StatusExternalConnectivityChange";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            // Set before Get, which is the call that starts the search, so it applies to this
            // query; 20 means 20 minutes.
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSNdis_StatusExternalConnectivityChange(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for MSNdis_StatusDot11MPDUMaxLengthChange. It pairs a byte-array indication value
    /// with a separate NumberElements count.
    /// </summary>
    public class MSNdis_StatusDot11MPDUMaxLengthChange {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        /// <summary>
        /// Converted through ToNullableByteArray like the other array values; its length is not
        /// checked against NumberElements here.
        /// </summary>
        public System.Nullable<System.Byte>[] NdisStatusDot11MPDUMaxLengthChangeIndication { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisStatusDot11MPDUMaxLengthChangeIndication"]);} set { ManagementObject["NdisStatusDot11MPDUMaxLengthChangeIndication"] = value;}}
        /// <summary>
        /// Read on its own as UInt32. This class never uses it to size or trim the byte array
        /// above.
        /// </summary>
        public System.Nullable<System.UInt32> NumberElements { get {return ManagementObject["NumberElements"] as System.Nullable<System.UInt32>;} set { ManagementObject["NumberElements"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public MSNdis_StatusDot11MPDUMaxLengthChange(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// With a filter such as "Active = TRUE" the query becomes "select * from
        /// MSNdis_StatusDot11MPDUMaxLengthChange where Active = TRUE".
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusDot11MPDUMaxLengthChange> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSNdis_StatusDot11MPDUMaxLengthChange> ReturnCollect = new System.Collections.Generic.List<MSNdis_StatusDot11MPDUMaxLengthChange>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                // A failed connection throws before the searcher exists, so no partial list is
                // ever returned.
                Scope.Connect();
            string strQuery = "select * from MSNdis_StatusDot11MPDUMaxLengthChange";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            // An empty result leaves ReturnCollect empty, and that empty list is returned.
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSNdis_StatusDot11MPDUMaxLengthChange(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for MSNdis_NotifyVcRemoval, exposing only the four values every class here shares.
    /// </summary>
    public class MSNdis_NotifyVcRemoval {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        /// <summary>
        /// Needs a value boxed as UInt64 exactly; any other boxed type reads as null.
        /// </summary>
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public MSNdis_NotifyVcRemoval(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Same connect and query flow as the other classes. The filter text is the only way to
        /// narrow results, since no other selection is applied after the search.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_NotifyVcRemoval> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSNdis_NotifyVcRemoval> ReturnCollect = new System.Collections.Generic.List<MSNdis_NotifyVcRemoval>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from MSNdis_NotifyVcRemoval";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   // The caller's text is appended after a single space and where, with no quoting
                   // added.
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSNdis_NotifyVcRemoval(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for ProcessorPerfStateEvent, adding HighestState as an unsigned 32-bit value.
    /// </summary>
    public class ProcessorPerfStateEvent {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        /// <summary>
        /// A missing value and a type mismatch both read as null, so callers must handle null
        /// before using the number.
        /// </summary>
        public System.Nullable<System.UInt32> HighestState { get {return ManagementObject["HighestState"] as System.Nullable<System.UInt32>;} set { ManagementObject["HighestState"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public ProcessorPerfStateEvent(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Default arguments give the local machine, no filter and a 20-minute search limit.
        /// </summary>
        public static System.Collections.Generic.IList<ProcessorPerfStateEvent> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<ProcessorPerfStateEvent> ReturnCollect = new System.Collections.Generic.List<ProcessorPerfStateEvent>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from ProcessorPerfStateEvent";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            // connectTimeout is in minutes here: 0 gives a zero-length TimeSpan and 60 gives one
            // hour.
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new ProcessorPerfStateEvent(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for MSTapeDriveProblemEvent. It carries a numeric DriveProblemType and a TapeData
    /// byte array besides the shared values.
    /// </summary>
    public class MSTapeDriveProblemEvent {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        /// <summary>
        /// Read as UInt32 via as, so a value boxed as any other type reads as null.
        /// </summary>
        public System.Nullable<System.UInt32> DriveProblemType { get {return ManagementObject["DriveProblemType"] as System.Nullable<System.UInt32>;} set { ManagementObject["DriveProblemType"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        /// <summary>
        /// Goes through ToNullableByteArray; writing assigns the Nullable&lt;Byte&gt;[] straight
        /// into the ManagementObject.
        /// </summary>
        public System.Nullable<System.Byte>[] TapeData { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["TapeData"]);} set { ManagementObject["TapeData"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public MSTapeDriveProblemEvent(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Each call returns a new list; wrappers from separate calls never share a
        /// ManagementObject.
        /// </summary>
        public static System.Collections.Generic.IList<MSTapeDriveProblemEvent> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSTapeDriveProblemEvent> ReturnCollect = new System.Collections.Generic.List<MSTapeDriveProblemEvent>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from MSTapeDriveProblemEvent";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSTapeDriveProblemEvent(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for MSNdis_StatusDot11Disassociation, with the same byte-array-plus-count layout as
    /// the MPDU max length class.
    /// </summary>
    public class MSNdis_StatusDot11Disassociation {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        public System.Nullable<System.Byte>[] NdisStatusDot11DisassociationIndication { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisStatusDot11DisassociationIndication"]);} set { ManagementObject["NdisStatusDot11DisassociationIndication"] = value;}}
        /// <summary>
        /// Independent of the byte array above; this class does not check that the two agree.
        /// </summary>
        public System.Nullable<System.UInt32> NumberElements { get {return ManagementObject["NumberElements"] as System.Nullable<System.UInt32>;} set { ManagementObject["NumberElements"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public MSNdis_StatusDot11Disassociation(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// The query names MSNdis_StatusDot11Disassociation, so any filter must refer to this
        /// class's properties.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusDot11Disassociation> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSNdis_StatusDot11Disassociation> ReturnCollect = new System.Collections.Generic.List<MSNdis_StatusDot11Disassociation>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from MSNdis_StatusDot11Disassociation";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            // Minutes again: the default 20 allows a 20-minute search.
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSNdis_StatusDot11Disassociation(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for MSNdis_StatusPacketFilterChange, exposing the packet filter indication as bytes
    /// together with an element count.
    /// </summary>
    public class MSNdis_StatusPacketFilterChange {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        /// <summary>
        /// Returned as whatever ToNullableByteArray builds; this class does not parse the bytes.
        /// </summary>
        public System.Nullable<System.Byte>[] NdisPacketFilterStatusIndication { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisPacketFilterStatusIndication"]);} set { ManagementObject["NdisPacketFilterStatusIndication"] = value;}}
        public System.Nullable<System.UInt32> NumberElements { get {return ManagementObject["NumberElements"] as System.Nullable<System.UInt32>;} set { ManagementObject["NumberElements"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public MSNdis_StatusPacketFilterChange(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Connect runs before the query string exists, so a bad filter fails only later, when Get
        /// runs the search.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusPacketFilterChange> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSNdis_StatusPacketFilterChange> ReturnCollect = new System.Collections.Generic.List<MSNdis_StatusPacketFilterChange>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from MSNdis_StatusPacketFilterChange";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSNdis_StatusPacketFilterChange(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for KernelThermalPolicyChange. It adds a one-byte CoolingMode and a 64-bit
    /// Processors value.
    /// </summary>
    public class KernelThermalPolicyChange {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        /// <summary>
        /// Cast to Nullable&lt;Byte&gt;, so only a value boxed as Byte reads back; one boxed as a
        /// wider integer gives null.
        /// </summary>
        public System.Nullable<System.Byte> CoolingMode { get {return ManagementObject["CoolingMode"] as System.Nullable<System.Byte>;} set { ManagementObject["CoolingMode"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        /// <summary>
        /// Read as UInt64; a value boxed as UInt32 would read as null rather than being widened.
        /// </summary>
        public System.Nullable<System.UInt64> Processors { get {return ManagementObject["Processors"] as System.Nullable<System.UInt64>;} set { ManagementObject["Processors"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public KernelThermalPolicyChange(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Same flow as every GetInstances here: connect, build the WQL string, search, then wrap
        /// each result.
        /// </summary>
        public static System.Collections.Generic.IList<KernelThermalPolicyChange> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<KernelThermalPolicyChange> ReturnCollect = new System.Collections.Generic.List<KernelThermalPolicyChange>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from KernelThermalPolicyChange";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new KernelThermalPolicyChange(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
namespace MelvoTro.root.wmi { 
    /// <summary>
    /// Wrapper for MSNdis_StatusNetworkChange, the last class here. It has the same
    /// indication-bytes-plus-NumberElements shape as the packet filter class.
    /// </summary>
    public class MSNdis_StatusNetworkChange {
        public System.Management.ManagementObject ManagementObject {get;set;}
        public System.Nullable<System.Boolean> Active { get {return ManagementObject["Active"] as System.Nullable<System.Boolean>;} set { ManagementObject["Active"] = value;}}
        public System.String InstanceName { get {return ManagementObject["InstanceName"] as System.String;} set { ManagementObject["InstanceName"] = value;}}
        /// <summary>
        /// Converted through the shared ToNullableByteArray helper on every read; nothing is cached
        /// between reads.
        /// </summary>
        public System.Nullable<System.Byte>[] NdisNetworkChangeStatusIndication { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisNetworkChangeStatusIndication"]);} set { ManagementObject["NdisNetworkChangeStatusIndication"] = value;}}
        public System.Nullable<System.UInt32> NumberElements { get {return ManagementObject["NumberElements"] as System.Nullable<System.UInt32>;} set { ManagementObject["NumberElements"] = value;}}
        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR { get {return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);} set { ManagementObject["SECURITY_DESCRIPTOR"] = value;}}
        public System.Nullable<System.UInt64> TIME_CREATED { get {return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;} set { ManagementObject["TIME_CREATED"] = value;}}
        public MSNdis_StatusNetworkChange(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// An empty or null filter returns every MSNdis_StatusNetworkChange instance the scope
        /// reports.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusNetworkChange> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20
        )
        {
            System.Collections.Generic.List<MSNdis_StatusNetworkChange> ReturnCollect = new System.Collections.Generic.List<MSNdis_StatusNetworkChange>();
            System.Management.ManagementScope Scope;
                string Path = "\\\\" + computerName + "\\Root" + "\\WMI";
                Scope = new System.Management.ManagementScope(Path);
                Scope.Connect();
            string strQuery = "select * from MSNdis_StatusNetworkChange";
            if(string.IsNullOrEmpty(filter)==false)
            {
                   strQuery += " where "+filter;
            }
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery(strQuery);
            System.Management.ManagementObjectSearcher Searcher = new System.Management.ManagementObjectSearcher(Scope,Query);
            // Minute-based like the others: the default 20 gives a 20-minute limit on the search
            // started by Get below.
            Searcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);
            foreach (System.Management.ManagementObject WmiObject in Searcher.Get())
            {
                ReturnCollect.Add(new MSNdis_StatusNetworkChange(WmiObject));
            }
            return ReturnCollect;
        }
    }
}
