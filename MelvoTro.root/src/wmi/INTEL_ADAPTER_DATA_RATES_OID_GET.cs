/*
 * Wraps one WMI object of the INTEL_ADAPTER_DATA_RATES_OID_GET class in the root\WMI namespace. It
 * exposes the Active flag, twelve UInt32 DATA_RATE_ values and InstanceName as nullable typed
 * properties. Each property reads and writes straight through the ManagementObject indexer by
 * property name, so the wrapper's only state is that one reference. The static GetInstances
 * connects to a machine, runs a select over the class with an optional WQL condition and wraps
 * each returned ManagementObject. Callers obtain instances from GetInstances or the constructor
 * before reading properties, and writes change only the in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET">INTEL_ADAPTER_DATA_RATES_OID_GET Class</summary>
    public class INTEL_ADAPTER_DATA_RATES_OID_GET
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.Active">INTEL_ADAPTER_DATA_RATES_OID_GET.Active Property</summary>
        public System.Boolean? Active
        {
            // The as cast gives null both when WMI reports no value and when the boxed value is
            // not a Boolean, so a null here does not tell those two cases apart.
            get
            {
                return (ManagementObject["Active"] as System.Boolean?);
            }
            // Assigning stores the value, or null, in the in-memory ManagementObject only; nothing
            // in this class calls Put, so the change does not reach the WMI provider from here.
            set
            {
                ManagementObject["Active"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_11_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_11_MBit Property</summary>
        public System.UInt32? DATA_RATE_11_MBit
        {
            get
            {
                // Every DATA_RATE_ property uses the same pattern: a boxed UInt32 unboxes to its
                // number, while null or a value boxed as any other numeric type, such as Int32 or
                // UInt64, gives null instead of throwing.
                return (ManagementObject["DATA_RATE_11_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_11_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_12_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_12_MBit Property</summary>
        public System.UInt32? DATA_RATE_12_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_12_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_12_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_18_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_18_MBit Property</summary>
        public System.UInt32? DATA_RATE_18_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_18_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_18_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_1_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_1_MBit Property</summary>
        public System.UInt32? DATA_RATE_1_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_1_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_1_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_24_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_24_MBit Property</summary>
        public System.UInt32? DATA_RATE_24_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_24_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_24_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_2_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_2_MBit Property</summary>
        public System.UInt32? DATA_RATE_2_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_2_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_2_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_36_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_36_MBit Property</summary>
        public System.UInt32? DATA_RATE_36_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_36_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_36_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_48_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_48_MBit Property</summary>
        public System.UInt32? DATA_RATE_48_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_48_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_48_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_54_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_54_MBit Property</summary>
        public System.UInt32? DATA_RATE_54_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_54_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_54_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_5_5_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_5_5_MBit Property</summary>
        public System.UInt32? DATA_RATE_5_5_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_5_5_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_5_5_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_6_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_6_MBit Property</summary>
        public System.UInt32? DATA_RATE_6_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_6_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_6_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_9_MBit">INTEL_ADAPTER_DATA_RATES_OID_GET.DATA_RATE_9_MBit Property</summary>
        public System.UInt32? DATA_RATE_9_MBit
        {
            get
            {
                return (ManagementObject["DATA_RATE_9_MBit"] as System.UInt32?);
            }
            set
            {
                ManagementObject["DATA_RATE_9_MBit"] = value;
            }
        }
    
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.InstanceName">INTEL_ADAPTER_DATA_RATES_OID_GET.InstanceName Property</summary>
        public System.String InstanceName
        {
            get
            {
                // String properties use the reference as cast, which returns null for a missing
                // value or for a value that is not a string.
                return (ManagementObject["InstanceName"] as System.String);
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.INTEL_ADAPTER_DATA_RATES_OID_GET(ManagementObject)">INTEL_ADAPTER_DATA_RATES_OID_GET Constructor</summary>
        public INTEL_ADAPTER_DATA_RATES_OID_GET(ManagementObject obj)
        {
            // Stores obj as given, without checks; a null obj is accepted here and fails only when
            // a property is first read or written.
            ManagementObject = obj;
        }
        
        /// <summary cref="INTEL_ADAPTER_DATA_RATES_OID_GET.GetInstances()">INTEL_ADAPTER_DATA_RATES_OID_GET.GetInstances() Method</summary>
        public static IList<INTEL_ADAPTER_DATA_RATES_OID_GET> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Filled below and returned even when the query matches nothing, so callers get an
            // empty list rather than null.
            List<INTEL_ADAPTER_DATA_RATES_OID_GET> collection = new List<INTEL_ADAPTER_DATA_RATES_OID_GET>();
            
            // Builds the path \\computerName\Root\WMI; the default "." targets the local machine,
            // and a name such as SERVER1 gives \\SERVER1\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connects before the query is built, so an unreachable machine or refused access
            // raises an exception here and no list is returned.
            scope.Connect();
            
            string queryStr = "select * from INTEL_ADAPTER_DATA_RATES_OID_GET";
            // A null or empty filter leaves the plain select; any other text is appended verbatim
            // after where, so it must be a complete WQL condition with string literals already
            // quoted, for example InstanceName like '%1%'.
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 becomes a 20-minute search timeout, not 20 seconds; it applies to the
            // searcher, not to the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            // Get runs the query, and each returned object becomes one wrapper, in the order the
            // enumeration yields them.
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new INTEL_ADAPTER_DATA_RATES_OID_GET(item));
            }
            
            return collection;
        }
    }
}
