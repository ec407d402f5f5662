/*
 * Typed views over WMI objects from the root\cimv2 namespace, one wrapper class per WMI class,
 * each holding a single ManagementObject and exposing its properties as nullable .NET values.
 * Callers get wrappers from each class's static GetInstances. It connects to a machine, runs a
 * "select *" WQL query for that class with an optional where clause, and wraps each returned
 * object in the order the searcher yields them. Getters read the wrapped object on every call.
 * Setters change only that in-memory object; nothing here calls Put to send changes back. The
 * classes share no state, and none depends on another being called first.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

    /// <summary>
    /// Wraps one CIM_NFS result. Besides the general file-system properties, it carries mount,
    /// attribute-caching, retransmission and buffer-size values, all read straight from the wrapped
    /// object.
    /// </summary>
    public class CIM_NFS
    {
        /// <summary>
        /// Backing store for every property below, with no null check anywhere. If it is null, any
        /// getter or setter throws NullReferenceException. Assigning a different object redirects
        /// all later reads and writes to that object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The "as bool?" cast yields null both when WMI reports no value and when the stored value
        /// is not a boxed bool, so null does not tell those two cases apart.
        /// </summary>
        public bool? AttributeCaching { get { return ((ManagementObject["AttributeCaching"] as bool?)); } set { ManagementObject["AttributeCaching"] = value; } }
        /// <summary>
        /// "as uint?" only unboxes an exact boxed uint. A value boxed as another integer width,
        /// such as ushort or ulong, reads as null and is not converted.
        /// </summary>
        public uint? AttributeCachingForDirectoriesMax { get { return ((ManagementObject["AttributeCachingForDirectoriesMax"] as uint?)); } set { ManagementObject["AttributeCachingForDirectoriesMax"] = value; } }
        public uint? AttributeCachingForDirectoriesMin { get { return ((ManagementObject["AttributeCachingForDirectoriesMin"] as uint?)); } set { ManagementObject["AttributeCachingForDirectoriesMin"] = value; } }
        public uint? AttributeCachingForRegularFilesMax { get { return ((ManagementObject["AttributeCachingForRegularFilesMax"] as uint?)); } set { ManagementObject["AttributeCachingForRegularFilesMax"] = value; } }
        public uint? AttributeCachingForRegularFilesMin { get { return ((ManagementObject["AttributeCachingForRegularFilesMin"] as uint?)); } set { ManagementObject["AttributeCachingForRegularFilesMin"] = value; } }
        /// <summary>
        /// Read as a boxed ulong. This size value and the buffer sizes below are ulong, while the
        /// counts, timeouts and caching bounds are uint, so each getter matches the exact boxed
        /// type.
        /// </summary>
        public ulong? AvailableSpace { get { return ((ManagementObject["AvailableSpace"] as ulong?)); } set { ManagementObject["AvailableSpace"] = value; } }
        public ulong? BlockSize { get { return ((ManagementObject["BlockSize"] as ulong?)); } set { ManagementObject["BlockSize"] = value; } }
        public string Caption { get { return ((ManagementObject["Caption"] as string)); } set { ManagementObject["Caption"] = value; } }
        public bool? CasePreserved { get { return ((ManagementObject["CasePreserved"] as bool?)); } set { ManagementObject["CasePreserved"] = value; } }
        public bool? CaseSensitive { get { return ((ManagementObject["CaseSensitive"] as bool?)); } set { ManagementObject["CaseSensitive"] = value; } }
        /// <summary>
        /// The array conversion is left to CIM_VolatileStorage.ToNullableUIntArray, which is not in
        /// this class. The setter stores whatever array it is given without converting it.
        /// </summary>
        public uint?[] CodeSet { get { return ((CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["CodeSet"]))); } set { ManagementObject["CodeSet"] = value; } }
        public string CompressionMethod { get { return ((ManagementObject["CompressionMethod"] as string)); } set { ManagementObject["CompressionMethod"] = value; } }
        public string CreationClassName { get { return ((ManagementObject["CreationClassName"] as string)); } set { ManagementObject["CreationClassName"] = value; } }
        public string CSCreationClassName { get { return ((ManagementObject["CSCreationClassName"] as string)); } set { ManagementObject["CSCreationClassName"] = value; } }
        public string CSName { get { return ((ManagementObject["CSName"] as string)); } set { ManagementObject["CSName"] = value; } }
        public string Description { get { return ((ManagementObject["Description"] as string)); } set { ManagementObject["Description"] = value; } }
        public string EncryptionMethod { get { return ((ManagementObject["EncryptionMethod"] as string)); } set { ManagementObject["EncryptionMethod"] = value; } }
        public ulong? FileSystemSize { get { return ((ManagementObject["FileSystemSize"] as ulong?)); } set { ManagementObject["FileSystemSize"] = value; } }
        public bool? ForegroundMount { get { return ((ManagementObject["ForegroundMount"] as bool?)); } set { ManagementObject["ForegroundMount"] = value; } }
        public bool? HardMount { get { return ((ManagementObject["HardMount"] as bool?)); } set { ManagementObject["HardMount"] = value; } }
        /// <summary>
        /// WMI returns dates as DMTF strings, so the null check comes first and
        /// ManagementDateTimeConverter then parses the text. For example,
        /// "20240115083000.000000+060" becomes 15 January 08:30:00 at a +60-minute offset,
        /// converted to local time. Text that is not valid DMTF makes ToDateTime throw instead of
        /// returning null.
        /// </summary>
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null ? ((DateTime?)ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string)))
                                                         : null); } set { ManagementObject["InstallDate"] = value; } }
        public bool? Interrupt { get { return ((ManagementObject["Interrupt"] as bool?)); } set { ManagementObject["Interrupt"] = value; } }
        public uint? MaxFileNameLength { get { return ((ManagementObject["MaxFileNameLength"] as uint?)); } set { ManagementObject["MaxFileNameLength"] = value; } }
        public uint? MountFailureRetries { get { return ((ManagementObject["MountFailureRetries"] as uint?)); } set { ManagementObject["MountFailureRetries"] = value; } }
        public string Name { get { return ((ManagementObject["Name"] as string)); } set { ManagementObject["Name"] = value; } }
        public ulong? ReadBufferSize { get { return ((ManagementObject["ReadBufferSize"] as ulong?)); } set { ManagementObject["ReadBufferSize"] = value; } }
        public bool? ReadOnly { get { return ((ManagementObject["ReadOnly"] as bool?)); } set { ManagementObject["ReadOnly"] = value; } }
        public uint? RetransmissionAttempts { get { return ((ManagementObject["RetransmissionAttempts"] as uint?)); } set { ManagementObject["RetransmissionAttempts"] = value; } }
        public uint? RetransmissionTimeout { get { return ((ManagementObject["RetransmissionTimeout"] as uint?)); } set { ManagementObject["RetransmissionTimeout"] = value; } }
        public string Root { get { return ((ManagementObject["Root"] as string)); } set { ManagementObject["Root"] = value; } }
        public uint? ServerCommunicationPort { get { return ((ManagementObject["ServerCommunicationPort"] as uint?)); } set { ManagementObject["ServerCommunicationPort"] = value; } }
        public string Status { get { return ((ManagementObject["Status"] as string)); } set { ManagementObject["Status"] = value; } }
        public ulong? WriteBufferSize { get { return ((ManagementObject["WriteBufferSize"] as ulong?)); } set { ManagementObject["WriteBufferSize"] = value; } }

        /// <summary>
        /// Stores the object as given. It does not validate the object or check which WMI class it
        /// belongs to, so a mismatched object simply yields nulls or indexer errors when read.
        /// </summary>
        public CIM_NFS(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every CIM_NFS instance on computerName that matches the optional WQL filter.
        /// Each call opens its own scope and runs a new query; nothing is cached between calls.
        /// </summary>
        public static IList<CIM_NFS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_NFS>();
            // The escaped literal builds a UNC-style namespace path. For computerName "host1" the
            // path is \\host1\root\cimv2, and the default "." means the local machine.
            var connection = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connects explicitly before the query. An unreachable host or denied access surfaces
            // here as an exception, before any query text is built.
            connection.Connect();
            string queryText = "select * from CIM_NFS";
            // A null or empty filter leaves the query as a plain "select *". Any other text is
            // appended unchanged as a WQL condition. For example, "Name = 'X'" produces "select *
            // from CIM_NFS where Name = 'X'", and malformed text fails when the searcher runs.
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(connection, query);
            // The TimeSpan constructor takes hours, minutes, seconds, so connectTimeout is read as
            // minutes: the default 20 gives a 20-minute limit. It applies to the search, not to
            // the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query, and enumerating the returned collection yields each object,
            // which is wrapped as-is with all properties loaded by "select *".
            foreach (ManagementObject mObj in searcher.Get())
            {
                results.Add(new CIM_NFS(mObj));
            }
            // When nothing matches, the result is an empty list, never null.
            return results;
        }
    }


    /// <summary>
    /// Wraps one CIM_LocalFileSystem result. It has the same file-system properties as CIM_NFS but
    /// none of its mount, caching, retransmission or buffer values.
    /// </summary>
    public class CIM_LocalFileSystem
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? AvailableSpace { get { return ((ManagementObject["AvailableSpace"] as ulong?)); } set { ManagementObject["AvailableSpace"] = value; } }
        public ulong? BlockSize { get { return ((ManagementObject["BlockSize"] as ulong?)); } set { ManagementObject["BlockSize"] = value; } }
        public string Caption { get { return ((ManagementObject["Caption"] as string)); } set { ManagementObject["Caption"] = value; } }
        public bool? CasePreserved { get { return ((ManagementObject["CasePreserved"] as bool?)); } set { ManagementObject["CasePreserved"] = value; } }
        public bool? CaseSensitive { get { return ((ManagementObject["CaseSensitive"] as bool?)); } set { ManagementObject["CaseSensitive"] = value; } }
        /// <summary>
        /// Same delegated array conversion as CIM_NFS.CodeSet. A null or empty result comes from
        /// that helper, not from this getter.
        /// </summary>
        public uint?[] CodeSet { get { return ((CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["CodeSet"]))); } set { ManagementObject["CodeSet"] = value; } }
        public string CompressionMethod { get { return ((ManagementObject["CompressionMethod"] as string)); } set { ManagementObject["CompressionMethod"] = value; } }
        public string CreationClassName { get { return ((ManagementObject["CreationClassName"] as string)); } set { ManagementObject["CreationClassName"] = value; } }
        public string CSCreationClassName { get { return ((ManagementObject["CSCreationClassName"] as string)); } set { ManagementObject["CSCreationClassName"] = value; } }
        public string CSName { get { return ((ManagementObject["CSName"] as string)); } set { ManagementObject["CSName"] = value; } }
        public string Description { get { return ((ManagementObject["Description"] as string)); } set { ManagementObject["Description"] = value; } }
        public string EncryptionMethod { get { return ((ManagementObject["EncryptionMethod"] as string)); } set { ManagementObject["EncryptionMethod"] = value; } }
        public ulong? FileSystemSize { get { return ((ManagementObject["FileSystemSize"] as ulong?)); } set { ManagementObject["FileSystemSize"] = value; } }
        /// <summary>
        /// A missing date yields null. A present date is parsed from DMTF text, and the parse
        /// throws if the text is malformed.
        /// </summary>
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null ? ((DateTime?)ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string)))
                                                         : null); } set { ManagementObject["InstallDate"] = value; } }
        public uint? MaxFileNameLength { get { return ((ManagementObject["MaxFileNameLength"] as uint?)); } set { ManagementObject["MaxFileNameLength"] = value; } }
        public string Name { get { return ((ManagementObject["Name"] as string)); } set { ManagementObject["Name"] = value; } }
        public bool? ReadOnly { get { return ((ManagementObject["ReadOnly"] as bool?)); } set { ManagementObject["ReadOnly"] = value; } }
        public string Root { get { return ((ManagementObject["Root"] as string)); } set { ManagementObject["Root"] = value; } }
        public string Status { get { return ((ManagementObject["Status"] as string)); } set { ManagementObject["Status"] = value; } }

        /// <summary>
        /// Keeps the given object as the live source for every property. Nothing is copied out at
        /// construction time.
        /// </summary>
        public CIM_LocalFileSystem(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// A WQL "select *" on a class also returns instances of classes derived from it. Some
        /// wrapped objects may therefore be of a subclass, and their extra properties are reachable
        /// only through ManagementObject.
        /// </summary>
        public static IList<CIM_LocalFileSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_LocalFileSystem>();
            var connection = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connects to the path built from computerName. A failed connection throws here and
            // returns no partial list.
            connection.Connect();
            string queryText = "select * from CIM_LocalFileSystem";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is pasted in verbatim, so quoting and escaping inside it are the
                // caller's job.
                queryText += " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(connection, query);
            // connectTimeout is again taken as minutes, so a value of 1 allows one minute for the
            // search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in searcher.Get())
            {
                // Each result is wrapped without checking its class name, so derived-class objects
                // end up in the same list.
                results.Add(new CIM_LocalFileSystem(mObj));
            }
            return results;
        }
    }


    /// <summary>
    /// Wraps one Win32_NetworkProtocol result, mostly boolean capability flags plus address-size
    /// and message-size limits and the common name and status strings.
    /// </summary>
    public class Win32_NetworkProtocol
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption { get { return ((ManagementObject["Caption"] as string)); } set { ManagementObject["Caption"] = value; } }
        /// <summary>
        /// Like the other flags here, this reads null when the object holds no value, so callers
        /// should not treat null as false.
        /// </summary>
        public bool? ConnectionlessService { get { return ((ManagementObject["ConnectionlessService"] as bool?)); } set { ManagementObject["ConnectionlessService"] = value; } }
        public string Description { get { return ((ManagementObject["Description"] as string)); } set { ManagementObject["Description"] = value; } }
        public bool? GuaranteesDelivery { get { return ((ManagementObject["GuaranteesDelivery"] as bool?)); } set { ManagementObject["GuaranteesDelivery"] = value; } }
        public bool? GuaranteesSequencing { get { return ((ManagementObject["GuaranteesSequencing"] as bool?)); } set { ManagementObject["GuaranteesSequencing"] = value; } }
        /// <summary>
        /// Parses the DMTF date text only when a value is present; otherwise the getter returns
        /// null.
        /// </summary>
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null ? ((DateTime?)ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string)))
                                                         : null); } set { ManagementObject["InstallDate"] = value; } }
        /// <summary>
        /// This and the other size limits are uint?. A value of another integer width reads as null
        /// because "as" does not convert.
        /// </summary>
        public uint? MaximumAddressSize { get { return ((ManagementObject["MaximumAddressSize"] as uint?)); } set { ManagementObject["MaximumAddressSize"] = value; } }
        public uint? MaximumMessageSize { get { return ((ManagementObject["MaximumMessageSize"] as uint?)); } set { ManagementObject["MaximumMessageSize"] = value; } }
        public bool? MessageOriented { get { return ((ManagementObject["MessageOriented"] as bool?)); } set { ManagementObject["MessageOriented"] = value; } }
        public uint? MinimumAddressSize { get { return ((ManagementObject["MinimumAddressSize"] as uint?)); } set { ManagementObject["MinimumAddressSize"] = value; } }
        public string Name { get { return ((ManagementObject["Name"] as string)); } set { ManagementObject["Name"] = value; } }
        public bool? PseudoStreamOriented { get { return ((ManagementObject["PseudoStreamOriented"] as bool?)); } set { ManagementObject["PseudoStreamOriented"] = value; } }
        public string Status { get { return ((ManagementObject["Status"] as string)); } set { ManagementObject["Status"] = value; } }
        public bool? SupportsBroadcasting { get { return ((ManagementObject["SupportsBroadcasting"] as bool?)); } set { ManagementObject["SupportsBroadcasting"] = value; } }
        public bool? SupportsConnectData { get { return ((ManagementObject["SupportsConnectData"] as bool?)); } set { ManagementObject["SupportsConnectData"] = value; } }
        public bool? SupportsDisconnectData { get { return ((ManagementObject["SupportsDisconnectData"] as bool?)); } set { ManagementObject["SupportsDisconnectData"] = value; } }
        public bool? SupportsEncryption { get { return ((ManagementObject["SupportsEncryption"] as bool?)); } set { ManagementObject["SupportsEncryption"] = value; } }
        public bool? SupportsExpeditedData { get { return ((ManagementObject["SupportsExpeditedData"] as bool?)); } set { ManagementObject["SupportsExpeditedData"] = value; } }
        public bool? SupportsFragmentation { get { return ((ManagementObject["SupportsFragmentation"] as bool?)); } set { ManagementObject["SupportsFragmentation"] = value; } }
        public bool? SupportsGracefulClosing { get { return ((ManagementObject["SupportsGracefulClosing"] as bool?)); } set { ManagementObject["SupportsGracefulClosing"] = value; } }
        public bool? SupportsGuaranteedBandwidth { get { return ((ManagementObject["SupportsGuaranteedBandwidth"] as bool?)); } set { ManagementObject["SupportsGuaranteedBandwidth"] = value; } }
        public bool? SupportsMulticasting { get { return ((ManagementObject["SupportsMulticasting"] as bool?)); } set { ManagementObject["SupportsMulticasting"] = value; } }
        public bool? SupportsQualityofService { get { return ((ManagementObject["SupportsQualityofService"] as bool?)); } set { ManagementObject["SupportsQualityofService"] = value; } }

        /// <summary>
        /// Stores the object unchanged. Every property accessor goes through it on each call.
        /// </summary>
        public Win32_NetworkProtocol(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same connect, query-build, search and wrap sequence as the other
        /// GetInstances methods, with Win32_NetworkProtocol as the queried class.
        /// </summary>
        public static IList<Win32_NetworkProtocol> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_NetworkProtocol>();
            var connection = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            connection.Connect();
            string queryText = "select * from Win32_NetworkProtocol";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, the filter "Name like '%TCP%'" produces "select * from
                // Win32_NetworkProtocol where Name like '%TCP%'".
                queryText += " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(connection, query);
            // The default of 20 becomes a 20-minute limit on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Results come back in whatever order the searcher enumerates them; nothing here sorts
            // them.
            foreach (ManagementObject mObj in searcher.Get())
            {
                results.Add(new Win32_NetworkProtocol(mObj));
            }
            return results;
        }
    }


    /// <summary>
    /// Wraps one Win32_ShadowProvider result, with identifier, version and type values alongside
    /// the common caption, name and status strings.
    /// </summary>
    public class Win32_ShadowProvider
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption { get { return ((ManagementObject["Caption"] as string)); } set { ManagementObject["Caption"] = value; } }
        /// <summary>
        /// CLSID, ID and VersionID are all kept as raw strings. Nothing here parses them into Guid
        /// values.
        /// </summary>
        public string CLSID { get { return ((ManagementObject["CLSID"] as string)); } set { ManagementObject["CLSID"] = value; } }
        public string Description { get { return ((ManagementObject["Description"] as string)); } set { ManagementObject["Description"] = value; } }
        public string ID { get { return ((ManagementObject["ID"] as string)); } set { ManagementObject["ID"] = value; } }
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null ? ((DateTime?)ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string)))
                                                         : null); } set { ManagementObject["InstallDate"] = value; } }
        public string Name { get { return ((ManagementObject["Name"] as string)); } set { ManagementObject["Name"] = value; } }
        public string Status { get { return ((ManagementObject["Status"] as string)); } set { ManagementObject["Status"] = value; } }
        /// <summary>
        /// A uint code, read as null if the stored value is missing or is not a boxed uint.
        /// </summary>
        public uint? Type { get { return ((ManagementObject["Type"] as uint?)); } set { ManagementObject["Type"] = value; } }
        public string Version { get { return ((ManagementObject["Version"] as string)); } set { ManagementObject["Version"] = value; } }
        public string VersionID { get { return ((ManagementObject["VersionID"] as string)); } set { ManagementObject["VersionID"] = value; } }

        /// <summary>
        /// Holds the object as given. The wrapper adds no state of its own.
        /// </summary>
        public Win32_ShadowProvider(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries Win32_ShadowProvider on the chosen machine and wraps each matching object.
        /// </summary>
        public static IList<Win32_ShadowProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_ShadowProvider>();
            var connection = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            connection.Connect();
            string queryText = "select * from Win32_ShadowProvider";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty string and null are treated alike here: neither adds a where clause.
                queryText += " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(connection, query);
            // The timeout is a TimeSpan of zero hours, connectTimeout minutes and zero seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in searcher.Get())
            {
                results.Add(new Win32_ShadowProvider(mObj));
            }
            return results;
        }
    }


    /// <summary>
    /// Wraps one CIM_RedundancyGroup result. It is the smallest of the redundancy wrappers here,
    /// and the two below repeat its properties and add one value each.
    /// </summary>
    public class CIM_RedundancyGroup
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption { get { return ((ManagementObject["Caption"] as string)); } set { ManagementObject["Caption"] = value; } }
        public string CreationClassName { get { return ((ManagementObject["CreationClassName"] as string)); } set { ManagementObject["CreationClassName"] = value; } }
        public string Description { get { return ((ManagementObject["Description"] as string)); } set { ManagementObject["Description"] = value; } }
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null ? ((DateTime?)ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string)))
                                                         : null); } set { ManagementObject["InstallDate"] = value; } }
        public string Name { get { return ((ManagementObject["Name"] as string)); } set { ManagementObject["Name"] = value; } }
        /// <summary>
        /// A uint code returned as stored. No enumeration or text mapping is applied.
        /// </summary>
        public uint? RedundancyStatus { get { return ((ManagementObject["RedundancyStatus"] as uint?)); } set { ManagementObject["RedundancyStatus"] = value; } }
        public string Status { get { return ((ManagementObject["Status"] as string)); } set { ManagementObject["Status"] = value; } }

        public CIM_RedundancyGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// A "select *" on CIM_RedundancyGroup can also return objects of derived classes, which
        /// this method wraps in the same base type.
        /// </summary>
        public static IList<CIM_RedundancyGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_RedundancyGroup>();
            var connection = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            connection.Connect();
            string queryText = "select * from CIM_RedundancyGroup";
            if (!string.IsNullOrEmpty(filter))
            {
                // The raw filter is appended after " where ", so it must be a complete WQL
                // condition, for example "Name = 'G1'".
                queryText += " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(connection, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each enumerated object is wrapped in place; no property values are read during the
            // loop.
            foreach (ManagementObject mObj in searcher.Get())
            {
                results.Add(new CIM_RedundancyGroup(mObj));
            }
            return results;
        }
    }


    /// <summary>
    /// Wraps one CIM_ExtraCapacityGroup result: the redundancy-group properties plus a
    /// minimum-count value.
    /// </summary>
    public class CIM_ExtraCapacityGroup
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption { get { return ((ManagementObject["Caption"] as string)); } set { ManagementObject["Caption"] = value; } }
        public string CreationClassName { get { return ((ManagementObject["CreationClassName"] as string)); } set { ManagementObject["CreationClassName"] = value; } }
        public string Description { get { return ((ManagementObject["Description"] as string)); } set { ManagementObject["Description"] = value; } }
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null ? ((DateTime?)ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string)))
                                                         : null); } set { ManagementObject["InstallDate"] = value; } }
        /// <summary>
        /// A uint value read as null when absent. Nothing compares it with any other property in
        /// this wrapper.
        /// </summary>
        public uint? MinNumberNeeded { get { return ((ManagementObject["MinNumberNeeded"] as uint?)); } set { ManagementObject["MinNumberNeeded"] = value; } }
        public string Name { get { return ((ManagementObject["Name"] as string)); } set { ManagementObject["Name"] = value; } }
        public uint? RedundancyStatus { get { return ((ManagementObject["RedundancyStatus"] as uint?)); } set { ManagementObject["RedundancyStatus"] = value; } }
        public string Status { get { return ((ManagementObject["Status"] as string)); } set { ManagementObject["Status"] = value; } }

        public CIM_ExtraCapacityGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same connect, query, search and wrap pattern, against CIM_ExtraCapacityGroup.
        /// </summary>
        public static IList<CIM_ExtraCapacityGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_ExtraCapacityGroup>();
            var connection = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            connection.Connect();
            string queryText = "select * from CIM_ExtraCapacityGroup";
            if (!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(connection, query);
            // The value is minutes, so passing 5 limits the search to five minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject mObj in searcher.Get())
            {
                results.Add(new CIM_ExtraCapacityGroup(mObj));
            }
            return results;
        }
    }


    /// <summary>
    /// Wraps one CIM_StorageRedundancyGroup result: the redundancy-group properties plus an
    /// algorithm code.
    /// </summary>
    public class CIM_StorageRedundancyGroup
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption { get { return ((ManagementObject["Caption"] as string)); } set { ManagementObject["Caption"] = value; } }
        public string CreationClassName { get { return ((ManagementObject["CreationClassName"] as string)); } set { ManagementObject["CreationClassName"] = value; } }
        public string Description { get { return ((ManagementObject["Description"] as string)); } set { ManagementObject["Description"] = value; } }
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null ? ((DateTime?)ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string)))
                                                         : null); } set { ManagementObject["InstallDate"] = value; } }
        public string Name { get { return ((ManagementObject["Name"] as string)); } set { ManagementObject["Name"] = value; } }
        public uint? RedundancyStatus { get { return ((ManagementObject["RedundancyStatus"] as uint?)); } set { ManagementObject["RedundancyStatus"] = value; } }
        public string Status { get { return ((ManagementObject["Status"] as string)); } set { ManagementObject["Status"] = value; } }
        /// <summary>
        /// A uint code read as stored, or null when missing or not a boxed uint.
        /// </summary>
        public uint? TypeOfAlgorithm { get { return ((ManagementObject["TypeOfAlgorithm"] as uint?)); } set { ManagementObject["TypeOfAlgorithm"] = value; } }

        public CIM_StorageRedundancyGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns the CIM_StorageRedundancyGroup objects on computerName that match the optional
        /// filter, as a new list on each call.
        /// </summary>
        public static IList<CIM_StorageRedundancyGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_StorageRedundancyGroup>();
            var connection = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            connection.Connect();
            string queryText = "select * from CIM_StorageRedundancyGroup";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is not checked or escaped, so its WQL syntax is validated only when
                // the searcher runs.
                queryText += " where " + filter;
            }
            var query = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(connection, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Enumerating the collection from Get is what runs the query, so query errors appear
            // during this loop, after the list has been created.
            foreach (ManagementObject mObj in searcher.Get())
            {
                results.Add(new CIM_StorageRedundancyGroup(mObj));
            }
            // Only objects reached by the loop are returned; an empty result gives an empty list.
            return results;
        }
    }
}
