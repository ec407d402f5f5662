/*
 * Wraps WMI classes from the Root\WMI namespace as typed C# classes, each holding one
 * ManagementObject and exposing its properties through getters and setters that read and write
 * that object's indexer by property name. Each class has a static GetInstances that connects to a
 * machine's Root\WMI scope, runs a "select *" WQL query on its own class with an optional where
 * clause, and wraps every returned object. Byte-array properties route through the shared
 * ToNullableByteArray helper on CIM_VolatileStorage, while scalar ones are unboxed with as-casts
 * that give null on a missing or differently typed value. Setters only change the in-memory
 * object, and nothing here calls Put to write it back to WMI.
 */
namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Typed view of one __QOSFailureEvent instance; every member goes through the wrapped
    /// ManagementObject, so a wrapper built with null throws NullReferenceException on its first
    /// property access.
    /// </summary>
    public class __QOSFailureEvent
    {
        /// <summary>
        /// Backing object for every property below; it is publicly settable, so assigning another
        /// ManagementObject retargets all properties without building a new wrapper.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.UInt32? ErrorCode
        {
            get
            {
                // The as-cast to UInt32? gives null both when the property is null and when WMI
                // boxed it as another numeric type, e.g. a boxed Int32 of 5 reads as null, not 5.
                return ManagementObject["ErrorCode"] as System.UInt32?;
            }
            set
            {
                // Writes only to the local copy held by ManagementObject; assigning null clears
                // the property in that copy.
                ManagementObject["ErrorCode"] = value;
            }
        }
        public System.String ErrorDescription
        {
            get
            {
                return ManagementObject["ErrorDescription"] as System.String;
            }
            set
            {
                ManagementObject["ErrorDescription"] = value;
            }
        }
        public System.Object Event
        {
            get
            {
                // Returned uncast, so callers must test the runtime type themselves before using
                // it.
                return ManagementObject["Event"];
            }
            set
            {
                ManagementObject["Event"] = value;
            }
        }
        public string IntendedConsumer
        {
            get
            {
                return ManagementObject["IntendedConsumer"] as string;
            }
            set
            {
                ManagementObject["IntendedConsumer"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // Conversion of the raw value is left entirely to the shared helper, so its
                // handling of null or non-byte data applies here unchanged.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                // The Byte?[] array is stored as given; it does not pass back through the helper
                // that the getter uses.
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                // Read as a raw UInt64 count with no conversion to DateTime.
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        /// <summary>
        /// No null check is made; the object is stored as passed.
        /// </summary>
        public __QOSFailureEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Queries Root\WMI on computerName and wraps each match; the list is empty when nothing
        /// matches, and exceptions from connecting or querying propagate because nothing is caught.
        /// </summary>
        public static System.Collections.Generic.IList<__QOSFailureEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__QOSFailureEvent> l = new System.Collections.Generic.List<__QOSFailureEvent>();

            // The default "." builds \\.\Root\WMI, the local machine; a host name such as srv01
            // gives \\srv01\Root\WMI.
            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            // Connect runs before the searcher is built, so an unreachable host or a missing
            // namespace fails here rather than inside Get.
            m.Connect();
            string q = "select * from __QOSFailureEvent";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as WQL: "ErrorCode = 5" yields "select * from
                // __QOSFailureEvent where ErrorCode = 5"; a null or empty filter leaves the bare
                // select.
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 allows a 20-minute search; it is set on the searcher, not on the
                // Connect call above.
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The using block disposes the collection once the loop has copied every object
                // into the list.
                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        l.Add(new __QOSFailureEvent(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Wraps one __ConsumerFailureEvent instance; it follows the __QOSFailureEvent layout and adds
    /// ErrorObject, with each property mapped to the WMI property of the same name.
    /// </summary>
    public class __ConsumerFailureEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.UInt32? ErrorCode
        {
            get
            {
                // Unboxing with as instead of a direct cast keeps a missing ErrorCode from
                // throwing; callers get null and must check HasValue.
                return ManagementObject["ErrorCode"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ErrorCode"] = value;
            }
        }
        public System.String ErrorDescription
        {
            get
            {
                // A value that is not a string reads as null rather than as its ToString form.
                return ManagementObject["ErrorDescription"] as System.String;
            }
            set
            {
                ManagementObject["ErrorDescription"] = value;
            }
        }
        public System.Object ErrorObject
        {
            get
            {
                // Whatever object the indexer holds is passed through; assigning any object stores
                // it in the local copy only.
                return ManagementObject["ErrorObject"];
            }
            set
            {
                ManagementObject["ErrorObject"] = value;
            }
        }
        public System.Object Event
        {
            get
            {
                return ManagementObject["Event"];
            }
            set
            {
                ManagementObject["Event"] = value;
            }
        }
        public string IntendedConsumer
        {
            get
            {
                return ManagementObject["IntendedConsumer"] as string;
            }
            set
            {
                ManagementObject["IntendedConsumer"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // Same helper as every other byte-array property in this file, so a change to it
                // changes all of them.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public __ConsumerFailureEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Same query flow as the other GetInstances methods; only the class name in the WQL and
        /// the wrapper type differ.
        /// </summary>
        public static System.Collections.Generic.IList<__ConsumerFailureEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__ConsumerFailureEvent> l = new System.Collections.Generic.List<__ConsumerFailureEvent>();

            // An empty computerName is not replaced by "."; it is concatenated as is, giving the
            // path \\\Root\WMI.
            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from __ConsumerFailureEvent";

            if (!string.IsNullOrEmpty(filter))
            {
                // Because " where " is always inserted first, a filter that itself begins with
                // "where" would repeat the keyword.
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                // The value is never checked, so a connectTimeout of zero or below passes straight
                // into the searcher options; 1 yields 00:01:00.
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        // One wrapper per returned object, in enumeration order; duplicates are
                        // neither detected nor removed.
                        l.Add(new __ConsumerFailureEvent(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Wraps one MSiSCSI_Eventlog instance, adding event-log related fields to the
    /// SECURITY_DESCRIPTOR and TIME_CREATED pair that every class here shares.
    /// </summary>
    public class MSiSCSI_Eventlog
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Boolean? Active
        {
            get
            {
                // Active is read as Boolean?, so null means the property was absent or not a
                // boolean, not false.
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.Byte?[] AdditionalData
        {
            get
            {
                // AdditionalData shares the byte-array helper with SECURITY_DESCRIPTOR, and
                // nothing here ties its length to the Size property.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["AdditionalData"]);
            }
            set
            {
                ManagementObject["AdditionalData"] = value;
            }
        }
        public System.String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public System.UInt32? LogToEventlog
        {
            get
            {
                // LogToEventlog is exposed as the raw number; no meaning is attached to its values
                // here.
                return ManagementObject["LogToEventlog"] as System.UInt32?;
            }
            set
            {
                ManagementObject["LogToEventlog"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt32? Size
        {
            get
            {
                return ManagementObject["Size"] as System.UInt32?;
            }
            set
            {
                ManagementObject["Size"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public System.UInt32? Type
        {
            get
            {
                // Type is a raw UInt32 code with no enum mapping in this wrapper.
                return ManagementObject["Type"] as System.UInt32?;
            }
            set
            {
                ManagementObject["Type"] = value;
            }
        }
        public MSiSCSI_Eventlog(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Uses the same Root\WMI path and WQL building as the other classes; the returned wrappers
        /// keep references to the ManagementObjects from the search.
        /// </summary>
        public static System.Collections.Generic.IList<MSiSCSI_Eventlog> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSiSCSI_Eventlog> l = new System.Collections.Generic.List<MSiSCSI_Eventlog>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from MSiSCSI_Eventlog";

            if (!string.IsNullOrEmpty(filter))
            {
                // Example: a filter of "Active = TRUE" produces "select * from MSiSCSI_Eventlog
                // where Active = TRUE".
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                // TimeSpan normalises the minute count, so a connectTimeout of 90 becomes 1 hour
                // 30 minutes.
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        l.Add(new MSiSCSI_Eventlog(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Smallest wrapper in the file, typing only the SECURITY_DESCRIPTOR and TIME_CREATED
    /// properties that every other class here also exposes.
    /// </summary>
    public class WMIEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                // Setting null stores null in the local copy; the getter then returns whatever the
                // helper makes of null.
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public WMIEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Each returned object is wrapped as WMIEvent regardless of its __CLASS value, so only
        /// these two properties are typed and any others stay reachable through ManagementObject.
        /// </summary>
        public static System.Collections.Generic.IList<WMIEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<WMIEvent> l = new System.Collections.Generic.List<WMIEvent>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from WMIEvent";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is neither escaped nor validated; any quotes inside it must
                // already form valid WQL.
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        l.Add(new WMIEvent(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Wraps one MSNdis_StatusMediaConnect instance with Active and InstanceName besides the shared
    /// pair.
    /// </summary>
    public class MSNdis_StatusMediaConnect
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.String InstanceName
        {
            get
            {
                // InstanceName is the only string property here; an absent or non-string value
                // reads as null.
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSNdis_StatusMediaConnect(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// A new ManagementScope is built and connected on every call, and none is cached, so
        /// repeated polling repeats the connection cost.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusMediaConnect> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSNdis_StatusMediaConnect> l = new System.Collections.Generic.List<MSNdis_StatusMediaConnect>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from MSNdis_StatusMediaConnect";

            if (!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                // The options receive the timeout before Get, the call it governs.
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        l.Add(new MSNdis_StatusMediaConnect(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Carries the same member set as MSNdis_StatusMediaConnect and differs only in the WMI class
    /// it queries.
    /// </summary>
    public class MSNdis_StatusResetEnd
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                // Assigning null to Active writes null into the local property rather than false.
                ManagementObject["Active"] = value;
            }
        }
        public System.String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSNdis_StatusResetEnd(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Returns a fresh list on every call; later changes on the target machine are not
        /// reflected in wrappers already returned.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusResetEnd> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSNdis_StatusResetEnd> l = new System.Collections.Generic.List<MSNdis_StatusResetEnd>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            // No ConnectionOptions are given to the scope, so the connection uses the identity of
            // the calling process.
            m.Connect();
            string q = "select * from MSNdis_StatusResetEnd";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is joined as plain text, so its syntax errors surface only when the
                // query runs, not here.
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        l.Add(new MSNdis_StatusResetEnd(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Adds DeviceName to the Active and InstanceName pair found on the other NDIS wrappers.
    /// </summary>
    public class MSNdis_NotifyAdapterArrival
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.String DeviceName
        {
            get
            {
                // DeviceName and InstanceName are read separately; nothing here relates one to the
                // other.
                return ManagementObject["DeviceName"] as System.String;
            }
            set
            {
                ManagementObject["DeviceName"] = value;
            }
        }
        public System.String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSNdis_NotifyAdapterArrival(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// The computer name, filter and timeout defaults match every other GetInstances, so a call
        /// with no arguments searches the local machine for 20 minutes with no where clause.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_NotifyAdapterArrival> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSNdis_NotifyAdapterArrival> l = new System.Collections.Generic.List<MSNdis_NotifyAdapterArrival>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from MSNdis_NotifyAdapterArrival";

            if (!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        // The constructor only stores the object, so building each wrapper does
                        // not read any property.
                        l.Add(new MSNdis_NotifyAdapterArrival(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Wraps one MSMCAInfo_RawCorrectedPlatformEvent instance whose Records array and Count arrive
    /// as separate properties.
    /// </summary>
    public class MSMCAInfo_RawCorrectedPlatformEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.UInt32? Count
        {
            get
            {
                // Count is read on its own and never compared with the length of Records.
                return ManagementObject["Count"] as System.UInt32?;
            }
            set
            {
                ManagementObject["Count"] = value;
            }
        }
        public System.String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public System.Object[] Records
        {
            get
            {
                // The as-cast accepts any reference-type array through array covariance, so an
                // array of embedded objects passes; an array of value types, or a non-array value,
                // reads as null.
                return ManagementObject["Records"] as System.Object[];
            }
            set
            {
                // Assigning null clears Records in the local copy but leaves Count untouched.
                ManagementObject["Records"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSMCAInfo_RawCorrectedPlatformEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Works like the other GetInstances methods; the query text here is "select * from
        /// MSMCAInfo_RawCorrectedPlatformEvent" plus any filter.
        /// </summary>
        public static System.Collections.Generic.IList<MSMCAInfo_RawCorrectedPlatformEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSMCAInfo_RawCorrectedPlatformEvent> l = new System.Collections.Generic.List<MSMCAInfo_RawCorrectedPlatformEvent>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from MSMCAInfo_RawCorrectedPlatformEvent";

            if (!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                // With the default of 20 the timeout is 00:20:00.
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        l.Add(new MSMCAInfo_RawCorrectedPlatformEvent(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Wraps one KernelIdleStateChange instance reporting an old and a new state together with a
    /// Processors value.
    /// </summary>
    public class KernelIdleStateChange
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public System.UInt32? NewState
        {
            get
            {
                // NewState and OldState are raw UInt32 values, and no mapping of their numbers is
                // done here.
                return ManagementObject["NewState"] as System.UInt32?;
            }
            set
            {
                ManagementObject["NewState"] = value;
            }
        }
        public System.UInt32? OldState
        {
            get
            {
                return ManagementObject["OldState"] as System.UInt32?;
            }
            set
            {
                ManagementObject["OldState"] = value;
            }
        }
        public System.UInt64? Processors
        {
            get
            {
                // Processors is unboxed as UInt64?, wider than the state fields, so a value boxed
                // as UInt32 would read as null.
                return ManagementObject["Processors"] as System.UInt64?;
            }
            set
            {
                ManagementObject["Processors"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public KernelIdleStateChange(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Each call returns its own list, so two calls never share wrapper instances.
        /// </summary>
        public static System.Collections.Generic.IList<KernelIdleStateChange> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<KernelIdleStateChange> l = new System.Collections.Generic.List<KernelIdleStateChange>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from KernelIdleStateChange";

            if (!string.IsNullOrEmpty(filter))
            {
                // Example: "NewState = 2" yields "select * from KernelIdleStateChange where
                // NewState = 2".
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        l.Add(new KernelIdleStateChange(i));
                    }
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Wraps one MSNdis_StatusDot11ConnectionCompletion instance carrying a raw byte payload and a
    /// NumberElements count.
    /// </summary>
    public class MSNdis_StatusDot11ConnectionCompletion
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public System.String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public System.Byte?[] NdisStatusDot11ConnectionCompletionIndication
        {
            get
            {
                // The payload goes through the same byte-array helper as SECURITY_DESCRIPTOR and
                // is not parsed into fields here.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisStatusDot11ConnectionCompletionIndication"]);
            }
            set
            {
                ManagementObject["NdisStatusDot11ConnectionCompletionIndication"] = value;
            }
        }
        public System.UInt32? NumberElements
        {
            get
            {
                // NumberElements is read independently; nothing checks it against the payload
                // length.
                return ManagementObject["NumberElements"] as System.UInt32?;
            }
            set
            {
                ManagementObject["NumberElements"] = value;
            }
        }
        public System.Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public System.UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as System.UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSNdis_StatusDot11ConnectionCompletion(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        /// <summary>
        /// Final class in the file, using the same connect, query and wrap sequence as the others.
        /// </summary>
        public static System.Collections.Generic.IList<MSNdis_StatusDot11ConnectionCompletion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSNdis_StatusDot11ConnectionCompletion> l = new System.Collections.Generic.List<MSNdis_StatusDot11ConnectionCompletion>();

            System.Management.ManagementScope m = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            m.Connect();
            string q = "select * from MSNdis_StatusDot11ConnectionCompletion";

            if (!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            System.Management.ObjectQuery o = new System.Management.ObjectQuery(q);
            using (System.Management.ManagementObjectSearcher w = new System.Management.ManagementObjectSearcher(m, o))
            {
                // Setting the timeout after construction but before Get is the order this method
                // needs, since Get is where the search runs.
                w.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection c = w.Get())
                {
                    foreach (System.Management.ManagementObject i in c)
                    {
                        // Wrapping reads nothing from the object, so property errors appear only
                        // when a caller later reads a property.
                        l.Add(new MSNdis_StatusDot11ConnectionCompletion(i));
                    }
                }
            }

            return l;
        }
    }
}
