/*
 * Exposes WMI MSWmi_GuidRegistrationInfo objects from Root\WMI through typed nullable properties,
 * among them a count, an untyped list and an operation code. GetInstances connects to a machine,
 * selects the class with an optional where clause, and wraps each returned object. Every property
 * reads or writes the held ManagementObject by name on each access. Setters touch only that
 * object, because nothing here calls Put.
 */
namespace MelvoTro.root.wmi
{
    public class MSWmi_GuidRegistrationInfo
    {

        /// <summary>
        /// All members index into this object, so it has to be non-null before any property is
        /// read.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get
            {
                // Null results both from an unset value and from a value not boxed as bool.
                return ManagementObject["Active"] as bool?; 
            }
            set
            {
                 ManagementObject["Active"] = value; 
            }
        }
        public uint? GuidCount
        {
            get
            {
                // GuidCount is read as uint?; a value boxed as a different integer type comes back
                // as null.
                return ManagementObject["GuidCount"] as uint?; 
            }
            set
            {
                 ManagementObject["GuidCount"] = value; 
            }
        }
        public object[] GuidList
        {
            get
            {
                // Returns the raw array only when it is boxed as object[]; any other array type,
                // or null, gives null.
                return ManagementObject["GuidList"] as object[]; 
            }
            set
            {
                 ManagementObject["GuidList"] = value; 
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
        public uint? Operation
        {
            get
            {
                // Operation is returned as the raw uint with no mapping to named values.
                return ManagementObject["Operation"] as uint?; 
            }
            set
            {
                 ManagementObject["Operation"] = value; 
            }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // Byte-array conversion is delegated to CIM_VolatileStorage.ToNullableByteArray.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); 
            }
            set
            {
                 ManagementObject["SECURITY_DESCRIPTOR"] = value; 
            }
        }
        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?; 
            }
            set
            {
                 ManagementObject["TIME_CREATED"] = value; 
            }
        }
        
        public MSWmi_GuidRegistrationInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<MSWmi_GuidRegistrationInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSWmi_GuidRegistrationInfo> ret = new System.Collections.Generic.List<MSWmi_GuidRegistrationInfo>();
            // The default computerName "." gives the local path \\.\Root\WMI.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = @"select * from MSWmi_GuidRegistrationInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter is WQL pasted after " where "; e.g. "Operation = 1" gives select * from
                // MSWmi_GuidRegistrationInfo where Operation = 1.
                query += " where " + filter;
            }

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The second TimeSpan argument is minutes, so the default search timeout is 20
            // minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                ret.Add(new MSWmi_GuidRegistrationInfo(obj));
            }
            // The list may be empty but is never null.
            return ret;
        }
        
    }
}
