/*
 * Wraps HeapStats objects from Root\WMI. GetInstances queries and wraps them, and thirteen typed
 * properties map one to one onto the same-named WMI properties. Sizes, generation sizes and
 * finalization figures read as UInt64. GCHandleCount, PinnedObjectCount and SinkBlockCount read as
 * UInt32.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HeapStats
    {
        public ManagementObject ManagementObject { get; set; }
            
        // Constructor
        public HeapStats(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // All instances of HeapStats.
        public static IList<HeapStats> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultsList = new List<HeapStats>();
            var managementScope = new ManagementScope($"\\\\{computerName}\\Root\\WMI") {};
            managementScope.Connect();
            // One HeapStats wrapper is produced for each object returned by this select.
            var queryString = "select * from HeapStats";
            if (!string.IsNullOrEmpty(filter))
            {
                // A filter like "GenerationSize0 > 0" yields select * from HeapStats where
                // GenerationSize0 > 0.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, query);
            // Minutes again: connectTimeout 20 gives TimeSpan(0, 20, 0).
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mgmtObject in managementObjectSearcher.Get())
            {
                resultsList.Add(new HeapStats(mgmtObject));
            }
            return resultsList;
        }
        
        // FinalizationPromotedCount
        public UInt64? FinalizationPromotedCount
        {
            get
            {
                // The as cast returns null if the value is missing or not a boxed UInt64, so
                // callers must handle null.
                return ManagementObject["FinalizationPromotedCount"] as UInt64?;
            }

            set
            {
                // Setting this changes only the local ManagementObject. Nothing in the class calls
                // Put to persist it.
                ManagementObject["FinalizationPromotedCount"] = value;
            }
        }
        
        // FinalizationPromotedSize
        public UInt64? FinalizationPromotedSize
        {
            get
            {
                return ManagementObject["FinalizationPromotedSize"] as UInt64?;
            }

            set
            {
                ManagementObject["FinalizationPromotedSize"] = value;
            }
        }
        
        // GCHandleCount
        public UInt32? GCHandleCount
        {
            get
            {
                // Unlike the size properties, this reads as UInt32, so a value boxed as UInt64
                // would come back null.
                return ManagementObject["GCHandleCount"] as UInt32?;
            }

            set
            {
                ManagementObject["GCHandleCount"] = value;
            }
        }
        
        // GenerationSize0
        public UInt64? GenerationSize0
        {
            get
            {
                // Generation sizes 0 through 3 each map to their own WMI property, and each is
                // read independently.
                return ManagementObject["GenerationSize0"] as UInt64?;
            }

            set
            {
                ManagementObject["GenerationSize0"] = value;
            }
        }
        
        // GenerationSize1
        public UInt64? GenerationSize1
        {
            get
            {
                return ManagementObject["GenerationSize1"] as UInt64?;
            }

            set
            {
                ManagementObject["GenerationSize1"] = value;
            }
        }
        
        // GenerationSize2
        public UInt64? GenerationSize2
        {
            get
            {
                return ManagementObject["GenerationSize2"] as UInt64?;
            }

            set
            {
                ManagementObject["GenerationSize2"] = value;
            }
        }
        
        // GenerationSize3
        public UInt64? GenerationSize3
        {
            get
            {
                return ManagementObject["GenerationSize3"] as UInt64?;
            }

            set
            {
                ManagementObject["GenerationSize3"] = value;
            }
        }
        
        // PinnedObjectCount
        public UInt32? PinnedObjectCount
        {
            get
            {
                // This is a UInt32 count, read the same way as GCHandleCount, with null for an
                // absent or mistyped value.
                return ManagementObject["PinnedObjectCount"] as UInt32?;
            }

            set
            {
                ManagementObject["PinnedObjectCount"] = value;
            }
        }
        
        // SinkBlockCount
        public UInt32? SinkBlockCount
        {
            get
            {
                // This reads the SinkBlockCount property by that exact name, as a UInt32.
                return ManagementObject["SinkBlockCount"] as UInt32?;
            }

            set
            {
                ManagementObject["SinkBlockCount"] = value;
            }
        }
        
        // TotalPromotedSize0
        public UInt64? TotalPromotedSize0
        {
            get
            {
                // The promoted-size properties for 0 through 3 follow the same UInt64 cast pattern
                // as the generation sizes.
                return ManagementObject["TotalPromotedSize0"] as UInt64?;
            }

            set
            {
                ManagementObject["TotalPromotedSize0"] = value;
            }
        }
        
        // TotalPromotedSize1
        public UInt64? TotalPromotedSize1
        {
            get
            {
                return ManagementObject["TotalPromotedSize1"] as UInt64?;
            }

            set
            {
                ManagementObject["TotalPromotedSize1"] = value;
            }
        }
        
        // TotalPromotedSize2
        public UInt64? TotalPromotedSize2
        {
            get
            {
                return ManagementObject["TotalPromotedSize2"] as UInt64?;
            }

            set
            {
                ManagementObject["TotalPromotedSize2"] = value;
            }
        }
        
        // TotalPromotedSize3
        public UInt64? TotalPromotedSize3
        {
            get
            {
                return ManagementObject["TotalPromotedSize3"] as UInt64?;
            }

            set
            {
                // Like every setter here, this assigns the value directly without validating it.
                ManagementObject["TotalPromotedSize3"] = value;
            }
        }
    }
}
