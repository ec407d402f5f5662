/*
 * Wraps objects of several WMI classes in the root\cimv2 namespace as typed C# objects, using
 * System.Management. Each wrapper holds one ManagementObject and reaches its properties by name.
 * DMTF datetime strings become DateTime?, and numbers and flags are unboxed through as-casts that
 * give null for missing or differently typed values. Each static GetInstances connects a
 * ManagementScope to a machine, runs a select * WQL query with an optional where clause, and wraps
 * every result in a list. The shadow copy wrapper also calls the WMI methods Create, on the class,
 * and Revert, on one instance, through parameter objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    #region Win32_QuickFixEngineering

    /// <summary>
    /// Typed view of one Win32_QuickFixEngineering object. Every property reads and writes the
    /// wrapped object's property of the same name, so values reflect whatever the query returned
    /// when the object was fetched.
    /// </summary>
    public class Win32_QuickFixEngineering
    {
        /// <summary>
        /// The wrapped instance that every property indexes into. It must be non-null before any
        /// property is read or set, or the access throws NullReferenceException. Setters change
        /// only this in-memory object, and nothing in this class calls Put, so assignments do not
        /// reach the machine.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            // The as-cast gives null both when the property is null and when it holds a non-string
            // value, so a null result does not tell those cases apart.
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string CSName
        {
            get => ManagementObject["CSName"] as string;
            set => ManagementObject["CSName"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public string FixComments
        {
            get => ManagementObject["FixComments"] as string;
            set => ManagementObject["FixComments"] = value;
        }

        public string HotFixID
        {
            get => ManagementObject["HotFixID"] as string;
            set => ManagementObject["HotFixID"] = value;
        }

        public DateTime? InstallDate
        {
            // A non-null value is cast to string, which throws InvalidCastException for any other
            // type, then parsed from DMTF datetime text by ManagementDateTimeConverter, which
            // throws on malformed text. A null property yields a null DateTime? and skips the
            // parse.
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        public string InstalledBy
        {
            get => ManagementObject["InstalledBy"] as string;
            set => ManagementObject["InstalledBy"] = value;
        }

        public string InstalledOn
        {
            // Kept as the raw string, unlike InstallDate, so callers must parse it themselves if
            // they need a date.
            get => ManagementObject["InstalledOn"] as string;
            set => ManagementObject["InstalledOn"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public string ServicePackInEffect
        {
            get => ManagementObject["ServicePackInEffect"] as string;
            set => ManagementObject["ServicePackInEffect"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }


        /// <summary>
        /// Stores the given object by reference, with no null check and no copy, so later property
        /// reads and writes act directly on it.
        /// </summary>
        public Win32_QuickFixEngineering(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// computerName defaults to ".", which WMI takes as the local machine. filter is a WQL
        /// condition without the where keyword. connectTimeout is counted in minutes (see the
        /// timeout setting below). When nothing matches, the result is an empty list, not null.
        /// </summary>
        public static IList<Win32_QuickFixEngineering> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_QuickFixEngineering>();
            // Builds the namespace path from the machine name; for example, computerName "SRV1"
            // gives \\SRV1\root\cimv2.
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connecting before the query is built makes an unreachable machine or a denied
            // connection throw here, before any search runs.
            managementScope.Connect();
            var queryStr = "select * from Win32_QuickFixEngineering";
            // A null filter and an empty filter both skip the clause. Otherwise the text is
            // appended verbatim, so filter "Status = 'OK'" yields "select * from
            // Win32_QuickFixEngineering where Status = 'OK'". Valid WQL syntax and quoting are the
            // caller's job.
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 gives a 20-minute limit. The limit applies to the search; the Connect
            // call above does not use it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get() runs the query. The loop wraps every result into the list before returning, so
            // callers receive a fixed snapshot rather than a live enumeration.
            foreach (ManagementObject item in searcher.Get())
                list.Add(new Win32_QuickFixEngineering(item));

            return list;
        }
    }

    #endregion


    #region CIM_SpareGroup

    /// <summary>
    /// Same wrapper pattern for CIM_SpareGroup objects: one ManagementObject, properties looked up
    /// by name, and a GetInstances query over root\cimv2.
    /// </summary>
    public class CIM_SpareGroup
    {
        /// <summary>
        /// Shared by every accessor below, so replacing it switches all reads and writes to the new
        /// object at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string CreationClassName
        {
            get => ManagementObject["CreationClassName"] as string;
            set => ManagementObject["CreationClassName"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public DateTime? InstallDate
        {
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public UInt32? RedundancyStatus
        {
            // A value boxed as any type other than UInt32 reads as null rather than throwing,
            // because as-casts on boxed values never convert between numeric types.
            get => ManagementObject["RedundancyStatus"] as UInt32? ?? null;
            set => ManagementObject["RedundancyStatus"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }


        public CIM_SpareGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// Same steps as the quick-fix query: connect, build select * with the optional where
        /// clause, set the timeout in minutes, then wrap all matches into a list.
        /// </summary>
        public static IList<CIM_SpareGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<CIM_SpareGroup>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();
            // WQL also returns instances of classes derived from the queried class. Each one is
            // wrapped as CIM_SpareGroup, and its shared properties still read because lookup is by
            // name.
            var queryStr = "select * from CIM_SpareGroup";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                list.Add(new CIM_SpareGroup(item));

            return list;
        }
    }

    #endregion


    #region Win32_IP4RouteTable

    /// <summary>
    /// Wrapper for IPv4 route table entries. Numeric fields are unboxed as either UInt32? or int?,
    /// depending on the property, and a mismatch reads as null.
    /// </summary>
    public class Win32_IP4RouteTable
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Unboxed only as UInt32. A value of any other boxed type becomes null.
        /// </summary>
        public UInt32? Age
        {
            get => ManagementObject["Age"] as UInt32? ?? null;
            set => ManagementObject["Age"] = value;
        }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public string Destination
        {
            get => ManagementObject["Destination"] as string;
            set => ManagementObject["Destination"] = value;
        }

        public string Information
        {
            get => ManagementObject["Information"] as string;
            set => ManagementObject["Information"] = value;
        }

        public DateTime? InstallDate
        {
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        /// <summary>
        /// Read as a signed int. A value boxed as uint, long or any other type reads as null,
        /// because the as-cast only unboxes an exact int.
        /// </summary>
        public int? InterfaceIndex
        {
            get => ManagementObject["InterfaceIndex"] as int? ?? null;
            set => ManagementObject["InterfaceIndex"] = value;
        }

        public string Mask
        {
            get => ManagementObject["Mask"] as string;
            set => ManagementObject["Mask"] = value;
        }

        /// <summary>
        /// Metric1 through Metric5 follow the same exact-int unboxing rule as InterfaceIndex, so
        /// each reads null unless its boxed value is an int.
        /// </summary>
        public int? Metric1
        {
            get => ManagementObject["Metric1"] as int? ?? null;
            set => ManagementObject["Metric1"] = value;
        }

        public int? Metric2
        {
            get => ManagementObject["Metric2"] as int? ?? null;
            set => ManagementObject["Metric2"] = value;
        }

        public int? Metric3
        {
            get => ManagementObject["Metric3"] as int? ?? null;
            set => ManagementObject["Metric3"] = value;
        }

        public int? Metric4
        {
            get => ManagementObject["Metric4"] as int? ?? null;
            set => ManagementObject["Metric4"] = value;
        }

        public int? Metric5
        {
            get => ManagementObject["Metric5"] as int? ?? null;
            set => ManagementObject["Metric5"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public string NextHop
        {
            get => ManagementObject["NextHop"] as string;
            set => ManagementObject["NextHop"] = value;
        }

        /// <summary>
        /// Returned as the raw numeric code with no mapping to names, so callers interpret the
        /// value themselves.
        /// </summary>
        public UInt32? Protocol
        {
            get => ManagementObject["Protocol"] as UInt32? ?? null;
            set => ManagementObject["Protocol"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }

        /// <summary>
        /// Also an uninterpreted numeric code, unboxed only as UInt32.
        /// </summary>
        public UInt32? Type
        {
            get => ManagementObject["Type"] as UInt32? ?? null;
            set => ManagementObject["Type"] = value;
        }


        /// <summary>
        /// Keeps the reference without validation. A null argument only fails later, at the first
        /// property access.
        /// </summary>
        public Win32_IP4RouteTable(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// Same connect, query, timeout and wrap sequence as the other GetInstances methods, with
        /// each result wrapped as Win32_IP4RouteTable.
        /// </summary>
        public static IList<Win32_IP4RouteTable> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_IP4RouteTable>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();
            var queryStr = "select * from Win32_IP4RouteTable";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // Here too connectTimeout is placed in the minutes slot of the TimeSpan.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                list.Add(new Win32_IP4RouteTable(item));

            return list;
        }
    }

    #endregion


    #region Win32_ShadowCopy

    /// <summary>
    /// Shadow copy wrapper. Besides the property accessors and GetInstances, it exposes the
    /// class-level Create method and the per-instance Revert method, both invoked through WMI
    /// parameter objects.
    /// </summary>
    public class Win32_ShadowCopy
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        /// <summary>
        /// Each bool? flag in this class reads null when the property is null or not boxed as bool,
        /// so callers should treat null as unknown rather than false.
        /// </summary>
        public bool? ClientAccessible
        {
            get => ManagementObject["ClientAccessible"] as bool? ?? null;
            set => ManagementObject["ClientAccessible"] = value;
        }

        /// <summary>
        /// Unboxed only as UInt32. Other boxed numeric types read as null.
        /// </summary>
        public UInt32? Count
        {
            get => ManagementObject["Count"] as UInt32? ?? null;
            set => ManagementObject["Count"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public string DeviceObject
        {
            get => ManagementObject["DeviceObject"] as string;
            set => ManagementObject["DeviceObject"] = value;
        }

        public bool? Differential
        {
            get => ManagementObject["Differential"] as bool? ?? null;
            set => ManagementObject["Differential"] = value;
        }

        public bool? ExposedLocally
        {
            get => ManagementObject["ExposedLocally"] as bool? ?? null;
            set => ManagementObject["ExposedLocally"] = value;
        }

        public string ExposedName
        {
            get => ManagementObject["ExposedName"] as string;
            set => ManagementObject["ExposedName"] = value;
        }

        public string ExposedPath
        {
            get => ManagementObject["ExposedPath"] as string;
            set => ManagementObject["ExposedPath"] = value;
        }

        public bool? ExposedRemotely
        {
            get => ManagementObject["ExposedRemotely"] as bool? ?? null;
            set => ManagementObject["ExposedRemotely"] = value;
        }

        public bool? HardwareAssisted
        {
            get => ManagementObject["HardwareAssisted"] as bool? ?? null;
            set => ManagementObject["HardwareAssisted"] = value;
        }

        public string ID
        {
            get => ManagementObject["ID"] as string;
            set => ManagementObject["ID"] = value;
        }

        public bool? Imported
        {
            get => ManagementObject["Imported"] as bool? ?? null;
            set => ManagementObject["Imported"] = value;
        }

        /// <summary>
        /// Parsed like the other InstallDate accessors: DMTF text becomes a DateTime, and a null
        /// property becomes null.
        /// </summary>
        public DateTime? InstallDate
        {
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public bool? NoAutoRelease
        {
            get => ManagementObject["NoAutoRelease"] as bool? ?? null;
            set => ManagementObject["NoAutoRelease"] = value;
        }

        public bool? NotSurfaced
        {
            get => ManagementObject["NotSurfaced"] as bool? ?? null;
            set => ManagementObject["NotSurfaced"] = value;
        }

        public bool? NoWriters
        {
            get => ManagementObject["NoWriters"] as bool? ?? null;
            set => ManagementObject["NoWriters"] = value;
        }

        public string OriginatingMachine
        {
            get => ManagementObject["OriginatingMachine"] as string;
            set => ManagementObject["OriginatingMachine"] = value;
        }

        public bool? Persistent
        {
            get => ManagementObject["Persistent"] as bool? ?? null;
            set => ManagementObject["Persistent"] = value;
        }

        public bool? Plex
        {
            get => ManagementObject["Plex"] as bool? ?? null;
            set => ManagementObject["Plex"] = value;
        }

        public string ProviderID
        {
            get => ManagementObject["ProviderID"] as string;
            set => ManagementObject["ProviderID"] = value;
        }

        public string ServiceMachine
        {
            get => ManagementObject["ServiceMachine"] as string;
            set => ManagementObject["ServiceMachine"] = value;
        }

        public string SetID
        {
            get => ManagementObject["SetID"] as string;
            set => ManagementObject["SetID"] = value;
        }

        /// <summary>
        /// The numeric state code is returned uninterpreted.
        /// </summary>
        public UInt32? State
        {
            get => ManagementObject["State"] as UInt32? ?? null;
            set => ManagementObject["State"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }

        public bool? Transportable
        {
            get => ManagementObject["Transportable"] as bool? ?? null;
            set => ManagementObject["Transportable"] = value;
        }

        public string VolumeName
        {
            get => ManagementObject["VolumeName"] as string;
            set => ManagementObject["VolumeName"] = value;
        }


        public Win32_ShadowCopy(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// Enumerates existing shadow copies the same way the other wrappers enumerate their
        /// classes. The resulting instances are what Revert needs.
        /// </summary>
        public static IList<Win32_ShadowCopy> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_ShadowCopy>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();
            var queryStr = "select * from Win32_ShadowCopy";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                list.Add(new Win32_ShadowCopy(item));

            return list;
        }


        /// <summary>
        /// Calls the static Create method on the Win32_ShadowCopy class itself rather than on an
        /// instance, so no earlier GetInstances call is needed. The ManagementClass binds to the
        /// remote class when first used, so a connection failure surfaces as an exception from the
        /// calls below.
        /// </summary>
        public static Win32_ShadowCopy_CreateReturnValue Create(string Context, string Volume, string computerName = ".")
        {
            // The class path joins the namespace path and the class name with a colon; for
            // example, "." gives \\.\root\cimv2:Win32_ShadowCopy.
            var managementClass = new ManagementClass($@"\\{computerName}\root\cimv2:Win32_ShadowCopy");
            // Returns an in-parameter object shaped for Create. Only the properties it defines can
            // be set, so assigning an unknown name throws ManagementException.
            var methodParams = managementClass.GetMethodParameters("Create");
            methodParams["Context"] = Context;
            methodParams["Volume"] = Volume;
            // The null options argument means default invoke options. The call blocks until the
            // method returns its out-parameter object, which is wrapped below.
            var output = managementClass.InvokeMethod("Create", methodParams, null);
            return new Win32_ShadowCopy_CreateReturnValue(output);
        }
        /// <summary>
        /// Typed view of Create's out-parameters: ReturnValue holds the method's status code and
        /// ShadowID holds the new shadow copy's identifier. Both are read by name from the wrapped
        /// ManagementBaseObject.
        /// </summary>
        public class Win32_ShadowCopy_CreateReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? ReturnValue
            {
                // A status code not boxed as UInt32 reads as null, so null does not mean success.
                get => ManagementBaseObject["ReturnValue"] as UInt32? ?? null;
                set => ManagementBaseObject["ReturnValue"] = value;
            }

            public string ShadowID
            {
                get => ManagementBaseObject["ShadowID"] as string;
                set => ManagementBaseObject["ShadowID"] = value;
            }

            /// <summary>
            /// Wraps the out-parameter object by reference, so reads go straight to the values WMI
            /// returned.
            /// </summary>
            public Win32_ShadowCopy_CreateReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }


        

        /// <summary>
        /// Runs Revert on the wrapped instance, so ManagementObject must be bound to an existing
        /// shadow copy, for example one returned by GetInstances. ForceDismount is passed through
        /// as given, including null.
        /// </summary>
        public UInt32? Revert(bool? ForceDismount)
        {
            // Parameters come from the instance's own class definition, so the object must have a
            // Revert method or this call throws.
            var methodParams = ManagementObject.GetMethodParameters("Revert");
            methodParams["ForceDismount"] = ForceDismount;
            var output = ManagementObject.InvokeMethod("Revert", methodParams, null);
            // The out-parameters' ReturnValue is returned unchanged, and any value not boxed as
            // UInt32 comes back as null.
            return output["ReturnValue"] as UInt32? ?? null;
        }
    }

    #endregion


    #region Win32_LoadOrderGroup

    /// <summary>
    /// Wrapper for load order group objects, with the same name-indexed accessors and GetInstances
    /// query as the other classes here.
    /// </summary>
    public class Win32_LoadOrderGroup
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        /// <summary>
        /// Null means the flag was null or not boxed as bool, not that it is false.
        /// </summary>
        public bool? DriverEnabled
        {
            get => ManagementObject["DriverEnabled"] as bool? ?? null;
            set => ManagementObject["DriverEnabled"] = value;
        }

        /// <summary>
        /// Returned as a raw UInt32 with no interpretation. A differently typed boxed value gives
        /// null.
        /// </summary>
        public UInt32? GroupOrder
        {
            get => ManagementObject["GroupOrder"] as UInt32? ?? null;
            set => ManagementObject["GroupOrder"] = value;
        }

        public DateTime? InstallDate
        {
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }


        public Win32_LoadOrderGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// Same connect, query, timeout and wrap sequence, producing Win32_LoadOrderGroup wrappers.
        /// </summary>
        public static IList<Win32_LoadOrderGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_LoadOrderGroup>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();
            var queryStr = "select * from Win32_LoadOrderGroup";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                list.Add(new Win32_LoadOrderGroup(item));

            return list;
        }
    }

    #endregion


    #region Win32_Session

    /// <summary>
    /// Wrapper for session objects. Both InstallDate and StartTime are converted from DMTF datetime
    /// text.
    /// </summary>
    public class Win32_Session
    {
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public DateTime? InstallDate
        {
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public DateTime? StartTime
        {
            // Parsed like InstallDate: a non-null value must be a DMTF datetime string, and a null
            // property gives null.
            get => ManagementObject["StartTime"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["StartTime"]) : null as DateTime?;
            set => ManagementObject["StartTime"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }


        public Win32_Session(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// Same sequence as the other GetInstances methods, producing Win32_Session wrappers.
        /// </summary>
        public static IList<Win32_Session> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_Session>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();
            var queryStr = "select * from Win32_Session";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                list.Add(new Win32_Session(item));

            return list;
        }
    }

    #endregion


    #region Win32_LogonSession

    /// <summary>
    /// Wrapper for logon session objects, exposing identity and timing properties through the
    /// wrapped ManagementObject.
    /// </summary>
    public class Win32_LogonSession
    {
        public ManagementObject ManagementObject { get; set; }

        public string AuthenticationPackage
        {
            get => ManagementObject["AuthenticationPackage"] as string;
            set => ManagementObject["AuthenticationPackage"] = value;
        }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public DateTime? InstallDate
        {
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        public string LogonId
        {
            // Read as a string, so any numeric-looking identifier keeps its exact text form.
            get => ManagementObject["LogonId"] as string;
            set => ManagementObject["LogonId"] = value;
        }

        /// <summary>
        /// uint and UInt32 are the same type, so this unboxes exactly like the UInt32? properties
        /// elsewhere. The code is returned uninterpreted.
        /// </summary>
        public uint? LogonType
        {
            get => ManagementObject["LogonType"] as uint? ?? null;
            set => ManagementObject["LogonType"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public DateTime? StartTime
        {
            // Converted from DMTF text the same way as InstallDate. A malformed string makes the
            // conversion throw.
            get => ManagementObject["StartTime"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["StartTime"]) : null as DateTime?;
            set => ManagementObject["StartTime"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }


        public Win32_LogonSession(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// Same connect, query, timeout and wrap sequence, producing Win32_LogonSession wrappers.
        /// </summary>
        public static IList<Win32_LogonSession> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_LogonSession>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();
            var queryStr = "select * from Win32_LogonSession";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
                list.Add(new Win32_LogonSession(item));

            return list;
        }
    }

    #endregion


    #region Win32_ServerConnection

    /// <summary>
    /// Wrapper for server connection objects, with counters unboxed as UInt32? and names read as
    /// strings.
    /// </summary>
    public class Win32_ServerConnection
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Returned as a raw UInt32 with no unit conversion. Other boxed types read as null.
        /// </summary>
        public UInt32? ActiveTime
        {
            get => ManagementObject["ActiveTime"] as UInt32? ?? null;
            set => ManagementObject["ActiveTime"] = value;
        }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public string ComputerName
        {
            get => ManagementObject["ComputerName"] as string;
            set => ManagementObject["ComputerName"] = value;
        }

        public UInt32? ConnectionID
        {
            get => ManagementObject["ConnectionID"] as UInt32? ?? null;
            set => ManagementObject["ConnectionID"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public DateTime? InstallDate
        {
            get => ManagementObject["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]) : null as DateTime?;
            set => ManagementObject["InstallDate"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        /// <summary>
        /// NumberOfFiles and NumberOfUsers both use exact UInt32 unboxing, so a value of another
        /// boxed type gives null rather than a count.
        /// </summary>
        public UInt32? NumberOfFiles
        {
            get => ManagementObject["NumberOfFiles"] as UInt32? ?? null;
            set => ManagementObject["NumberOfFiles"] = value;
        }

        public UInt32? NumberOfUsers
        {
            get => ManagementObject["NumberOfUsers"] as UInt32? ?? null;
            set => ManagementObject["NumberOfUsers"] = value;
        }

        public string ShareName
        {
            get => ManagementObject["ShareName"] as string;
            set => ManagementObject["ShareName"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }

        public string UserName
        {
            get => ManagementObject["UserName"] as string;
            set => ManagementObject["UserName"] = value;
        }


        public Win32_ServerConnection(ManagementObject obj)
        {
            ManagementObject = obj;
        }


        /// <summary>
        /// Same connect, query, timeout and wrap sequence as the other wrappers, producing
        /// Win32_ServerConnection objects.
        /// </summary>
        public static IList<Win32_ServerConnection> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_ServerConnection>();
            var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            managementScope.Connect();
            var queryStr = "select * from Win32_ServerConnection";
            if (!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;

            var objectQuery = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Enumerating the collection runs the query. Each result is wrapped in turn, and an
            // empty result leaves the list empty.
            foreach (ManagementObject item in searcher.Get())
                list.Add(new Win32_ServerConnection(item));

            return list;
        }
    }

    #endregion


}
