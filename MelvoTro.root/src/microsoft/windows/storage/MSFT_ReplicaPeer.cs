/*
 * Wraps one WMI MSFT_ReplicaPeer instance from Root\Microsoft\Windows\Storage, exposing its
 * properties as typed members that read and write the underlying ManagementObject by name.
 * GetInstances connects to a local or remote machine, selects all instances with an optional WQL
 * where clause, and wraps each result. The class defines no provider methods; it is read-and-set
 * only.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.microsoft.windows.storage
{
    // The path for WMI class
    // Root/Microsoft/Windows/Storage:MSFT_ReplicaPeer
    public class MSFT_ReplicaPeer
    {
        /// <summary>
        /// The backing WMI instance. Every property dereferences it, so a null value throws on
        /// first access.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The getter converts with "as", so a missing value yields null. The setter changes only
        /// the local copy until Put commits it; the other properties behave the same way.
        /// </summary>
        public System.Nullable<System.Boolean> IsPrimary
        {
            get
            {
                return ManagementObject["IsPrimary"] as System.Nullable<System.Boolean>;
            }
            set
            {
                ManagementObject["IsPrimary"] = value;
            }
        }

        public System.String ObjectId
        {
            get
            {
                return ManagementObject["ObjectId"] as System.String;
            }
            set
            {
                ManagementObject["ObjectId"] = value;
            }
        }

        public System.String PassThroughClass
        {
            get
            {
                return ManagementObject["PassThroughClass"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughClass"] = value;
            }
        }

        public System.String PassThroughIds
        {
            get
            {
                return ManagementObject["PassThroughIds"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughIds"] = value;
            }
        }

        public System.String PassThroughNamespace
        {
            get
            {
                return ManagementObject["PassThroughNamespace"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughNamespace"] = value;
            }
        }

        public System.String PassThroughServer
        {
            get
            {
                return ManagementObject["PassThroughServer"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughServer"] = value;
            }
        }

        /// <summary>
        /// Returned as the raw object with no conversion. This is the only property here whose
        /// caller must determine the runtime type itself.
        /// </summary>
        public System.Object PeerObject
        {
            get
            {
                return ManagementObject["PeerObject"];
            }
            set
            {
                ManagementObject["PeerObject"] = value;
            }
        }

        public System.String PeerObjectId
        {
            get
            {
                return ManagementObject["PeerObjectId"] as System.String;
            }
            set
            {
                ManagementObject["PeerObjectId"] = value;
            }
        }

        public System.String PeerObjectName
        {
            get
            {
                return ManagementObject["PeerObjectName"] as System.String;
            }
            set
            {
                ManagementObject["PeerObjectName"] = value;
            }
        }

        /// <summary>
        /// Raw numeric type code, not mapped to named values in this class.
        /// </summary>
        public System.Nullable<System.UInt32> PeerObjectType
        {
            get
            {
                return ManagementObject["PeerObjectType"] as System.Nullable<System.UInt32>;
            }
            set
            {
                ManagementObject["PeerObjectType"] = value;
            }
        }

        public System.String PeerProviderURI
        {
            get
            {
                return ManagementObject["PeerProviderURI"] as System.String;
            }
            set
            {
                ManagementObject["PeerProviderURI"] = value;
            }
        }

        public System.String PeerSubsystemName
        {
            get
            {
                return ManagementObject["PeerSubsystemName"] as System.String;
            }
            set
            {
                ManagementObject["PeerSubsystemName"] = value;
            }
        }

        public System.String PeerUniqueId
        {
            get
            {
                return ManagementObject["PeerUniqueId"] as System.String;
            }
            set
            {
                ManagementObject["PeerUniqueId"] = value;
            }
        }

        public System.String UniqueId
        {
            get
            {
                return ManagementObject["UniqueId"] as System.String;
            }
            set
            {
                ManagementObject["UniqueId"] = value;
            }
        }

        /// <summary>
        /// Stores the object without validation or copying.
        /// </summary>
        public MSFT_ReplicaPeer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class
        public static IList<MSFT_ReplicaPeer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Same flow as the file-share enumeration. The list stays empty when nothing matches.
            var mcol = new List<MSFT_ReplicaPeer>();
            var ms = new ManagementScope($"\\\\{computerName}\\Root\\Microsoft\\Windows\\Storage");

            ms.Connect();
            var q = "select * from MSFT_ReplicaPeer";

            // Null or empty skips the where clause; other text is appended verbatim. For example,
            // "IsPrimary = TRUE" gives "select * from MSFT_ReplicaPeer where IsPrimary = TRUE".
            if (!string.IsNullOrEmpty(filter))
            {
                q += $" where {filter}";
            }

            var query = new ObjectQuery(q);
            using (var searcher = new ManagementObjectSearcher(ms, query))
            {
                // Interpreted as minutes by the TimeSpan constructor, so the default of 20 means 20
                // minutes. It applies to the query, not to the earlier Connect call.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var data = searcher.Get())
                {
                    foreach (ManagementObject wmi in data)
                    {
                        mcol.Add(new MSFT_ReplicaPeer(wmi));
                    }
                }
            }

            return mcol;
        }

    }
}
