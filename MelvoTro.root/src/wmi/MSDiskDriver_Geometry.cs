/*
 * Gives typed, nullable access to the disk geometry values of MSDiskDriver_Geometry objects in
 * Root\WMI, reading and writing each named property on a held ManagementObject. GetInstances is
 * the only place here that creates wrappers from a query. It connects to the target machine, adds
 * the caller's filter as a where clause when it is non-empty, and wraps every object the searcher
 * returns. The wrapper caches nothing, so each read reflects the current state of the
 * ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    public class MSDiskDriver_Geometry
    {
        public MSDiskDriver_Geometry(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>Active</c>
        /// </summary>
        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }

            set
            {
                ManagementObject["Active"] = value;
            }
        }

        /// <summary>
        /// Property <c>BytesPerSector</c>
        /// </summary>
        public uint? BytesPerSector
        {
            get
            {
                // BytesPerSector, SectorsPerTrack and TracksPerCylinder are uint?, while Cylinders
                // is long?. Each cast matches only its own boxed type and yields null for anything
                // else.
                return ManagementObject["BytesPerSector"] as uint?;
            }

            set
            {
                ManagementObject["BytesPerSector"] = value;
            }
        }

        /// <summary>
        /// Property <c>Cylinders</c>
        /// </summary>
        public long? Cylinders
        {
            get
            {
                // Cylinders is the only signed 64-bit member here; a value boxed as ulong would
                // not match long? and reads as null.
                return ManagementObject["Cylinders"] as long?;
            }

            set
            {
                ManagementObject["Cylinders"] = value;
            }
        }

        /// <summary>
        /// Property <c>InstanceName</c>
        /// </summary>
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

        /// <summary>
        /// Property <c>MediaType</c>
        /// </summary>
        public uint? MediaType
        {
            get
            {
                // MediaType is returned as the raw number, with no mapping to names.
                return ManagementObject["MediaType"] as uint?;
            }

            set
            {
                ManagementObject["MediaType"] = value;
            }
        }

        /// <summary>
        /// Property <c>SectorsPerTrack</c>: SectorsPerTrack
        /// </summary>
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

        /// <summary>
        /// Property <c>TracksPerCylinder</c>: TracksPerCylinder
        /// </summary>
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

        public static System.Collections.Generic.IList<MSDiskDriver_Geometry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSDiskDriver_Geometry>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            // With filter "Active = TRUE" the statement becomes select * from
            // MSDiskDriver_Geometry where Active = TRUE.
            var queryString = "select * from MSDiskDriver_Geometry";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
            // connectTimeout is read as minutes because it fills the middle argument of
            // TimeSpan(hours, minutes, seconds); the default 20 allows twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                list.Add(new MSDiskDriver_Geometry(managementObject));
            }

            return list;
        }
    }
}
