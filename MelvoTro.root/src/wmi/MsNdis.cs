/*
 * Wraps instances of NDIS classes from the Root\WMI namespace in typed C# classes, each holding
 * one ManagementObject. Every property reads or writes one named value through the object's
 * indexer and casts it with as, so a missing or differently boxed value reads as null instead of
 * throwing. Each class has a static GetInstances that connects to \\computer\Root\WMI, runs a
 * select * query with an optional WHERE clause, and wraps every returned object. Some classes also
 * invoke a WMI method on their own instance, passing other wrappers' ManagementObject as inputs
 * and wrapping one embedded output object after converting it through
 * CIM_VolatileStorage.ToInstance.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Holds one receive-scale capabilities instance: a Header value and three numeric fields.
    /// Unlike most classes here, it has no Active or InstanceName accessors.
    /// </summary>
    public class MSNdis_WmiReceiveScaleCapabilities
    {
        /// <summary>
        /// The object that every accessor reads and writes. It is never checked for null, so
        /// reading any property on a wrapper built from null throws NullReferenceException.
        /// Assigning a new object points all accessors at it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? CapabilitiesFlags
        {
            // The cast uses as, so a null value, or a boxed value of any type other than UInt32 (a
            // boxed Int32, for example), reads as null rather than throwing.
            get => ManagementObject["CapabilitiesFlags"] as uint?;
            // Assigning changes only the in-memory object. This class never calls Put, so the
            // value reaches WMI only if a caller commits ManagementObject itself.
            set => ManagementObject["CapabilitiesFlags"] = value;
        }

        public object Header
        {
            // Returned without a cast, so callers get whatever the indexer yields for this value
            // and must cast it themselves.
            get => ManagementObject["Header"];
            set => ManagementObject["Header"] = value;
        }

        public uint? NumberOfInterruptMessages
        {
            get => ManagementObject["NumberOfInterruptMessages"] as uint?;
            set => ManagementObject["NumberOfInterruptMessages"] = value;
        }

        public uint? NumberOfReceiveQueues
        {
            get => ManagementObject["NumberOfReceiveQueues"] as uint?;
            set => ManagementObject["NumberOfReceiveQueues"] = value;
        }

        /// <summary>
        /// Stores the object as given. No query runs and nothing is validated.
        /// </summary>
        public MSNdis_WmiReceiveScaleCapabilities(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list with one wrapper per instance found. If the query matches nothing,
        /// the list is empty, not null.
        /// </summary>
        public static IList<MSNdis_WmiReceiveScaleCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_WmiReceiveScaleCapabilities>();
            // With the default computerName ".", the path is \\.\Root\WMI, the local machine. A
            // name such as "host1" gives \\host1\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs before the query is built, so an unreachable machine or denied access
            // throws here. A new scope is built and connected on every call; nothing is cached
            // between calls.
            scope.Connect();
            var queryString = @"select * from MSNdis_WmiReceiveScaleCapabilities";
            // A null or empty filter leaves the query unfiltered and returns every instance.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim, so it must be a complete WQL condition. For
                // example, "NumberOfReceiveQueues > 1" yields select * from
                // MSNdis_WmiReceiveScaleCapabilities where NumberOfReceiveQueues > 1.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 means 20 minutes. It is set on the searcher's options, so it
                // governs the query, not the Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Enumerating the collection is what runs the query. Both using blocks dispose the
                // searcher and the collection after the loop; by then each object has already been
                // wrapped and added to the list.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new MSNdis_WmiReceiveScaleCapabilities(obj));
                    }
                }
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with Active, InstanceName and a single list-size count.
    /// </summary>
    public class MSNdis_EthernetMaximumMulticastListSize
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            // as string gives null when the value is null or is not a string.
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public uint? NdisEthernetMaximumMulticastListSize
        {
            // Reads as null unless the boxed value is exactly a UInt32.
            get => ManagementObject["NdisEthernetMaximumMulticastListSize"] as uint?;
            set => ManagementObject["NdisEthernetMaximumMulticastListSize"] = value;
        }

        public MSNdis_EthernetMaximumMulticastListSize(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same steps as every other GetInstances in this file; only the class name in the query
        /// string and the wrapper type differ.
        /// </summary>
        public static IList<MSNdis_EthernetMaximumMulticastListSize> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_EthernetMaximumMulticastListSize>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // The verbatim string has no escapes, so the query text is exactly select * from
            // MSNdis_EthernetMaximumMulticastListSize.
            var queryString = @"select * from MSNdis_EthernetMaximumMulticastListSize";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is counted in minutes, as in the other lookups. A value of 0
                // gives a zero TimeSpan.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new MSNdis_EthernetMaximumMulticastListSize(obj));
                    }
                }
            }
            return result;
        }


    }


    /// <summary>
    /// Holds one instance whose only data accessors are Active and InstanceName. Its work is done
    /// by calling WmiSetTcpOffloadParameters on the fetched instance.
    /// </summary>
    public class MSNdis_SetTcpOffloadParameters
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public MSNdis_SetTcpOffloadParameters(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per matching instance. The instance used for the method call below
        /// would normally come from this list.
        /// </summary>
        public static IList<MSNdis_SetTcpOffloadParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_SetTcpOffloadParameters>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_SetTcpOffloadParameters";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new MSNdis_SetTcpOffloadParameters(obj));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Calls the WMI method on the wrapped instance. It returns the embedded OutputInfo as a
        /// wrapper, or null when the output holds no such object.
        /// </summary>
        public MSNdis_WmiOutputInfo WmiSetTcpOffloadParameters(MSNdis_WmiMethodHeader MethodHeader, MSNdis_TcpOffloadParameters TcpOffloadParameters)
        {
            // GetMethodParameters returns the method's input-parameter object, and the next two
            // lines fill it by parameter name.
            var methodParams = ManagementObject.GetMethodParameters("WmiSetTcpOffloadParameters");
            // A null wrapper sends null for this parameter; otherwise its underlying
            // ManagementObject is sent.
            methodParams["MethodHeader"] = MethodHeader == null ? null : MethodHeader.ManagementObject;
            methodParams["TcpOffloadParameters"] = TcpOffloadParameters == null ? null : TcpOffloadParameters.ManagementObject;
            // Null options means default invoke options. The call blocks until the method returns.
            var result = ManagementObject.InvokeMethod("WmiSetTcpOffloadParameters", methodParams, null);
            // Yields null when OutputInfo is null or is not a ManagementBaseObject.
            var embedded = result["OutputInfo"] as ManagementBaseObject;
            // The conversion always uses the local path \\.\Root\WMI, whatever computerName was
            // used to fetch this instance. The converted value is then wrapped in
            // MSNdis_WmiOutputInfo.
            return embedded == null ? null : new MSNdis_WmiOutputInfo(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
        }

    }

    /// <summary>
    /// Holds one object-header instance with two byte fields and one 32-bit size.
    /// </summary>
    public class MSNdis_ObjectHeader
    {
        public ManagementObject ManagementObject { get; set; }

        public byte? Revision
        {
            // Revision and Type are cast to byte?, so they read as null unless the boxed value is
            // exactly a Byte.
            get => ManagementObject["Revision"] as byte?;
            set => ManagementObject["Revision"] = value;
        }

        public uint? Size
        {
            get => ManagementObject["Size"] as uint?;
            // Stores the nullable value as given; a null clears the in-memory value.
            set => ManagementObject["Size"] = value;
        }

        public byte? Type
        {
            get => ManagementObject["Type"] as byte?;
            set => ManagementObject["Type"] = value;
        }

        public MSNdis_ObjectHeader(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same steps as the other lookups, but without using blocks around the
        /// searcher or the collection.
        /// </summary>
        public static IList<MSNdis_ObjectHeader> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_ObjectHeader>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_ObjectHeader";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            // The searcher is created here, but no query runs until searcher.Get() is enumerated
            // in the loop below.
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each object is wrapped as it is yielded, so the list keeps the order in which WMI
            // returns instances.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_ObjectHeader(obj));
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with Active, InstanceName and one 32-bit PDU error count.
    /// </summary>
    public class MSNdis_CoTransmitPduErrors
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public uint? NdisCoTransmitPduErrors
        {
            // Reads as null when the count is absent or boxed as any type other than UInt32.
            get => ManagementObject["NdisCoTransmitPduErrors"] as uint?;
            set => ManagementObject["NdisCoTransmitPduErrors"] = value;
        }

        public MSNdis_CoTransmitPduErrors(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns an empty list when no instance matches. Connection and query failures surface as
        /// exceptions rather than as an empty result.
        /// </summary>
        public static IList<MSNdis_CoTransmitPduErrors> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_CoTransmitPduErrors>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_CoTransmitPduErrors";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, "Active = TRUE" yields select * from MSNdis_CoTransmitPduErrors
                // where Active = TRUE.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_CoTransmitPduErrors(obj));
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with only Active and InstanceName. Interrupt moderation is set by calling
    /// WmiSetInterruptModeration on it.
    /// </summary>
    public class MSNdis_SetInterruptModeration
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public MSNdis_SetInterruptModeration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per instance. The wrappers keep their objects after this method
        /// returns, so methods can be invoked on them later.
        /// </summary>
        public static IList<MSNdis_SetInterruptModeration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_SetInterruptModeration>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_SetInterruptModeration";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_SetInterruptModeration(obj));
            }
            return result;
        }

        /// <summary>
        /// Inputs are placed into the parameter object by name. Taking InterruptModeration first
        /// and MethodHeader second, the reverse of WmiSetTcpOffloadParameters, does not change
        /// which WMI parameter each value fills.
        /// </summary>
        public MSNdis_WmiOutputInfo WmiSetInterruptModeration(MSNdis_InterruptModerationParameters InterruptModeration, MSNdis_WmiMethodHeader MethodHeader)
        {
            var methodParams = ManagementObject.GetMethodParameters("WmiSetInterruptModeration");
            // A null wrapper sends null; otherwise its ManagementObject is sent.
            methodParams["InterruptModeration"] = InterruptModeration == null ? null : InterruptModeration.ManagementObject;
            methodParams["MethodHeader"] = MethodHeader == null ? null : MethodHeader.ManagementObject;
            // The returned object holds the method's output parameters, of which only OutputInfo
            // is read here.
            var result = ManagementObject.InvokeMethod("WmiSetInterruptModeration", methodParams, null);
            var embedded = result["OutputInfo"] as ManagementBaseObject;
            // A null OutputInfo yields null. Otherwise the embedded object is converted against
            // the local Root\WMI path and wrapped in MSNdis_WmiOutputInfo.
            return embedded == null ? null : new MSNdis_WmiOutputInfo(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
        }

    }

    /// <summary>
    /// Holds one instance with a single 32-bit value and no Active or InstanceName accessors.
    /// </summary>
    public class MSNdis_80211_NetworkInfrastructure
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Ndis80211NetworkInfrastructure
        {
            // Reads as null unless the boxed value is exactly a UInt32.
            get => ManagementObject["Ndis80211NetworkInfrastructure"] as uint?;
            set => ManagementObject["Ndis80211NetworkInfrastructure"] = value;
        }

        public MSNdis_80211_NetworkInfrastructure(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every matching instance as a wrapper; the list is empty when none match.
        /// </summary>
        public static IList<MSNdis_80211_NetworkInfrastructure> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_80211_NetworkInfrastructure>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_80211_NetworkInfrastructure";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // With connectTimeout 5, the query limit is 5 minutes, because the value fills the
            // minutes slot of TimeSpan.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_80211_NetworkInfrastructure(obj));
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with Active, InstanceName and a 32-bit VLAN id.
    /// </summary>
    public class MSNdis_VlanIdentifier
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public uint? NdisVlanId
        {
            // Reads as null unless the boxed value is exactly a UInt32, so a differently boxed id
            // would read as if it were unset.
            get => ManagementObject["NdisVlanId"] as uint?;
            set => ManagementObject["NdisVlanId"] = value;
        }

        public MSNdis_VlanIdentifier(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists VLAN id instances on the given machine, optionally narrowed by filter.
        /// </summary>
        public static IList<MSNdis_VlanIdentifier> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_VlanIdentifier>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_VlanIdentifier";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, "NdisVlanId = 10" yields select * from MSNdis_VlanIdentifier where
                // NdisVlanId = 10.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_VlanIdentifier(obj));
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with Active and InstanceName. The current offload configuration is read
    /// by calling WmiQueryCurrentOffloadConfig on it.
    /// </summary>
    public class MSNdis_TcpOffloadCurrentConfig
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public MSNdis_TcpOffloadCurrentConfig(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per instance. Each wrapper can then run the query method below.
        /// </summary>
        public static IList<MSNdis_TcpOffloadCurrentConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_TcpOffloadCurrentConfig>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_TcpOffloadCurrentConfig";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_TcpOffloadCurrentConfig(obj));
            }
            return result;
        }

        /// <summary>
        /// Takes only a method header. It reads the result from Offload rather than OutputInfo and
        /// wraps it as MSNdis_WmiOffload, or returns null when Offload is not an embedded object.
        /// </summary>
        public MSNdis_WmiOffload WmiQueryCurrentOffloadConfig(MSNdis_WmiMethodHeader Header)
        {
            var methodParams = ManagementObject.GetMethodParameters("WmiQueryCurrentOffloadConfig");
            // A null header sends null to WMI.
            methodParams["Header"] = Header == null ? null : Header.ManagementObject;
            var result = ManagementObject.InvokeMethod("WmiQueryCurrentOffloadConfig", methodParams, null);
            var embedded = result["Offload"] as ManagementBaseObject;
            // As in the other method wrappers, the conversion uses the fixed local Root\WMI path.
            return embedded == null ? null : new MSNdis_WmiOffload(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
        }

    }

    /// <summary>
    /// Holds one BSS entry with untyped configuration values, byte arrays for addresses, SSID and
    /// rates, and several 32-bit fields.
    /// </summary>
    public class MSNdis_80211_WLanBssId
    {
        public ManagementObject ManagementObject { get; set; }

        public object Ndis80211Configuration
        {
            // Returned as the raw indexer value with no cast, so the caller decides how to read
            // it.
            get => ManagementObject["Ndis80211Configuration"];
            set => ManagementObject["Ndis80211Configuration"] = value;
        }

        public object Ndis80211InfrastructureMode
        {
            get => ManagementObject["Ndis80211InfrastructureMode"];
            set => ManagementObject["Ndis80211InfrastructureMode"] = value;
        }

        public byte?[] Ndis80211MacAddress
        {
            // On read the value goes through ToNullableByteArray, while the setter stores the
            // given byte?[] directly, so reads and writes take different paths.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Ndis80211MacAddress"]);
            set => ManagementObject["Ndis80211MacAddress"] = value;
        }

        public object Ndis80211NetworkTypeInUse
        {
            get => ManagementObject["Ndis80211NetworkTypeInUse"];
            set => ManagementObject["Ndis80211NetworkTypeInUse"] = value;
        }

        public uint? Ndis80211Privacy
        {
            get => ManagementObject["Ndis80211Privacy"] as uint?;
            set => ManagementObject["Ndis80211Privacy"] = value;
        }

        public uint? Ndis80211Rssi
        {
            get => ManagementObject["Ndis80211Rssi"] as uint?;
            // Cast to uint? like the other 32-bit fields, so any other boxed type reads as null.
            set => ManagementObject["Ndis80211Rssi"] = value;
        }

        public byte?[] Ndis80211SsId
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Ndis80211SsId"]);
            set => ManagementObject["Ndis80211SsId"] = value;
        }

        public uint? Ndis80211SsIdLength
        {
            // Read independently of Ndis80211SsId; nothing here checks this length against that
            // array's size.
            get => ManagementObject["Ndis80211SsIdLength"] as uint?;
            set => ManagementObject["Ndis80211SsIdLength"] = value;
        }

        public byte?[] Ndis80211SupportedRate
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Ndis80211SupportedRate"]);
            set => ManagementObject["Ndis80211SupportedRate"] = value;
        }

        public uint? Ndis80211WLanBssIdLength
        {
            get => ManagementObject["Ndis80211WLanBssIdLength"] as uint?;
            set => ManagementObject["Ndis80211WLanBssIdLength"] = value;
        }

        public uint? Reserved
        {
            get => ManagementObject["Reserved"] as uint?;
            set => ManagementObject["Reserved"] = value;
        }

        public MSNdis_80211_WLanBssId(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Uses the same connect, query and wrap steps, with both the searcher and the collection
        /// disposed after the loop.
        /// </summary>
        public static IList<MSNdis_80211_WLanBssId> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_80211_WLanBssId>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_80211_WLanBssId";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        // Each wrapped object keeps every BSS value listed above, readable after
                        // this method returns.
                        result.Add(new MSNdis_80211_WLanBssId(obj));
                    }
                }
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with Active, InstanceName and a 32-bit ring status value.
    /// </summary>
    public class MSNdis_TokenRingCurrentRingStatus
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public uint? NdisTokenRingCurrentRingStatus
        {
            // Reads as null when the value is absent or is not a boxed UInt32.
            get => ManagementObject["NdisTokenRingCurrentRingStatus"] as uint?;
            set => ManagementObject["NdisTokenRingCurrentRingStatus"] = value;
        }

        public MSNdis_TokenRingCurrentRingStatus(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per instance, or an empty list when none exist.
        /// </summary>
        public static IList<MSNdis_TokenRingCurrentRingStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_TokenRingCurrentRingStatus>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_TokenRingCurrentRingStatus";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_TokenRingCurrentRingStatus(obj));
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with Active and InstanceName. Port state is read by calling
    /// WmiQueryPortState on it.
    /// </summary>
    public class MSNdis_QueryPortState
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public MSNdis_QueryPortState(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns wrappers on which WmiQueryPortState can then be called.
        /// </summary>
        public static IList<MSNdis_QueryPortState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_QueryPortState>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_QueryPortState";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_QueryPortState(obj));
            }
            return result;
        }

        /// <summary>
        /// Sends the header by name and returns the embedded PortState wrapped as
        /// MSNdis_PortStateData, or null when PortState is not an embedded object.
        /// </summary>
        public MSNdis_PortStateData WmiQueryPortState(MSNdis_WmiMethodHeader Header)
        {
            var methodParams = ManagementObject.GetMethodParameters("WmiQueryPortState");
            methodParams["Header"] = Header == null ? null : Header.ManagementObject;
            // The output object is read only for PortState; any other output values are ignored.
            var result = ManagementObject.InvokeMethod("WmiQueryPortState", methodParams, null);
            var embedded = result["PortState"] as ManagementBaseObject;
            // The conversion uses the local Root\WMI path regardless of the machine the instance
            // came from.
            return embedded == null ? null : new MSNdis_PortStateData(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
        }

    }

    /// <summary>
    /// Holds one port's characteristics: an untyped Header, 32-bit state and flag fields, and two
    /// 64-bit link speeds.
    /// </summary>
    public class MSNdis_PortChar
    {
        public ManagementObject ManagementObject { get; set; }

        public uint? Direction
        {
            get => ManagementObject["Direction"] as uint?;
            set => ManagementObject["Direction"] = value;
        }

        public uint? Flags
        {
            get => ManagementObject["Flags"] as uint?;
            set => ManagementObject["Flags"] = value;
        }

        public object Header
        {
            // Returned without a cast; callers must cast it themselves.
            get => ManagementObject["Header"];
            set => ManagementObject["Header"] = value;
        }

        public uint? MediaConnectState
        {
            get => ManagementObject["MediaConnectState"] as uint?;
            set => ManagementObject["MediaConnectState"] = value;
        }

        public uint? PortNumber
        {
            get => ManagementObject["PortNumber"] as uint?;
            set => ManagementObject["PortNumber"] = value;
        }

        public uint? RcvAuthorizationState
        {
            get => ManagementObject["RcvAuthorizationState"] as uint?;
            set => ManagementObject["RcvAuthorizationState"] = value;
        }

        public uint? RcvControlState
        {
            get => ManagementObject["RcvControlState"] as uint?;
            set => ManagementObject["RcvControlState"] = value;
        }

        public ulong? RcvLinkSpeed
        {
            // Cast to ulong?, so only a boxed UInt64 reads as a value; a boxed UInt32 would read
            // as null.
            get => ManagementObject["RcvLinkSpeed"] as ulong?;
            set => ManagementObject["RcvLinkSpeed"] = value;
        }

        public uint? SendAuthorizationState
        {
            get => ManagementObject["SendAuthorizationState"] as uint?;
            set => ManagementObject["SendAuthorizationState"] = value;
        }

        public uint? SendControlState
        {
            get => ManagementObject["SendControlState"] as uint?;
            set => ManagementObject["SendControlState"] = value;
        }

        public uint? Type
        {
            get => ManagementObject["Type"] as uint?;
            set => ManagementObject["Type"] = value;
        }

        public ulong? XmitLinkSpeed
        {
            // Same rule as RcvLinkSpeed: anything but a boxed UInt64 reads as null.
            get => ManagementObject["XmitLinkSpeed"] as ulong?;
            set => ManagementObject["XmitLinkSpeed"] = value;
        }

        public MSNdis_PortChar(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists port characteristic instances, disposing the searcher and collection once every
        /// object is wrapped.
        /// </summary>
        public static IList<MSNdis_PortChar> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_PortChar>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_PortChar";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new MSNdis_PortChar(obj));
                    }
                }
            }
            return result;
        }


    }

    /// <summary>
    /// Holds one instance with Active, InstanceName and a 64-bit count.
    /// </summary>
    public class MSNdis_ReceivesOk
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public ulong? NdisReceivesOk
        {
            // Cast to ulong?, so the count reads as null unless it is boxed as UInt64.
            get => ManagementObject["NdisReceivesOk"] as ulong?;
            set => ManagementObject["NdisReceivesOk"] = value;
        }

        public MSNdis_ReceivesOk(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Connects, queries and wraps on every call. A caller polling this count gets new wrapper
        /// objects each time rather than updated ones.
        /// </summary>
        public static IList<MSNdis_ReceivesOk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_ReceivesOk>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            var queryString = @"select * from MSNdis_ReceivesOk";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Enumerating searcher.Get() runs the query, and each yielded object is wrapped in
            // order.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSNdis_ReceivesOk(obj));
            }
            return result;
        }


    }

}
