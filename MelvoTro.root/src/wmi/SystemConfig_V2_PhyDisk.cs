/*
 * Exposes SystemConfig_V2_PhyDisk instances from root\WMI as typed objects. Numeric properties are
 * unboxed with as-casts into nullable types. BootDriveLetter, Manufacturer and Spare are instead
 * turned into char?[] by ToNullableCharArray on MelvoTro.root.cimv2.CIM_VolatileStorage.
 * GetInstances builds wrappers from a query, and the public constructor lets a caller wrap an
 * object it got elsewhere. The properties read and write the ManagementObject's own property bag,
 * so two wrappers around the same object see each other's changes.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_PhyDisk
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public char?[] BootDriveLetter
		{
            get
            { 
                // The raw property value is handed to CIM_VolatileStorage.ToNullableCharArray,
                // which builds the char?[] returned here; what comes back for a missing value is
                // up to that helper.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["BootDriveLetter"]);
            }

			set
            { 
                // The setter assigns the char?[] directly to the property and calls no conversion
                // helper, unlike the getter.
                ManagementObject["BootDriveLetter"] = value;
            }
		}
		public uint? BytesPerSector
		{
            get
            { 
                return ManagementObject["BytesPerSector"] as uint?;
            }

			set
            { 
                ManagementObject["BytesPerSector"] = value;
            }
		}
		public ulong? Cylinders
		{
            get
            { 
                // Cylinders is the only ulong? property here; a value boxed as uint or any other
                // integer type would read as null rather than be widened.
                return ManagementObject["Cylinders"] as ulong?;
            }

			set
            { 
                ManagementObject["Cylinders"] = value;
            }
		}
		public uint? DiskNumber
		{
            get
            { 
                return ManagementObject["DiskNumber"] as uint?;
            }

			set
            { 
                ManagementObject["DiskNumber"] = value;
            }
		}
		public uint? Flags
		{
            get
            { 
                return ManagementObject["Flags"] as uint?;
            }

			set
            { 
                ManagementObject["Flags"] = value;
            }
		}
		public char?[] Manufacturer
		{
            get
            { 
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["Manufacturer"]);
            }

			set
            { 
                ManagementObject["Manufacturer"] = value;
            }
		}
		public byte? Pad
		{
            get
            { 
                // Only a boxed byte yields a value; a boxed int with the same number reads as
                // null.
                return ManagementObject["Pad"] as byte?;
            }

			set
            { 
                ManagementObject["Pad"] = value;
            }
		}
		public uint? PartitionCount
		{
            get
            { 
                return ManagementObject["PartitionCount"] as uint?;
            }

			set
            { 
                ManagementObject["PartitionCount"] = value;
            }
		}
		public uint? SCSILun
		{
            get
            { 
                return ManagementObject["SCSILun"] as uint?;
            }

			set
            { 
                ManagementObject["SCSILun"] = value;
            }
		}
		public uint? SCSIPath
		{
            get
            { 
                return ManagementObject["SCSIPath"] as uint?;
            }

			set
            { 
                ManagementObject["SCSIPath"] = value;
            }
		}
		public uint? SCSIPort
		{
            get
            { 
                return ManagementObject["SCSIPort"] as uint?;
            }

			set
            { 
                ManagementObject["SCSIPort"] = value;
            }
		}
		public uint? SCSITarget
		{
            get
            { 
                return ManagementObject["SCSITarget"] as uint?;
            }

			set
            { 
                ManagementObject["SCSITarget"] = value;
            }
		}
		public uint? SectorsPerTrack
		{
            get
            { 
                return ManagementObject["SectorsPerTrack"] as uint?;
            }

			set
            { 
                ManagementObject["SectorsPerTrack"] = value;
            }
		}
		public char?[] Spare
		{
            get
            { 
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["Spare"]);
            }

			set
            { 
                ManagementObject["Spare"] = value;
            }
		}
		public uint? TracksPerCylinder
		{
            get
            { 
                return ManagementObject["TracksPerCylinder"] as uint?;
            }

			set
            { 
                ManagementObject["TracksPerCylinder"] = value;
            }
		}
		public byte? WriteCacheEnabled
		{
            get
            { 
                // Same byte? rule as Pad: a property holding the byte 1 returns 1, while a boxed
                // int 1 returns null.
                return ManagementObject["WriteCacheEnabled"] as byte?;
            }

			set
            { 
                ManagementObject["WriteCacheEnabled"] = value;
            }
		}	
            

        
        public SystemConfig_V2_PhyDisk(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_PhyDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_PhyDisk> results = new List<SystemConfig_V2_PhyDisk>();

			// The scope path is built by string concatenation, so computerName must be a bare host
			// name: "srv01" gives \\srv01\Root\WMI.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_PhyDisk";
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			// The using blocks dispose the searcher and the collection after the loop, but the
			// wrapped objects stay referenced from results.
			using (System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				// Minutes, not seconds: connectTimeout 20 becomes a 20-minute TimeSpan on the
				// search options.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var e = searcher.Get())
				{
					foreach (var obj in e)
					{
						// Items in the collection are typed as ManagementBaseObject; the as-cast
						// yields null for anything that is not a ManagementObject, and that
						// wrapper then holds null.
						results.Add(new SystemConfig_V2_PhyDisk(obj as ManagementObject));
					}
				}
			}

			return results;
		}
    }
}
