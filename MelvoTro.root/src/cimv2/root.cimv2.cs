/*
 * Wraps WMI objects of eight Msft_WmiProvider event classes from the root\cimv2 namespace in typed
 * classes. Each class holds one ManagementObject and exposes its properties through getters and
 * setters that read and write the object's indexer by property name. Each class also has a static
 * GetInstances method that connects to a machine, runs a WQL "select *" for its own class name
 * with an optional where clause, and wraps every returned object. The SECURITY_DESCRIPTOR getters
 * depend on the shared helper CIM_VolatileStorage.ToNullableByteArray. The classes keep no state
 * besides the wrapped object and do not depend on one another.
 */
using System.Management;
using System.Collections.Generic;
using System;


namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_ComServerLoadOperationEvent WMI object; every property
    /// below reads or writes the wrapped object, so nothing is cached and a value read twice may
    /// differ if the object changes in between.
    /// </summary>
    public class Msft_WmiProvider_ComServerLoadOperationEvent
    {
        /// <summary>
        /// The wrapped object that every other property goes through; if it is null, any property
        /// access throws a NullReferenceException. It can be replaced after construction, which
        /// retargets all properties at once.
        /// </summary>
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        /// <summary>
        /// String properties use "as String", so a null value in the object, or a value of another
        /// type, comes back as null rather than throwing.
        /// </summary>
        public String Clsid
        {
            get { return ManagementObject["Clsid"] as String; }
            // Setters change the in-memory ManagementObject only; nothing in this class calls Put,
            // so the change is not written back to WMI by this code.
            set { ManagementObject["Clsid"] = value; }
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        /// <summary>
        /// The indexer returns a boxed value; "as uint?" yields a number only when the box holds a
        /// UInt32, and null when the property is null or boxed as another type such as Int32.
        /// </summary>
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        public bool? InProcServer
        {
            get { return ManagementObject["InProcServer"] as bool?; }
            set { ManagementObject["InProcServer"] = value; }
        }
        public String InProcServerPath
        {
            get { return ManagementObject["InProcServerPath"] as String; }
            set { ManagementObject["InProcServerPath"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public bool? LocalServer
        {
            get { return ManagementObject["LocalServer"] as bool?; }
            set { ManagementObject["LocalServer"] = value; }
        }
        public String LocalServerPath
        {
            get { return ManagementObject["LocalServerPath"] as String; }
            set { ManagementObject["LocalServerPath"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        /// <summary>
        /// The raw value is handed to CIM_VolatileStorage.ToNullableByteArray for conversion
        /// instead of being cast, while the setter stores the given array as it is.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public String ServerName
        {
            get { return ManagementObject["ServerName"] as String; }
            set { ManagementObject["ServerName"] = value; }
        }
        /// <summary>
        /// Read as a 64-bit unsigned value; any other boxed type, or null, gives null.
        /// </summary>
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        /// <summary>
        /// Stores the given object without checking it, so a null argument leaves a wrapper whose
        /// properties throw when used.
        /// </summary>
        public Msft_WmiProvider_ComServerLoadOperationEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns all instances matching the optional condition on the given machine as a fully
        /// built list, never null; with no matches the list is empty. Connection or query failures
        /// surface as exceptions from System.Management and no partial list is returned.
        /// </summary>
        public static IList<Msft_WmiProvider_ComServerLoadOperationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_ComServerLoadOperationEvent>();
            // With the default computerName "." the path becomes \\.\root\cimv2, the local
            // machine; passing "srv01" gives \\srv01\root\cimv2.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connects explicitly before building the query, so an unreachable host or refused
            // access fails here, before any searcher is created.
            scope.Connect();

            string queryString = "select * from Msft_WmiProvider_ComServerLoadOperationEvent";
            // The filter text is appended verbatim after " where ", so it must be a valid WQL
            // condition; for example "User = 'x'" yields "select * from
            // Msft_WmiProvider_ComServerLoadOperationEvent where User = 'x'". Null or empty skips
            // the clause.
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 gives a 20-minute searcher timeout, not 20 seconds; a value of 0
                // gives a zero TimeSpan.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The collection is disposed after the loop, but the individual ManagementObjects
                // are kept inside the wrappers and stay usable from the returned list.
                using (var objects = result.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        // Every returned object is wrapped in the order the searcher yields it; no
                        // de-duplication or filtering happens here.
                        list.Add(new Msft_WmiProvider_ComServerLoadOperationEvent(obj));
                    }
                }
            }

            return list;
        }
    }
}

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_OperationEvent_Post object, carrying the hosting,
    /// namespace, provider, user and time fields shared by the other classes here but none of their
    /// call-specific ones.
    /// </summary>
    public class Msft_WmiProvider_OperationEvent_Post
    {
        /// <summary>
        /// Single backing object for all properties; a null here makes each property throw.
        /// </summary>
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        /// <summary>
        /// Converted through the shared CIM_VolatileStorage helper like the other wrappers; a value
        /// assigned through the setter bypasses that helper.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        /// <summary>
        /// Keeps the object as given; no check that it really is an instance of this WMI class.
        /// </summary>
        public Msft_WmiProvider_OperationEvent_Post(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same flow as the other GetInstances methods: connect, build "select * from
        /// Msft_WmiProvider_OperationEvent_Post" plus an optional where clause, run it, and wrap
        /// each result.
        /// </summary>
        public static IList<Msft_WmiProvider_OperationEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_OperationEvent_Post>();
            // A computerName of null or empty produces the path \\\root\cimv2, which the Connect
            // call is left to reject.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            string queryString = "select * from Msft_WmiProvider_OperationEvent_Post";
            // Whitespace-only filters are not empty, so they are still appended and give a query
            // ending in " where " followed by spaces.
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is counted in minutes here; 5 gives TimeSpan 00:05:00.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Get runs the query; the loop below pulls the results from this collection.
                using (var objects = result.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        list.Add(new Msft_WmiProvider_OperationEvent_Post(obj));
                    }
                }
            }

            // The caller owns the returned list and the ManagementObjects inside it.
            return list;
        }
    }
}

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_PutInstanceAsyncEvent_Post object, adding flags, the
    /// instance object, parameters and a result code to the common event fields.
    /// </summary>
    public class Msft_WmiProvider_PutInstanceAsyncEvent_Post
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        /// <summary>
        /// Flags comes back as a number only when the object holds a UInt32; otherwise null.
        /// </summary>
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        /// <summary>
        /// Returned as the raw indexer value with no cast, so callers get whatever type
        /// System.Management placed there, or null, and must cast it themselves.
        /// </summary>
        public object InstanceObject
        {
            get { return ManagementObject["InstanceObject"]; }
            set { ManagementObject["InstanceObject"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        /// <summary>
        /// Also passed through untyped, like InstanceObject; the setter accepts any object and
        /// leaves type checking to the ManagementObject indexer.
        /// </summary>
        public object ObjectParameter
        {
            get { return ManagementObject["ObjectParameter"]; }
            set { ManagementObject["ObjectParameter"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        /// <summary>
        /// Null when the value is absent or not a UInt32, so a null ResultCode cannot be told apart
        /// from a type mismatch.
        /// </summary>
        public uint? ResultCode
        {
            get { return ManagementObject["ResultCode"] as uint?; }
            set { ManagementObject["ResultCode"] = value; }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public String StringParameter
        {
            get { return ManagementObject["StringParameter"] as String; }
            set { ManagementObject["StringParameter"] = value; }
        }
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        /// <summary>
        /// Any ManagementObject is accepted; properties missing from its class are only detected
        /// when the indexer is used.
        /// </summary>
        public Msft_WmiProvider_PutInstanceAsyncEvent_Post(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns wrappers for Msft_WmiProvider_PutInstanceAsyncEvent_Post instances; defaults
        /// select every instance on the local machine with a 20-minute timeout.
        /// </summary>
        public static IList<Msft_WmiProvider_PutInstanceAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_PutInstanceAsyncEvent_Post>();
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            // The class name in the query must match this wrapper; the where clause, if any, is
            // appended next.
            string queryString = "select * from Msft_WmiProvider_PutInstanceAsyncEvent_Post";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // The timeout is set on the searcher's options before Get is called, so it applies
                // to this query.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var objects = result.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        list.Add(new Msft_WmiProvider_PutInstanceAsyncEvent_Post(obj));
                    }
                }
            }

            // An empty list means the query ran and matched nothing; errors throw instead.
            return list;
        }
    }
}

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post object, with a
    /// ClassName field in place of an instance object.
    /// </summary>
    public class Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        /// <summary>
        /// Read as a string; null if unset or of another type.
        /// </summary>
        public String ClassName
        {
            get { return ManagementObject["ClassName"] as String; }
            set { ManagementObject["ClassName"] = value; }
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        /// <summary>
        /// Untyped pass-through of the stored value, with no conversion in either direction.
        /// </summary>
        public object ObjectParameter
        {
            get { return ManagementObject["ObjectParameter"]; }
            set { ManagementObject["ObjectParameter"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        public uint? ResultCode
        {
            get { return ManagementObject["ResultCode"] as uint?; }
            set { ManagementObject["ResultCode"] = value; }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public String StringParameter
        {
            get { return ManagementObject["StringParameter"] as String; }
            set { ManagementObject["StringParameter"] = value; }
        }
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        public Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same connect, query, wrap sequence as the other wrappers, targeting
        /// Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post.
        /// </summary>
        public static IList<Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post>();
            // The namespace part of the path is fixed to root\cimv2; only the machine name varies.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            string queryString = "select * from Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post";
            // A filter such as "Flags = 0" produces "select * from
            // Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post where Flags = 0".
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // Minutes, not seconds: connectTimeout 1 gives a one-minute timeout.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var objects = result.Get())
                {
                    // The foreach casts each item to ManagementObject, which is the element type
                    // this collection yields.
                    foreach (ManagementObject obj in objects)
                    {
                        list.Add(new Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Post(obj));
                    }
                }
            }

            return list;
        }
    }
}

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_DeleteInstanceAsyncEvent_Post object, which identifies
    /// its target by an ObjectPath string.
    /// </summary>
    public class Msft_WmiProvider_DeleteInstanceAsyncEvent_Post
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        public object ObjectParameter
        {
            get { return ManagementObject["ObjectParameter"]; }
            set { ManagementObject["ObjectParameter"] = value; }
        }
        /// <summary>
        /// ObjectPath is exposed as a plain string; it is not parsed into a ManagementPath here.
        /// </summary>
        public String ObjectPath
        {
            get { return ManagementObject["ObjectPath"] as String; }
            set { ManagementObject["ObjectPath"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        public uint? ResultCode
        {
            get { return ManagementObject["ResultCode"] as uint?; }
            set { ManagementObject["ResultCode"] = value; }
        }
        /// <summary>
        /// Same conversion route as the other SECURITY_DESCRIPTOR getters, through
        /// CIM_VolatileStorage.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public String StringParameter
        {
            get { return ManagementObject["StringParameter"] as String; }
            set { ManagementObject["StringParameter"] = value; }
        }
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        /// <summary>
        /// Holds the object as given; the wrapper neither copies nor disposes it.
        /// </summary>
        public Msft_WmiProvider_DeleteInstanceAsyncEvent_Post(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Builds and runs "select * from Msft_WmiProvider_DeleteInstanceAsyncEvent_Post",
        /// optionally narrowed by filter, and returns the wrapped results.
        /// </summary>
        public static IList<Msft_WmiProvider_DeleteInstanceAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_DeleteInstanceAsyncEvent_Post>();
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            string queryString = "select * from Msft_WmiProvider_DeleteInstanceAsyncEvent_Post";
            // The filter is checked only for null or empty before being concatenated.
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // A negative connectTimeout gives a negative TimeSpan, which the searcher options
                // are left to accept or reject.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var objects = result.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        // Each wrapper shares the same ManagementObject the collection yielded
                        // rather than a copy made here.
                        list.Add(new Msft_WmiProvider_DeleteInstanceAsyncEvent_Post(obj));
                    }
                }
            }

            return list;
        }
    }
}

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_CancelQuery_Post object, carrying a query id and a
    /// result alongside the common fields.
    /// </summary>
    public class Msft_WmiProvider_CancelQuery_Post
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        /// <summary>
        /// QueryId is a UInt32 value; null when missing or boxed as another type.
        /// </summary>
        public uint? QueryId
        {
            get { return ManagementObject["QueryId"] as uint?; }
            set { ManagementObject["QueryId"] = value; }
        }
        /// <summary>
        /// Result is read the same way, so absent and mismatched values both show up as null.
        /// </summary>
        public uint? Result
        {
            get { return ManagementObject["Result"] as uint?; }
            set { ManagementObject["Result"] = value; }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        public Msft_WmiProvider_CancelQuery_Post(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns the Msft_WmiProvider_CancelQuery_Post instances found on computerName,
        /// optionally filtered.
        /// </summary>
        public static IList<Msft_WmiProvider_CancelQuery_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_CancelQuery_Post>();
            // Connects before querying; a failed connection throws and nothing is returned.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            string queryString = "select * from Msft_WmiProvider_CancelQuery_Post";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // Timeout of connectTimeout minutes; the default 20 means a query may wait up to
                // 20 minutes.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var objects = result.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        list.Add(new Msft_WmiProvider_CancelQuery_Post(obj));
                    }
                }
            }

            // The list is built fully before returning, so enumeration is finished by the time the
            // caller sees it.
            return list;
        }
    }
}

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_NewQuery_Post object, exposing the query text, its
    /// language, a query id and a result.
    /// </summary>
    public class Msft_WmiProvider_NewQuery_Post
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        /// <summary>
        /// The query text as stored on the event; returned as a string without parsing.
        /// </summary>
        public String Query
        {
            get { return ManagementObject["Query"] as String; }
            set { ManagementObject["Query"] = value; }
        }
        public uint? QueryId
        {
            get { return ManagementObject["QueryId"] as uint?; }
            set { ManagementObject["QueryId"] = value; }
        }
        /// <summary>
        /// Read as a string; null if unset.
        /// </summary>
        public String QueryLanguage
        {
            get { return ManagementObject["QueryLanguage"] as String; }
            set { ManagementObject["QueryLanguage"] = value; }
        }
        public uint? Result
        {
            get { return ManagementObject["Result"] as uint?; }
            set { ManagementObject["Result"] = value; }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        public Msft_WmiProvider_NewQuery_Post(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns Msft_WmiProvider_NewQuery_Post instances using the same steps as the other
        /// GetInstances methods.
        /// </summary>
        public static IList<Msft_WmiProvider_NewQuery_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_NewQuery_Post>();
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            scope.Connect();

            // Starts from selecting every property of every instance; the optional where clause is
            // the only narrowing.
            string queryString = "select * from Msft_WmiProvider_NewQuery_Post";
            // An empty default filter leaves the query unfiltered, returning all instances.
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // Minutes again: TimeSpan(0, 20, 0) for the default value.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var objects = result.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        list.Add(new Msft_WmiProvider_NewQuery_Post(obj));
                    }
                }
            }

            // Returns the wrappers in the searcher's order.
            return list;
        }
    }
}

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Msft_WmiProvider_ProvideEvents_Post object, holding flags and a result
    /// with the common event fields.
    /// </summary>
    public class Msft_WmiProvider_ProvideEvents_Post
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Flags
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public String HostingGroup
        {
            get { return ManagementObject["HostingGroup"] as String; }
            set { ManagementObject["HostingGroup"] = value; }
        }
        public uint? HostingSpecification
        {
            get { return ManagementObject["HostingSpecification"] as uint?; }
            set { ManagementObject["HostingSpecification"] = value; }
        }
        public String Locale
        {
            get { return ManagementObject["Locale"] as String; }
            set { ManagementObject["Locale"] = value; }
        }
        public String Namespace
        {
            get { return ManagementObject["Namespace"] as String; }
            set { ManagementObject["Namespace"] = value; }
        }
        public String provider
        {
            get { return ManagementObject["provider"] as String; }
            set { ManagementObject["provider"] = value; }
        }
        /// <summary>
        /// Result uses the same nullable UInt32 read as the other result fields.
        /// </summary>
        public uint? Result
        {
            get { return ManagementObject["Result"] as uint?; }
            set { ManagementObject["Result"] = value; }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        public ulong? TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as ulong?; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public String TransactionIdentifer
        {
            get { return ManagementObject["TransactionIdentifer"] as String; }
            set { ManagementObject["TransactionIdentifer"] = value; }
        }
        public String User
        {
            get { return ManagementObject["User"] as String; }
            set { ManagementObject["User"] = value; }
        }

        public Msft_WmiProvider_ProvideEvents_Post(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns Msft_WmiProvider_ProvideEvents_Post instances from the chosen machine, following
        /// the same connect, query and wrap steps.
        /// </summary>
        public static IList<Msft_WmiProvider_ProvideEvents_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Msft_WmiProvider_ProvideEvents_Post>();
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connect must come before the searcher uses the scope; this call makes any connection
            // error appear here.
            scope.Connect();

            string queryString = "select * from Msft_WmiProvider_ProvideEvents_Post";
            // When filter has text, it becomes the where clause as written, for example "Result =
            // 0".
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var result = new ManagementObjectSearcher(scope, query))
            {
                // Sets a connectTimeout-minute limit on the searcher before the query runs.
                result.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // Runs the query; the using block disposes the collection once every result is
                // wrapped.
                using (var objects = result.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        list.Add(new Msft_WmiProvider_ProvideEvents_Post(obj));
                    }
                }
            }

            // Empty when nothing matches; the wrappers keep their ManagementObjects alive for the
            // caller.
            return list;
        }
    }
}
