/*
 * Wraps one root\WMI Image_Load_V2 object and exposes thirteen typed properties, from DefaultBase
 * to TimeDateStamp, each of which reads or writes one named value of the shared ManagementObject.
 * GetInstances connects to root\WMI on the given machine, appends the optional filter to a select
 * query and wraps each result. Its using blocks dispose the searcher and the result collection
 * once the wrappers are built.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:Image_Load_V2
    public class Image_Load_V2
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public uint? DefaultBase
        {
            get
            {
                // Each numeric getter uses an as uint? cast, which returns null for a null value,
                // or for any boxed type other than uint, instead of throwing.
                return ManagementObject["DefaultBase"] as uint?;
            }
            // Each setter writes to the in-memory object only; nothing here calls Put, so this
            // class does not send the change back to WMI.
            set
            {
                ManagementObject["DefaultBase"] = value;
            }
        }
        
        public string FileName
        {
            get
            {
                // FileName reads as null when the value is null or is not a string.
                return ManagementObject["FileName"] as string;
            }
            set
            {
                ManagementObject["FileName"] = value;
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
        
        public uint? ImageBase
        {
            get
            {
                return ManagementObject["ImageBase"] as uint?;
            }
            set
            {
                ManagementObject["ImageBase"] = value;
            }
        }
        
        public uint? ImageChecksum
        {
            get
            {
                return ManagementObject["ImageChecksum"] as uint?;
            }
            set
            {
                ManagementObject["ImageChecksum"] = value;
            }
        }
        
        public uint? ImageSize
        {
            get
            {
                return ManagementObject["ImageSize"] as uint?;
            }
            set
            {
                ManagementObject["ImageSize"] = value;
            }
        }
        
        public uint? ProcessId
        {
            get
            {
                return ManagementObject["ProcessId"] as uint?;
            }
            set
            {
                ManagementObject["ProcessId"] = value;
            }
        }
        
        public uint? Reserved0
        {
            get
            {
                return ManagementObject["Reserved0"] as uint?;
            }
            set
            {
                ManagementObject["Reserved0"] = value;
            }
        }
        
        public uint? Reserved1
        {
            get
            {
                return ManagementObject["Reserved1"] as uint?;
            }
            set
            {
                ManagementObject["Reserved1"] = value;
            }
        }
        
        public uint? Reserved2
        {
            get
            {
                return ManagementObject["Reserved2"] as uint?;
            }
            set
            {
                ManagementObject["Reserved2"] = value;
            }
        }
        
        public uint? Reserved3
        {
            get
            {
                return ManagementObject["Reserved3"] as uint?;
            }
            set
            {
                ManagementObject["Reserved3"] = value;
            }
        }
        
        public uint? Reserved4
        {
            get
            {
                return ManagementObject["Reserved4"] as uint?;
            }
            set
            {
                ManagementObject["Reserved4"] = value;
            }
        }
        
        public uint? TimeDateStamp
        {
            get
            {
                return ManagementObject["TimeDateStamp"] as uint?;
            }
            set
            {
                ManagementObject["TimeDateStamp"] = value;
            }
        }

        public Image_Load_V2(ManagementObject obj)
        {
            // The constructor only stores the reference; a null obj is accepted here and fails
            // later, on the first property access.
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<Image_Load_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Image_Load_V2>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect is called explicitly so that connection failures surface before the searcher
            // is created.
            scope.Connect();

            var wmiPath = "select * from Image_Load_V2";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter must be valid WQL condition text: for example, ProcessId = 4 gives
                // select * from Image_Load_V2 where ProcessId = 4.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            // Disposing the searcher at the end of this block releases it once enumeration is
            // done.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // This is set before Get so that it governs the query; the default 20 becomes a
                // 20-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection is disposed after the loop, while the ManagementObject instances
                // taken from it stay referenced by the returned wrappers.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        result.Add(new Image_Load_V2(obj));
                    }
                }
            }
            // An empty list, never null, comes back when nothing matches.
            return result;
            }
    }
}
