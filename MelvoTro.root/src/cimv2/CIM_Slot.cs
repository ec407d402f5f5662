/*
 * Gives typed access to one WMI instance of CIM_Slot in root\cimv2, reading and writing each
 * property by name on the wrapped ManagementObject at the moment it is used. Scalars are unboxed
 * with as casts, the datetime goes through ManagementDateTimeConverter, and the three array
 * properties share the conversion helper on CIM_VolatileStorage. GetInstances connects to a
 * machine, queries the class with an optional WQL condition, and returns one wrapper per object
 * found. The wrappers hold no state of their own beyond that object.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
    public class CIM_Slot
    {
        /// <summary>
        /// All properties read and write through this object, so replacing it changes what every
        /// property sees. Assignments stay local to it, since nothing here calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption
        {
            get
            {
                // Like every string property here, a missing or non-string value reads as null.
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        public string ConnectorPinout
        {
            get
            {
                return ManagementObject["ConnectorPinout"] as string;
            }
            set
            {
                ManagementObject["ConnectorPinout"] = value;
            }
        }
        public uint?[] ConnectorType
        {
            get
            {
                // ConnectorType, VccMixedVoltageSupport and VppMixedVoltageSupport all convert
                // their raw WMI arrays through the same CIM_VolatileStorage helper.
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ConnectorType"]);
            }
            set
            {
                ManagementObject["ConnectorType"] = value;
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
        public float? HeightAllowed
        {
            get
            {
                // as float? only unboxes an exact boxed Single. An unset property, or a value
                // boxed as another numeric type such as Double, comes back as null rather than
                // being converted.
                return ManagementObject["HeightAllowed"] as float?;
            }
            set
            {
                ManagementObject["HeightAllowed"] = value;
            }
        }
        public DateTime? InstallDate
        {
            get
            {
                // The null test guards the converter: an unset InstallDate yields null, and a set
                // one is parsed from its DMTF string form.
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
        public float? LengthAllowed
        {
            get
            {
                return ManagementObject["LengthAllowed"] as float?;
            }
            set
            {
                ManagementObject["LengthAllowed"] = value;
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
        public uint? MaxDataWidth
        {
            get
            {
                // The same exact-type rule as the float properties applies: only a boxed UInt32
                // survives the as uint? cast, and anything else becomes null.
                return ManagementObject["MaxDataWidth"] as uint?;
            }
            set
            {
                ManagementObject["MaxDataWidth"] = value;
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
        public uint? Number
        {
            get
            {
                return ManagementObject["Number"] as uint?;
            }
            set
            {
                ManagementObject["Number"] = value;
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
                return ManagementObject["PoweredOn"] as bool?;
            }
            set
            {
                ManagementObject["PoweredOn"] = value;
            }
        }
        public string PurposeDescription
        {
            get
            {
                return ManagementObject["PurposeDescription"] as string;
            }
            set
            {
                ManagementObject["PurposeDescription"] = value;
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
        public bool? SpecialPurpose
        {
            get
            {
                // A null result means the flag is unset or not a boxed Boolean; it does not mean
                // false.
                return ManagementObject["SpecialPurpose"] as bool?;
            }
            set
            {
                ManagementObject["SpecialPurpose"] = value;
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
        public bool? SupportsHotPlug
        {
            get
            {
                return ManagementObject["SupportsHotPlug"] as bool?;
            }
            set
            {
                ManagementObject["SupportsHotPlug"] = value;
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
        public uint? ThermalRating
        {
            get
            {
                return ManagementObject["ThermalRating"] as uint?;
            }
            set
            {
                ManagementObject["ThermalRating"] = value;
            }
        }
        public uint?[] VccMixedVoltageSupport
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["VccMixedVoltageSupport"]);
            }
            set
            {
                ManagementObject["VccMixedVoltageSupport"] = value;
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
        public uint?[] VppMixedVoltageSupport
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["VppMixedVoltageSupport"]);
            }
            set
            {
                ManagementObject["VppMixedVoltageSupport"] = value;
            }
        }

        /// <summary>
        /// obj is stored without checks, and GetInstances uses this constructor to build each
        /// wrapper.
        /// </summary>
        public CIM_Slot(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// With its defaults this queries the local machine ("."), returns every CIM_Slot instance,
        /// and allows the search 20 minutes.
        /// </summary>
        public static IList<CIM_Slot> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_Slot>();
            // The machine name is inserted into the path, so computerName "host1" yields
            // \\host1\root\cimv2.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // A failed connection throws from here and propagates to the caller, so no list is
            // returned in that case.
            scope.Connect();
            var queryString = @"select * from CIM_Slot";
            // The filter text is added unescaped after where; for example, "Number = 1" becomes
            // select * from CIM_Slot where Number = 1.
            if(!string.IsNullOrEmpty(filter))
            {
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // new TimeSpan(0, connectTimeout, 0) sets minutes, so 5 becomes five minutes; it
            // bounds the query only.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var objectEnumerator = searcher.Get();
            // Results are enumerated eagerly into the list, which is empty rather than null when
            // no slot matches.
            foreach(ManagementObject obj in objectEnumerator)
            {
                result.Add(new CIM_Slot(obj));
            }
            return result;
        }
    }
}
