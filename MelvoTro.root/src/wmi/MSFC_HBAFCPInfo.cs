/*
 * Wraps instances of the MSFC_HBAFCPInfo WMI class and exposes its WMI methods for reading and
 * changing FCP target mappings and persistent bindings for a port given by a WWN byte array. Each
 * method fetches that WMI method's in-parameter object, fills it by name, invokes the method on
 * the wrapped instance, and either returns the HBAStatus output or wraps the whole output object
 * in a nested return-value class. The nested classes give nullable typed access to the output
 * fields: entry arrays, entry counts, bind type and status. GetInstances supplies the instances,
 * since every method call goes through the stored ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class MSFC_HBAFCPInfo
    {
        /// <summary>
        /// Every method below is invoked on this object, so it must refer to a live instance
        /// obtained from WMI rather than to a class definition.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get
            {
                // Null here means the Active value was missing or not a boolean, not that it is
                // false.
                return ManagementObject["Active"] as bool?;
            }
            
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        
        public MSFC_HBAFCPInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the MSFC_HBAFCPInfo WMI class.
        public static IList<MSFC_HBAFCPInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFC_HBAFCPInfo> sublassInstances = new List<MSFC_HBAFCPInfo>();
            
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // Text in filter is appended after " where " unchanged; null or empty selects every
            // instance of the class.
            ObjectQuery q = new ObjectQuery("select * from MSFC_HBAFCPInfo" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // connectTimeout is taken as minutes by this TimeSpan constructor, so the default
            // allows 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new MSFC_HBAFCPInfo(wmiObj));
            }
            
            return sublassInstances;
        }
        
        /// <summary>
        /// Both arguments are passed through as given, including null; the returned wrapper carries
        /// the entries together with OutEntryCount, TotalEntryCount and HBAStatus, and this method
        /// checks none of them.
        /// </summary>
        public MSFC_HBAFCPInfo_GetFcpTargetMappingReturnValue GetFcpTargetMapping(byte[] HbaPortWWN, uint? InEntryCount)
        {
            // GetMethodParameters returns a fresh in-parameter object built from the method's WMI
            // definition; any parameter not set below keeps its default value.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetFcpTargetMapping");
            inParams["HbaPortWWN"] = HbaPortWWN;
            // A null InEntryCount is stored as a null parameter value rather than being left out.
            inParams["InEntryCount"] = InEntryCount;
            
            // InvokeMethod runs synchronously with null options, and the whole output object is
            // wrapped, so status and counts are read later from the wrapper.
            return new MSFC_HBAFCPInfo_GetFcpTargetMappingReturnValue(ManagementObject.InvokeMethod ("GetFcpTargetMapping", inParams, null));
        }
        
        /// <summary>
        /// Unlike GetFcpTargetMapping, this call takes only the entry count and no port WWN.
        /// </summary>
        public MSFC_HBAFCPInfo_GetFcpPersistentBindingReturnValue GetFcpPersistentBinding(uint? InEntryCount)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetFcpPersistentBinding");
            inParams["InEntryCount"] = InEntryCount;
            
            return new MSFC_HBAFCPInfo_GetFcpPersistentBindingReturnValue(ManagementObject.InvokeMethod ("GetFcpPersistentBinding", inParams, null));
        }
        
        /// <summary>
        /// Same shape as GetBindingSupport: one PortWWN input, with BindType and HBAStatus read
        /// from the wrapped output.
        /// </summary>
        public MSFC_HBAFCPInfo_GetBindingCapabilityReturnValue GetBindingCapability(byte[] PortWWN)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetBindingCapability");
            inParams["PortWWN"] = PortWWN;
            
            return new MSFC_HBAFCPInfo_GetBindingCapabilityReturnValue(ManagementObject.InvokeMethod ("GetBindingCapability", inParams, null));
        }
        
        /// <summary>
        /// Shares its input and output layout with GetBindingCapability; the two differ only in the
        /// WMI method name they invoke.
        /// </summary>
        public MSFC_HBAFCPInfo_GetBindingSupportReturnValue GetBindingSupport(byte[] PortWWN)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetBindingSupport");
            inParams["PortWWN"] = PortWWN;
            
            return new MSFC_HBAFCPInfo_GetBindingSupportReturnValue(ManagementObject.InvokeMethod ("GetBindingSupport", inParams, null));
        }
        
        /// <summary>
        /// Unlike the Get methods, this returns only the HBAStatus output field; other output
        /// values are discarded.
        /// </summary>
        public uint? SetBindingSupport(uint? BindType, byte[] PortWWN)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetBindingSupport");
            inParams["BindType"] = BindType;
            inParams["PortWWN"] = PortWWN;
            
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetBindingSupport", inParams, null);
            
            // The 'as uint?' cast gives null when HBAStatus is absent or boxed as another type.
            return outParams["HBAStatus"] as uint?;
        }
        
        /// <summary>
        /// Takes the count first and the port second, the reverse of GetFcpTargetMapping's argument
        /// order.
        /// </summary>
        public MSFC_HBAFCPInfo_GetPersistentBinding2ReturnValue GetPersistentBinding2(uint? InEntryCount, byte[] PortWWN)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetPersistentBinding2");
            inParams["InEntryCount"] = InEntryCount;
            inParams["PortWWN"] = PortWWN;
            
            return new MSFC_HBAFCPInfo_GetPersistentBinding2ReturnValue(ManagementObject.InvokeMethod ("GetPersistentBinding2", inParams, null));
        }
        
        public uint? SetPersistentEntry(HBAFCPBindingEntry2 Binding, byte[] PortWWN)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPersistentEntry");
            // The Binding argument is assigned to the in-parameter by name, exactly as the caller
            // passed it.
            inParams["Binding"] = Binding;
            inParams["PortWWN"] = PortWWN;
            
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPersistentEntry", inParams, null);
            
            return outParams["HBAStatus"] as uint?;
        }
        
        /// <summary>
        /// Takes the same parameters as SetPersistentEntry and returns HBAStatus the same way; only
        /// the invoked method name differs.
        /// </summary>
        public uint? RemovePersistentEntry(HBAFCPBindingEntry2 Binding, byte[] PortWWN)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemovePersistentEntry");
            inParams["Binding"] = Binding;
            inParams["PortWWN"] = PortWWN;
            
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("RemovePersistentEntry", inParams, null);
            
            return outParams["HBAStatus"] as uint?;
        }
        
        /// <summary>
        /// A typed view over the output object of GetFcpTargetMapping. Its setters change only that
        /// local output object, and no code in this class sends it anywhere.
        /// </summary>
        public class MSFC_HBAFCPInfo_GetFcpTargetMappingReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public HBAFCPScsiEntry[][] Entry
            {
                get
                {
                    // Entry is cast to a jagged array; if the stored value has any other runtime
                    // type, the cast yields null rather than throwing.
                    return ManagementBaseObject["Entry"] as HBAFCPScsiEntry[][];
                }
                
                set
                {
                    ManagementBaseObject["Entry"] = value;
                }
            }
            
            public uint? HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            public uint? OutEntryCount
            {
                get
                {
                    return ManagementBaseObject["OutEntryCount"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["OutEntryCount"] = value;
                }
            }
            
            /// <summary>
            /// TotalEntryCount sits beside OutEntryCount, so both counts that the method reports
            /// stay available to the caller.
            /// </summary>
            public uint? TotalEntryCount
            {
                get
                {
                    return ManagementBaseObject["TotalEntryCount"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["TotalEntryCount"] = value;
                }
            }
            
            public MSFC_HBAFCPInfo_GetFcpTargetMappingReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            
        }
        
        /// <summary>
        /// Same layout as the target-mapping result, but typed over HBAFCPBindingEntry arrays for
        /// GetFcpPersistentBinding's output.
        /// </summary>
        public class MSFC_HBAFCPInfo_GetFcpPersistentBindingReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public HBAFCPBindingEntry[][] Entry
            {
                get
                {
                    return ManagementBaseObject["Entry"] as HBAFCPBindingEntry[][];
                }
                
                set
                {
                    ManagementBaseObject["Entry"] = value;
                }
            }
            
            public uint? HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            public uint? OutEntryCount
            {
                get
                {
                    return ManagementBaseObject["OutEntryCount"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["OutEntryCount"] = value;
                }
            }
            
            public uint? TotalEntryCount
            {
                get
                {
                    return ManagementBaseObject["TotalEntryCount"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["TotalEntryCount"] = value;
                }
            }
            
            public MSFC_HBAFCPInfo_GetFcpPersistentBindingReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            
        }
        
        /// <summary>
        /// Holds GetBindingCapability's output: the BindType value and the HBAStatus for that call.
        /// </summary>
        public class MSFC_HBAFCPInfo_GetBindingCapabilityReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public uint? BindType
            {
                get
                {
                    return ManagementBaseObject["BindType"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["BindType"] = value;
                }
            }
            
            public uint? HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            public MSFC_HBAFCPInfo_GetBindingCapabilityReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            
        }
        
        /// <summary>
        /// Holds GetBindingSupport's output, with the same two fields as the capability result.
        /// </summary>
        public class MSFC_HBAFCPInfo_GetBindingSupportReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public uint? BindType
            {
                get
                {
                    return ManagementBaseObject["BindType"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["BindType"] = value;
                }
            }
            
            public uint? HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            public MSFC_HBAFCPInfo_GetBindingSupportReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            
        }
        
        /// <summary>
        /// Wraps GetPersistentBinding2's output; its entry array is named Bindings rather than
        /// Entry and is typed over HBAFCPBindingEntry2.
        /// </summary>
        public class MSFC_HBAFCPInfo_GetPersistentBinding2ReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public HBAFCPBindingEntry2[][] Bindings
            {
                get
                {
                    return ManagementBaseObject["Bindings"] as HBAFCPBindingEntry2[][];
                }
                
                set
                {
                    ManagementBaseObject["Bindings"] = value;
                }
            }
            
            public uint? HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            public uint? OutEntryCount
            {
                get
                {
                    return ManagementBaseObject["OutEntryCount"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["OutEntryCount"] = value;
                }
            }
            
            public uint? TotalEntryCount
            {
                get
                {
                    return ManagementBaseObject["TotalEntryCount"] as uint?;
                }
                
                set
                {
                    ManagementBaseObject["TotalEntryCount"] = value;
                }
            }
            
            public MSFC_HBAFCPInfo_GetPersistentBinding2ReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
            
        }
    }
}
