/*
 * Represents one WMI instance of Win32_PhysicalMemoryArray from root\cimv2 with typed properties
 * and a wrapper for its IsCompatible method. Each property reads or writes the held
 * ManagementObject by name on every access, so it always reflects that object and caches nothing.
 * GetInstances connects to a machine, selects the class with an optional WQL condition, and wraps
 * each result, releasing the searcher and collection afterwards. IsCompatible packs its argument
 * into the method's input object, invokes it on the wrapped instance and hands back the raw return
 * code.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
    public class Win32_PhysicalMemoryArray
    {
        /// <summary>
        /// This is the single source for all members, so a null here makes every property and
        /// IsCompatible throw NullReferenceException. Setters update only this local copy, as
        /// nothing in the class calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        public string CreationClassName
        {
            get
            {
                return ManagementObject["CreationClassName"] as string;
            }
            set
            {
                ManagementObject["CreationClassName"] = value;
            }
        }
        public float? Depth
        {
            get
            {
                // as float? succeeds only for an exact boxed Single, so an unset Depth, or one
                // boxed as another type, reads as null.
                return ManagementObject["Depth"] as float?;
            }
            set
            {
                ManagementObject["Depth"] = value;
            }
        }
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        public float? Height
        {
            get
            {
                return ManagementObject["Height"] as float?;
            }
            set
            {
                ManagementObject["Height"] = value;
            }
        }
        public bool? HotSwappable
        {
            get
            {
                return ManagementObject["HotSwappable"] as bool?;
            }
            set
            {
                ManagementObject["HotSwappable"] = value;
            }
        }
        public DateTime? InstallDate
        {
            get
            {
                // Null is returned for an unset value without calling the converter; a present
                // value is parsed from the DMTF datetime string.
                if (ManagementObject["InstallDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                else
                {
                   return null;
                }
            }
            set
            {
                ManagementObject["InstallDate"] = value;
            }
        }
        public uint? Location
        {
            get
            {
                // Location, MaxCapacity, MemoryDevices, MemoryErrorCorrection and Use come back as
                // the raw unsigned numbers WMI stores, unboxed by as uint?. This class gives the
                // codes no meaning.
                return ManagementObject["Location"] as uint?;
            }
            set
            {
                ManagementObject["Location"] = value;
            }
        }
        public string Manufacturer
        {
            get
            {
                return ManagementObject["Manufacturer"] as string;
            }
            set
            {
                ManagementObject["Manufacturer"] = value;
            }
        }
        public uint? MaxCapacity
        {
            get
            {
                // A null MaxCapacity means the value was unset or not boxed as UInt32, not that
                // the capacity is zero.
                return ManagementObject["MaxCapacity"] as uint?;
            }
            set
            {
                ManagementObject["MaxCapacity"] = value;
            }
        }
        public uint? MemoryDevices
        {
            get
            {
                return ManagementObject["MemoryDevices"] as uint?;
            }
            set
            {
                ManagementObject["MemoryDevices"] = value;
            }
        }
        public uint? MemoryErrorCorrection
        {
            get
            {
                return ManagementObject["MemoryErrorCorrection"] as uint?;
            }
            set
            {
                ManagementObject["MemoryErrorCorrection"] = value;
            }
        }
        public string Model
        {
            get
            {
                return ManagementObject["Model"] as string;
            }
            set
            {
                ManagementObject["Model"] = value;
            }
        }
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        public string OtherIdentifyingInfo
        {
            get
            {
                return ManagementObject["OtherIdentifyingInfo"] as string;
            }
            set
            {
                ManagementObject["OtherIdentifyingInfo"] = value;
            }
        }
        public string PartNumber
        {
            get
            {
                return ManagementObject["PartNumber"] as string;
            }
            set
            {
                ManagementObject["PartNumber"] = value;
            }
        }
        public bool? PoweredOn
        {
            get
            {
                // Boolean flags read as null when unset, which is distinct from false.
                return ManagementObject["PoweredOn"] as bool?;
            }
            set
            {
                ManagementObject["PoweredOn"] = value;
            }
        }
        public bool? Removable
        {
            get
            {
                return ManagementObject["Removable"] as bool?;
            }
            set
            {
                ManagementObject["Removable"] = value;
            }
        }
        public bool? Replaceable
        {
            get
            {
                return ManagementObject["Replaceable"] as bool?;
            }
            set
            {
                ManagementObject["Replaceable"] = value;
            }
        }
        public string SerialNumber
        {
            get
            {
                return ManagementObject["SerialNumber"] as string;
            }
            set
            {
                ManagementObject["SerialNumber"] = value;
            }
        }
        public string SKU
        {
            get
            {
                return ManagementObject["SKU"] as string;
            }
            set
            {
                ManagementObject["SKU"] = value;
            }
        }
        public string Status
        {
            get
            {
                return ManagementObject["Status"] as string;
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }
        public string Tag
        {
            get
            {
                return ManagementObject["Tag"] as string;
            }
            set
            {
                ManagementObject["Tag"] = value;
            }
        }
        public uint? Use
        {
            get
            {
                return ManagementObject["Use"] as uint?;
            }
            set
            {
                ManagementObject["Use"] = value;
            }
        }
        public string Version
        {
            get
            {
                return ManagementObject["Version"] as string;
            }
            set
            {
                ManagementObject["Version"] = value;
            }
        }
        public float? Weight
        {
            get
            {
                return ManagementObject["Weight"] as float?;
            }
            set
            {
                ManagementObject["Weight"] = value;
            }
        }
        public float? Width
        {
            get
            {
                return ManagementObject["Width"] as float?;
            }
            set
            {
                ManagementObject["Width"] = value;
            }
        }

        /// <summary>
        /// Stores obj as is; GetInstances uses this constructor to build one wrapper per returned
        /// object.
        /// </summary>
        public Win32_PhysicalMemoryArray(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// By default the query targets the local machine ".", has no filter, and may run for 20
        /// minutes.
        /// </summary>
        public static IList<Win32_PhysicalMemoryArray> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PhysicalMemoryArray>();
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connect happens first, so connection or permission failures throw here and reach the
            // caller unhandled.
            scope.Connect();
            var queryString = @"select * from Win32_PhysicalMemoryArray";
            // The filter is appended as raw WQL; for example, "Use = 3" yields select * from
            // Win32_PhysicalMemoryArray where Use = 3. Null or empty returns every array.
            if(!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            // Both using blocks release the searcher and collection after the loop, once each
            // object has been wrapped into the list.
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The middle TimeSpan argument is minutes, so connectTimeout 20 allows the search
                // twenty minutes; Connect above is not bounded by it.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var objectEnumerator = searcher.Get())
                {
                    foreach(ManagementObject obj in objectEnumerator)
                    {
                        // The list is built eagerly and is empty, not null, when nothing matches.
                        result.Add(new Win32_PhysicalMemoryArray(obj));
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Runs the WMI IsCompatible method on the wrapped instance and returns its ReturnValue
        /// unchanged, or null when the output holds no boxed UInt32.
        /// </summary>
        public uint? IsCompatible(string ElementToCheck)
        {
            // The input parameter object comes from GetMethodParameters so its slots match the
            // method before ElementToCheck is set.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("IsCompatible");
            inParams["ElementToCheck"] = ElementToCheck;
            // InvokeMethod blocks until the method returns; null options means defaults, and the
            // returned object carries ReturnValue.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("IsCompatible", inParams, null);
            return outParams["ReturnValue"] as uint?;
        }
    }
}
