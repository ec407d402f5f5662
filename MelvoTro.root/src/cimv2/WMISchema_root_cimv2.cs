/*
 * Wraps WMI event classes from the root\cimv2 namespace as typed C# objects, each holding one
 * System.Management.ManagementObject that every property reads and writes by property name through
 * its indexer. Each class has a static GetInstances that connects to \\computer\root\cimv2, runs a
 * WQL select on its own class with an optional where clause, and wraps every returned object in a
 * new instance of that class. The classes share no state with one another; the one shared
 * dependency is CIM_VolatileStorage.ToNullableByteArray, which every SECURITY_DESCRIPTOR getter
 * calls. Property setters change only the wrapped object in memory, because no code here writes an
 * object back to WMI.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Typed view over one Msft_WmiProvider_CancelQuery_Pre object. The WQL string in GetInstances
    /// names the class separately from this type name, so the two must be kept in step by hand:
    /// renaming only the type leaves the query unchanged.
    /// </summary>
    public class Msft_WmiProvider_CancelQuery_Pre{
        
        /// <summary>
        /// The wrapped WMI object behind every property below. It is public and settable, so
        /// assigning a different object redirects all later reads and writes to it, and assigning
        /// null makes every property access throw NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get; set;}

        /// <summary>
        /// Stores the given object without checking it, so a null argument is accepted here and
        /// fails only later, when a property is first read or written. GetInstances builds one
        /// instance per search result through this constructor.
        /// </summary>
        public Msft_WmiProvider_CancelQuery_Pre(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        
        // Name: HostingGroup
        // SQL Type: char16
        // Data Type: System.String (string)
        public string HostingGroup
         {
            // Reads through the indexer and casts with as, so a null value, or a value whose
            // runtime type is not string, comes back as null instead of throwing.
            get { return ManagementObject["HostingGroup"] as string; }
                // Assigns into the wrapped object in memory only; nothing in this file commits the
                // change back to WMI.
                set { ManagementObject["HostingGroup"] = value; }
        }
        
        // Name: HostingSpecification
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? HostingSpecification
         {
            // The as cast to System.UInt32? unboxes only a boxed uint. A null value gives null,
            // and a value boxed as another numeric type, such as an int 5, also gives null rather
            // than 5, because as performs no numeric conversion.
            get { return ManagementObject["HostingSpecification"] as System.UInt32?; }
                set { ManagementObject["HostingSpecification"] = value; }
        }
        
        // Name: Locale
        // SQL Type: char16
        // Data Type: System.String (string)
        public string Locale
         {
            get { return ManagementObject["Locale"] as string; }
                // Setting null stores null into the wrapped object; a later read then returns null
                // through the same as cast.
                set { ManagementObject["Locale"] = value; }
        }
        
        // Name: Namespace
        // SQL Type: string
        // Data Type: System.String (string)
        public string Namespace
         {
            get { return ManagementObject["Namespace"] as string; }
                set { ManagementObject["Namespace"] = value; }
        }
        
        // Name: provider
        // SQL Type: string
        // Data Type: System.String (string)
        public string provider
         {
            // Both the C# property and the indexer key are the lowercase name provider; the lookup
            // uses this exact string.
            get { return ManagementObject["provider"] as string; }
                set { ManagementObject["provider"] = value; }
        }
        
        // Name: QueryId
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? QueryId
         {
            // Same unboxing rule as HostingSpecification: only a boxed uint reads back as a value,
            // so a null QueryId and a QueryId of another boxed type look the same to the caller.
            get { return ManagementObject["QueryId"] as System.UInt32?; }
                set { ManagementObject["QueryId"] = value; }
        }
        
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            // Unlike the other getters, this one does not cast. It passes the raw indexer value to
            // CIM_VolatileStorage.ToNullableByteArray and returns whatever that helper produces.
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                // The setter skips the helper and stores the byte?[] array into the wrapped object
                // exactly as given.
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            // Only a boxed ulong survives the as cast to System.UInt64?; null or any other boxed
            // type reads as null.
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        // Name: TransactionIdentifer
        // SQL Type: string
        // Data Type: System.String (string)
        public string TransactionIdentifer
         {
            get { return ManagementObject["TransactionIdentifer"] as string; }
                // The indexer key matches the property name exactly as written,
                // TransactionIdentifer, and the lookup finds only a WMI property with that same
                // spelling.
                set { ManagementObject["TransactionIdentifer"] = value; }
        }
        
        // Name: User
        // SQL Type: string
        // Data Type: System.String (string)
        public string User
         {
            get { return ManagementObject["User"] as string; }
                set { ManagementObject["User"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Msft_WmiProvider_CancelQuery_Pre> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            // The scope path comes from plain substitution. The default "." gives \\.\root\cimv2,
            // and String.Format turns a null computerName into an empty string, giving
            // \\\root\cimv2; the name is not validated.
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            // Created before connecting and returned as is, so a query that matches nothing gives
            // the caller an empty list, never null.
            var theList = new System.Collections.Generic.List<Msft_WmiProvider_CancelQuery_Pre>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            // Connect is called before the query is built, so connection errors surface here.
            // Nothing in the method catches them; the exception reaches the caller and no list is
            // returned.
            managementScope.Connect();
            string wmiQuery = "select * from Msft_WmiProvider_CancelQuery_Pre";
            // A non-empty filter is appended verbatim as a where clause: filter "QueryId = 5"
            // yields select * from Msft_WmiProvider_CancelQuery_Pre where QueryId = 5. A null or
            // empty filter means no where clause at all.
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 means a 20-minute timeout and 0 gives TimeSpan.Zero. The value
                // goes to the search options, not to the Connect call above.
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                // The results collection is disposed when this block ends; by then references to
                // its items have already been added to theList.
                using (var results = searchProcedure.Get())
                {
                    // The foreach casts each result to ManagementObject, and the wrappers are
                    // added in the order the collection yields them.
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new Msft_WmiProvider_CancelQuery_Pre(queryObj2));
                    }
                }
            }
            
            // The list holds one wrapper per result and is returned as IList, so callers can add
            // to it or remove from it without touching WMI.
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one Msft_WmiProvider_PutClassAsyncEvent_Pre object, built like the class
    /// above; it adds ClassObject and Flags and has no QueryId.
    /// </summary>
    public class Msft_WmiProvider_PutClassAsyncEvent_Pre{
        
        /// <summary>
        /// Every property of this class reads and writes through this object, so replacing it
        /// switches the whole wrapper to another WMI object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get; set;}

        public Msft_WmiProvider_PutClassAsyncEvent_Pre(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

                 
        // Name: ClassObject
        // SQL Type: CIM-BLOB
        // Data Type: System.Object (object)
        public object ClassObject
         {
            // Returned with no cast, so callers get whatever runtime object the indexer holds and
            // must test its type themselves; a null value passes straight through.
            get { return ManagementObject["ClassObject"]; }
                set { ManagementObject["ClassObject"] = value; }
        }
        
        
        // Name: Flags
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? Flags
         {
            // Flags uses the same uint unboxing as the other uint32 properties: a value boxed as
            // any type other than uint reads as null.
            get { return ManagementObject["Flags"] as System.UInt32?; }
                set { ManagementObject["Flags"] = value; }
        }
         
        // Name: HostingGroup
        // SQL Type: char16
        // Data Type: System.String (string)
        public string HostingGroup
         {
            get { return ManagementObject["HostingGroup"] as string; }
                set { ManagementObject["HostingGroup"] = value; }
        }
        
        // Name: HostingSpecification
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? HostingSpecification
         {
            get { return ManagementObject["HostingSpecification"] as System.UInt32?; }
                set { ManagementObject["HostingSpecification"] = value; }
        }
        
        // Name: Locale
        // SQL Type: char16
        // Data Type: System.String (string)
        public string Locale
         {
            get { return ManagementObject["Locale"] as string; }
                set { ManagementObject["Locale"] = value; }
        }
        
        // Name: Namespace
        // SQL Type: string
        // Data Type: System.String (string)
        public string Namespace
         {
            get { return ManagementObject["Namespace"] as string; }
                set { ManagementObject["Namespace"] = value; }
        }
        
        // Name: provider
        // SQL Type: string
        // Data Type: System.String (string)
        public string provider
         {
            get { return ManagementObject["provider"] as string; }
                set { ManagementObject["provider"] = value; }
        }
        
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            // Read through CIM_VolatileStorage.ToNullableByteArray, like every SECURITY_DESCRIPTOR
            // getter in this namespace.
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        // Name: TransactionIdentifer
        // SQL Type: string
        // Data Type: System.String (string)
        public string TransactionIdentifer
         {
            get { return ManagementObject["TransactionIdentifer"] as string; }
                set { ManagementObject["TransactionIdentifer"] = value; }
        }
        
        // Name: User
        // SQL Type: string
        // Data Type: System.String (string)
        public string User
         {
            get { return ManagementObject["User"] as string; }
                set { ManagementObject["User"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Msft_WmiProvider_PutClassAsyncEvent_Pre> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            // Same sequence as the other GetInstances methods: build the path, connect, compose
            // the query, search with the minute-based timeout, then wrap each result. Only the
            // class name in the query and the wrapper type differ.
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<Msft_WmiProvider_PutClassAsyncEvent_Pre>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // Only this literal decides which WMI class is queried; it matches the C# type name,
            // but the compiler does not enforce that match.
            string wmiQuery = "select * from Msft_WmiProvider_PutClassAsyncEvent_Pre";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                // connectTimeout = 3 becomes TimeSpan(0,3,0), a three-minute limit on the search.
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new Msft_WmiProvider_PutClassAsyncEvent_Pre(queryObj2));
                    }
                }
            }
            
            // An empty list comes back when the search yields no objects.
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one Msft_WmiProvider_GetObjectAsyncEvent_Pre object; it has the Flags
    /// property and, in place of ClassObject, a string ObjectPath.
    /// </summary>
    public class Msft_WmiProvider_GetObjectAsyncEvent_Pre{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public Msft_WmiProvider_GetObjectAsyncEvent_Pre(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

         
        // Name: Flags
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? Flags
         {
            // Returns null both when Flags holds no value and when it holds a boxed type other
            // than uint.
            get { return ManagementObject["Flags"] as System.UInt32?; }
                set { ManagementObject["Flags"] = value; }
        }
         
        // Name: HostingGroup
        // SQL Type: char16
        // Data Type: System.String (string)
        public string HostingGroup
         {
            get { return ManagementObject["HostingGroup"] as string; }
                set { ManagementObject["HostingGroup"] = value; }
        }
        
        // Name: HostingSpecification
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? HostingSpecification
         {
            get { return ManagementObject["HostingSpecification"] as System.UInt32?; }
                set { ManagementObject["HostingSpecification"] = value; }
        }
        
        // Name: Locale
        // SQL Type: char16
        // Data Type: System.String (string)
        public string Locale
         {
            get { return ManagementObject["Locale"] as string; }
                set { ManagementObject["Locale"] = value; }
        }
        
        // Name: Namespace
        // SQL Type: string
        // Data Type: System.String (string)
        public string Namespace
         {
            get { return ManagementObject["Namespace"] as string; }
                set { ManagementObject["Namespace"] = value; }
        }
        
        // Name: ObjectPath
        // SQL Type: string
        // Data Type: System.String (string)
        public string ObjectPath
         {
            // Read with as string, so only a string value comes back; any other runtime type
            // yields null.
            get { return ManagementObject["ObjectPath"] as string; }
                set { ManagementObject["ObjectPath"] = value; }
        }
        
        // Name: provider
        // SQL Type: string
        // Data Type: System.String (string)
        public string provider
         {
            get { return ManagementObject["provider"] as string; }
                set { ManagementObject["provider"] = value; }
        }
        
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        // Name: TransactionIdentifer
        // SQL Type: string
        // Data Type: System.String (string)
        public string TransactionIdentifer
         {
            get { return ManagementObject["TransactionIdentifer"] as string; }
                set { ManagementObject["TransactionIdentifer"] = value; }
        }
        
        // Name: User
        // SQL Type: string
        // Data Type: System.String (string)
        public string User
         {
            get { return ManagementObject["User"] as string; }
                set { ManagementObject["User"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Msft_WmiProvider_GetObjectAsyncEvent_Pre> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            // Default "." targets the local machine's root\cimv2; any other name is inserted
            // unchanged between the leading backslashes.
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<Msft_WmiProvider_GetObjectAsyncEvent_Pre>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            string wmiQuery = "select * from Msft_WmiProvider_GetObjectAsyncEvent_Pre";
            // For example, filter "Flags = 0" produces select * from
            // Msft_WmiProvider_GetObjectAsyncEvent_Pre where Flags = 0.
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                // The timeout is set after the searcher is constructed and before Get runs, so it
                // applies to this search.
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new Msft_WmiProvider_GetObjectAsyncEvent_Pre(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre object; alongside the
    /// common members it exposes ClassName and Flags.
    /// </summary>
    public class Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        
        // Name: ClassName
        // SQL Type: string
        // Data Type: System.String (string)
        public string ClassName
         {
            // Read with as string; a null value or a value of another type gives null.
            get { return ManagementObject["ClassName"] as string; }
                set { ManagementObject["ClassName"] = value; }
        }

        // Name: Flags
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? Flags
         {
            get { return ManagementObject["Flags"] as System.UInt32?; }
                set { ManagementObject["Flags"] = value; }
        }
         
        // Name: HostingGroup
        // SQL Type: char16
        // Data Type: System.String (string)
        public string HostingGroup
         {
            get { return ManagementObject["HostingGroup"] as string; }
                set { ManagementObject["HostingGroup"] = value; }
        }
        
        // Name: HostingSpecification
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? HostingSpecification
         {
            get { return ManagementObject["HostingSpecification"] as System.UInt32?; }
                set { ManagementObject["HostingSpecification"] = value; }
        }
        
        // Name: Locale
        // SQL Type: char16
        // Data Type: System.String (string)
        public string Locale
         {
            get { return ManagementObject["Locale"] as string; }
                set { ManagementObject["Locale"] = value; }
        }
        
        // Name: Namespace
        // SQL Type: string
        // Data Type: System.String (string)
        public string Namespace
         {
            get { return ManagementObject["Namespace"] as string; }
                set { ManagementObject["Namespace"] = value; }
        }
        
        // Name: provider
        // SQL Type: string
        // Data Type: System.String (string)
        public string provider
         {
            get { return ManagementObject["provider"] as string; }
                set { ManagementObject["provider"] = value; }
        }
        
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            // The getter's result depends entirely on CIM_VolatileStorage.ToNullableByteArray; the
            // setter stores the array directly.
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        // Name: TransactionIdentifer
        // SQL Type: string
        // Data Type: System.String (string)
        public string TransactionIdentifer
         {
            get { return ManagementObject["TransactionIdentifer"] as string; }
                set { ManagementObject["TransactionIdentifer"] = value; }
        }
        
        // Name: User
        // SQL Type: string
        // Data Type: System.String (string)
        public string User
         {
            get { return ManagementObject["User"] as string; }
                set { ManagementObject["User"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            // Connecting first means an unreachable computer or namespace fails here, before the
            // searcher is created.
            managementScope.Connect();
            string wmiQuery = "select * from Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre";
            // For example, filter "ClassName = 'X'" gives select * from
            // Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre where ClassName = 'X'; quoting
            // inside the filter is left to the caller.
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        // One new wrapper per result, each holding its own ManagementObject.
                        theList.Add(new Msft_WmiProvider_CreateInstanceEnumAsyncEvent_Pre(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one Win32_IP4RouteTableEvent object; it exposes only SECURITY_DESCRIPTOR and
    /// TIME_CREATED, the two properties shared by every class in this namespace.
    /// </summary>
    public class Win32_IP4RouteTableEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public Win32_IP4RouteTableEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

                 
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            // A value boxed as any type other than ulong reads back as null through this as cast.
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<Win32_IP4RouteTableEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<Win32_IP4RouteTableEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // The query names Win32_IP4RouteTableEvent; a non-empty filter is appended after it as
            // a where clause.
            string wmiQuery = "select * from Win32_IP4RouteTableEvent";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                // Same minutes-based conversion: connectTimeout 20 gives a 20-minute search
                // timeout.
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new Win32_IP4RouteTableEvent(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one RegistryEvent object, carrying only SECURITY_DESCRIPTOR and
    /// TIME_CREATED.
    /// </summary>
    public class RegistryEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public RegistryEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

         
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<RegistryEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<RegistryEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // Only this literal decides the WMI class searched; renaming the C# type leaves the
            // query unchanged.
            string wmiQuery = "select * from RegistryEvent";
            // Null and empty filters are treated alike, both leaving the query without a where
            // clause.
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new RegistryEvent(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one RegistryValueChangeEvent object; besides the two shared properties it
    /// exposes Hive, KeyPath and ValueName as strings.
    /// </summary>
    public class RegistryValueChangeEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public RegistryValueChangeEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

                 
        // Name: Hive
        // SQL Type: string
        // Data Type: System.String (string)
        public string Hive
         {
            // Read with as string, so a missing or non-string Hive value comes back as null.
            get { return ManagementObject["Hive"] as string; }
                set { ManagementObject["Hive"] = value; }
        }
        
        // Name: KeyPath
        // SQL Type: string
        // Data Type: System.String (string)
        public string KeyPath
         {
            get { return ManagementObject["KeyPath"] as string; }
                set { ManagementObject["KeyPath"] = value; }
        }
        
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        // Name: ValueName
        // SQL Type: string
        // Data Type: System.String (string)
        public string ValueName
         {
            // Read the same way as Hive and KeyPath; the setter writes the string straight into
            // the wrapped object.
            get { return ManagementObject["ValueName"] as string; }
                set { ManagementObject["ValueName"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<RegistryValueChangeEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<RegistryValueChangeEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // Example: filter "ValueName = 'A'" yields select * from RegistryValueChangeEvent
            // where ValueName = 'A'.
            string wmiQuery = "select * from RegistryValueChangeEvent";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        // Each result becomes a RegistryValueChangeEvent wrapper around the same
                        // ManagementObject reference.
                        theList.Add(new RegistryValueChangeEvent(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one RegistryKeyChangeEvent object; it exposes Hive and KeyPath but, unlike
    /// RegistryValueChangeEvent, no ValueName.
    /// </summary>
    public class RegistryKeyChangeEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public RegistryKeyChangeEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

                 
        // Name: Hive
        // SQL Type: string
        // Data Type: System.String (string)
        public string Hive
         {
            get { return ManagementObject["Hive"] as string; }
                set { ManagementObject["Hive"] = value; }
        }
        
        // Name: KeyPath
        // SQL Type: string
        // Data Type: System.String (string)
        public string KeyPath
         {
            // Read with as string; any value that is not a string gives null.
            get { return ManagementObject["KeyPath"] as string; }
                set { ManagementObject["KeyPath"] = value; }
        }
        
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<RegistryKeyChangeEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<RegistryKeyChangeEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // The query always selects every property (select *), so every property this wrapper
            // reads can be present on the results.
            string wmiQuery = "select * from RegistryKeyChangeEvent";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        // The wrappers are added in the order the search yields them.
                        theList.Add(new RegistryKeyChangeEvent(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one RegistryTreeChangeEvent object; it exposes Hive and RootPath in place of
    /// KeyPath.
    /// </summary>
    public class RegistryTreeChangeEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public RegistryTreeChangeEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

                 
        // Name: Hive
        // SQL Type: string
        // Data Type: System.String (string)
        public string Hive
         {
            get { return ManagementObject["Hive"] as string; }
                set { ManagementObject["Hive"] = value; }
        }
        
        // Name: RootPath
        // SQL Type: string
        // Data Type: System.String (string)
        public string RootPath
         {
            // Read with as string; any value that is not a string gives null.
            get { return ManagementObject["RootPath"] as string; }
                set { ManagementObject["RootPath"] = value; }
        }
        
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<RegistryTreeChangeEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<RegistryTreeChangeEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // The query targets RegistryTreeChangeEvent; the optional where clause follows it
            // unchanged.
            string wmiQuery = "select * from RegistryTreeChangeEvent";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new RegistryTreeChangeEvent(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one __SystemEvent object, limited to SECURITY_DESCRIPTOR and TIME_CREATED.
    /// </summary>
    public class __SystemEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public __SystemEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

                 
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<__SystemEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<__SystemEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // The leading double underscore is part of the class name in both the C# type and the
            // WQL literal.
            string wmiQuery = "select * from __SystemEvent";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new __SystemEvent(queryObj2));
                    }
                }
            }
            
            // Returns the filled list; a search that yields nothing returns an empty list.
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one __EventDroppedEvent object; it adds Event and IntendedConsumer to the
    /// two shared properties.
    /// </summary>
    public class __EventDroppedEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public __EventDroppedEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

         
        // Name: Event
        // SQL Type: object:__SystemEvent
        // Data Type: System.Object (object)
        public object Event
         {
            // Returned with no cast, so an embedded object arrives as whatever runtime type the
            // indexer supplies, and null passes through.
            get { return ManagementObject["Event"]; }
                set { ManagementObject["Event"] = value; }
        }
        
        // Name: IntendedConsumer
        // SQL Type: object:__EventConsumer
        // Data Type: Reference
        public string IntendedConsumer
         {
            // Although its schema note calls it a reference, the value is read with as string, so
            // it is returned only when its runtime type is string and is null otherwise.
            get { return ManagementObject["IntendedConsumer"] as string; }
                set { ManagementObject["IntendedConsumer"] = value; }
        }
         
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<__EventDroppedEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<__EventDroppedEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // The query string matches the C# type name __EventDroppedEvent; a non-empty filter is
            // appended after a where keyword.
            string wmiQuery = "select * from __EventDroppedEvent";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        // Each result becomes an __EventDroppedEvent wrapper around its
                        // ManagementObject.
                        theList.Add(new __EventDroppedEvent(queryObj2));
                    }
                }
            }
            
            return theList;
        }
        
    }

    /// <summary>
    /// Typed view over one __EventQueueOverflowEvent object; it has the same Event and
    /// IntendedConsumer members as __EventDroppedEvent plus CurrentQueueSize.
    /// </summary>
    public class __EventQueueOverflowEvent{
        
        public System.Management.ManagementObject ManagementObject {get; set;}

        public __EventQueueOverflowEvent(System.Management.ManagementObject obj) 
        {
            ManagementObject = obj;
        }

         
        // Name: CurrentQueueSize
        // SQL Type: uint32
        // Data Type: System.UInt32 (uint)
        public System.UInt32? CurrentQueueSize
         {
            // A uint value unboxes to a number; null or any other boxed type gives null, so a
            // missing size and a mistyped one look alike.
            get { return ManagementObject["CurrentQueueSize"] as System.UInt32?; }
                set { ManagementObject["CurrentQueueSize"] = value; }
        }
         
        // Name: Event
        // SQL Type: object:__SystemEvent
        // Data Type: System.Object (object)
        public object Event
         {
            // Raw object with no cast, the same handling as __EventDroppedEvent.Event.
            get { return ManagementObject["Event"]; }
                set { ManagementObject["Event"] = value; }
        }
        
        // Name: IntendedConsumer
        // SQL Type: object:__EventConsumer
        // Data Type: Reference
        public string IntendedConsumer
         {
            get { return ManagementObject["IntendedConsumer"] as string; }
                set { ManagementObject["IntendedConsumer"] = value; }
        }
         
        // Name: SECURITY_DESCRIPTOR
        // SQL Type: uint8[]
        // Data Type: System.Byte?[] (byte?[])
        public System.Byte?[] SECURITY_DESCRIPTOR
         {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
                set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        // Name: TIME_CREATED
        // SQL Type: uint64
        // Data Type: System.UInt64 (ulong)
        public System.UInt64? TIME_CREATED
         {
            get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
                set { ManagementObject["TIME_CREATED"] = value; }
        }
        
        

        // Enumerates all the instances of the WMI class.
        public static System.Collections.Generic.IList<__EventQueueOverflowEvent> GetInstances(
            string computerName = ".", 
            string filter = "",
            int connectTimeout = 20
        ) {  
            var baseUri = String.Format(@"\\{0}\root\cimv2", computerName);
            var theList = new System.Collections.Generic.List<__EventQueueOverflowEvent>();
            
            var managementScope = new System.Management.ManagementScope(baseUri);
            managementScope.Connect();
            // Only this literal decides which class is searched, and a non-empty filter extends it
            // with a where clause.
            string wmiQuery = "select * from __EventQueueOverflowEvent";
            if(!string.IsNullOrEmpty(filter)){wmiQuery = String.Format("{0} where {1}", wmiQuery, filter);}
            var queryObj = new System.Management.ObjectQuery(wmiQuery);

            using (var searchProcedure = new System.Management.ManagementObjectSearcher(managementScope, queryObj))
            {
                // connectTimeout is a count of minutes: 1 gives TimeSpan(0,1,0), one minute.
                searchProcedure.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searchProcedure.Get())
                {
                    foreach (ManagementObject queryObj2 in results)
                    {
                        theList.Add(new __EventQueueOverflowEvent(queryObj2));
                    }
                }
            }
            
            // The caller receives the wrappers in result order, or an empty list when none were
            // found.
            return theList;
        }
        
    }
}
