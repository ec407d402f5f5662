/*
 * Wraps WMI classes from the root\cimv2 namespace in thin typed classes, one class per WMI class.
 * Each wrapper holds one ManagementObject and exposes its properties as get/set accessors that
 * read and write that object by property name, so the wrapper keeps no copy of any value.
 * Instances come from each class's static GetInstances, which connects to root\cimv2 on the given
 * machine, runs a WQL select over the matching WMI class with an optional where clause, and wraps
 * each returned object. The classes never call each other; the only shared code is
 * CIM_VolatileStorage.ToNullableByteArray, which both trustee wrappers use for SID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
 
namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over an MSFT_ExtendedStatus object. Every property goes straight through to
    /// ManagementObject, so if ManagementObject is null, any property access throws
    /// NullReferenceException.
    /// </summary>
    public class MSFT_ExtendedStatus
    {
        /// <summary>
        /// Public and settable. Replacing it points every accessor at the new object at once,
        /// because no accessor caches a value.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.Nullable<uint> CIMStatusCode
        {
            // The as-cast to uint? gives null when the WMI value is null, and also when the boxed
            // value has another numeric type such as a boxed int, because unboxing through as
            // needs an exact type match.
            get { return ManagementObject["CIMStatusCode"] as System.Nullable<uint>;} 
            // A setter changes only the in-memory object held by ManagementObject. Nothing in this
            // file calls Put, so the new value reaches WMI only if the caller commits it.
            set{ ManagementObject["CIMStatusCode"] = value;} 
        }
        public System.String CIMStatusCodeDescription
        {
            // as string turns a null-valued property into a null result instead of throwing, so
            // callers must check for null before using the text.
            get { return ManagementObject["CIMStatusCodeDescription"] as System.String;} 
            set{ ManagementObject["CIMStatusCodeDescription"] = value;} 
        }
        public System.Nullable<uint> error_Category
        {
            get { return ManagementObject["error_Category"] as System.Nullable<uint>;} 
            set{ ManagementObject["error_Category"] = value;} 
        }
        public System.Nullable<uint> error_Code
        {
            get { return ManagementObject["error_Code"] as System.Nullable<uint>;} 
            set{ ManagementObject["error_Code"] = value;} 
        }
        public System.String error_Type
        {
            get { return ManagementObject["error_Type"] as System.String;} 
            set{ ManagementObject["error_Type"] = value;} 
        }
        public System.String error_WindowsErrorMessage
        {
            get { return ManagementObject["error_WindowsErrorMessage"] as System.String;} 
            set{ ManagementObject["error_WindowsErrorMessage"] = value;} 
        }
        public System.String ErrorSource
        {
            get { return ManagementObject["ErrorSource"] as System.String;} 
            set{ ManagementObject["ErrorSource"] = value;} 
        }
        public System.Nullable<uint> ErrorSourceFormat
        {
            get { return ManagementObject["ErrorSourceFormat"] as System.Nullable<uint>;} 
            set{ ManagementObject["ErrorSourceFormat"] = value;} 
        }
        public System.Nullable<uint> ErrorType
        {
            get { return ManagementObject["ErrorType"] as System.Nullable<uint>;} 
            set{ ManagementObject["ErrorType"] = value;} 
        }
        public System.String Message
        {
            get { return ManagementObject["Message"] as System.String;} 
            set{ ManagementObject["Message"] = value;} 
        }
        public System.String[] MessageArguments
        {
            // Gives null when the value is null or is not a string array. Otherwise it gives the
            // array held in the property value.
            get { return ManagementObject["MessageArguments"] as System.String[];} 
            set{ ManagementObject["MessageArguments"] = value;} 
        }
        public System.String MessageID
        {
            get { return ManagementObject["MessageID"] as System.String;} 
            set{ ManagementObject["MessageID"] = value;} 
        }
        public System.Object original_error
        {
            // Returned with no cast at all, so callers get whatever object is stored under
            // original_error and must test its type themselves.
            get { return ManagementObject["original_error"] ;} 
            set{ ManagementObject["original_error"] = value;} 
        }
        public System.String OtherErrorSourceFormat
        {
            get { return ManagementObject["OtherErrorSourceFormat"] as System.String;} 
            set{ ManagementObject["OtherErrorSourceFormat"] = value;} 
        }
        public System.String OtherErrorType
        {
            get { return ManagementObject["OtherErrorType"] as System.String;} 
            set{ ManagementObject["OtherErrorType"] = value;} 
        }
        public System.String OWningEntity
        {
            get { return ManagementObject["OWningEntity"] as System.String;} 
            set{ ManagementObject["OWningEntity"] = value;} 
        }
        public System.Nullable<uint> PerceivedSeverity
        {
            get { return ManagementObject["PerceivedSeverity"] as System.Nullable<uint>;} 
            // Read as a raw uint? with no enum applied, so callers interpret the number
            // themselves.
            set{ ManagementObject["PerceivedSeverity"] = value;} 
        }
        public System.Nullable<uint> ProbableCause
        {
            get { return ManagementObject["ProbableCause"] as System.Nullable<uint>;} 
            set{ ManagementObject["ProbableCause"] = value;} 
        }
        public System.String ProbableCauseDescription
        {
            get { return ManagementObject["ProbableCauseDescription"] as System.String;} 
            set{ ManagementObject["ProbableCauseDescription"] = value;} 
        }
        public System.String[] RecommendedActions
        {
            get { return ManagementObject["RecommendedActions"] as System.String[];} 
            set{ ManagementObject["RecommendedActions"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        /// <summary>
        /// Stores the object as given, without a null check or any test of its WMI class. A
        /// mismatch shows up only when an accessor runs.
        /// </summary>
        public MSFT_ExtendedStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// Returns a new list holding each instance the query yields; an empty result gives an
		/// empty list, never null. computerName defaults to ".", which WMI treats as the local
		/// machine.
		/// </summary>
		public static IList<MSFT_ExtendedStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<MSFT_ExtendedStatus> collection = new List<MSFT_ExtendedStatus>();
            // The machine name is inserted without checks: "srv1" gives \\srv1\root\cimv2, and the
            // default "." gives \\.\root\cimv2.
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            // Connect runs with the scope's default options before the timeout below is set, so
            // connectTimeout does not bound the connection step. A failed connect leaves
            // GetInstances as an exception, since nothing here catches it.
            scope.Connect();
            string query = @"select * from MSFT_ExtendedStatus";
            // filter is appended verbatim as raw WQL. For example, "Name='x'" gives select * from
            // MSFT_ExtendedStatus where Name='x'. A null or empty filter leaves the query
            // unfiltered, and quoting inside filter is up to the caller.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(0, 0, n) reads n as seconds, so the default 20 gives 00:00:20. Values
                // above 59 are valid and roll into minutes: 90 gives 00:01:30.
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                // Get runs the query. Leaving the two using blocks disposes the collection and
                // then the searcher, while the wrappers already added to the list are returned to
                // the caller.
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        // Items are added in the order WMI enumerates them; the list is never
                        // sorted.
                        collection.Add(new MSFT_ExtendedStatus(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Wrapper with no typed properties. Values of these instances are reached only through
    /// ManagementObject, by property name.
    /// </summary>
    public class __SecurityRelatedClass
    {
        /// <summary>
        /// Holds the wrapped object; it is the only way to read this class's values, since no
        /// accessors are defined.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        #endregion

        #region Constructor and Get Method
        public __SecurityRelatedClass(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// Same connect, query and wrap sequence as MSFT_ExtendedStatus.GetInstances. The WMI class
		/// name is fixed in the query text, so filter can narrow the result but can never change
		/// which class is read.
		/// </summary>
		public static IList<__SecurityRelatedClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<__SecurityRelatedClass> collection = new List<__SecurityRelatedClass>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from __SecurityRelatedClass";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new __SecurityRelatedClass(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Typed view of a trustee: name and domain strings, the SID both as bytes and as a string, its
    /// length and a creation time.
    /// </summary>
    public class __Trustee
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.String Domain
        {
            get { return ManagementObject["Domain"] as System.String;} 
            set{ ManagementObject["Domain"] = value;} 
        }
        public System.String Name
        {
            get { return ManagementObject["Name"] as System.String;} 
            set{ ManagementObject["Name"] = value;} 
        }
        public System.Nullable<byte>[] SID
        {
            // Unlike every other property here, SID is read through
            // CIM_VolatileStorage.ToNullableByteArray rather than an as-cast. How the raw value is
            // converted is decided in that helper.
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SID"]);} 
            // The setter assigns the Nullable<byte>[] as given; it does not go back through the
            // helper.
            set{ ManagementObject["SID"] = value;} 
        }
        public System.Nullable<uint> SidLength
        {
            // SidLength is read as a separate WMI value. Nothing here compares it with the length
            // of the SID array.
            get { return ManagementObject["SidLength"] as System.Nullable<uint>;} 
            set{ ManagementObject["SidLength"] = value;} 
        }
        public System.String SIDString
        {
            get { return ManagementObject["SIDString"] as System.String;} 
            set{ ManagementObject["SIDString"] = value;} 
        }
        public System.Nullable<ulong> TIME_CREATED
        {
            // TIME_CREATED is cast to ulong?, so a value boxed as any other type reads as null,
            // just as one that is actually null does.
            get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;} 
            set{ ManagementObject["TIME_CREATED"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public __Trustee(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// Each call builds its own scope and connects again. Nothing is cached between calls, so
		/// repeated calls pay for the connection each time.
		/// </summary>
		public static IList<__Trustee> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<__Trustee> collection = new List<__Trustee>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from __Trustee";
            // Only a non-empty filter adds the where clause. An empty string and null give the
            // same unfiltered query.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new __Trustee(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Same properties and conversions as __Trustee, but bound to the Win32_Trustee WMI class. The
    /// two classes share no code, so a change to one accessor has to be repeated in the other.
    /// </summary>
    public class Win32_Trustee
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.String Domain
        {
            get { return ManagementObject["Domain"] as System.String;} 
            set{ ManagementObject["Domain"] = value;} 
        }
        public System.String Name
        {
            get { return ManagementObject["Name"] as System.String;} 
            set{ ManagementObject["Name"] = value;} 
        }
        public System.Nullable<byte>[] SID
        {
            // Shares the SID conversion with __Trustee by calling the same CIM_VolatileStorage
            // helper.
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SID"]);} 
            set{ ManagementObject["SID"] = value;} 
        }
        public System.Nullable<uint> SidLength
        {
            get { return ManagementObject["SidLength"] as System.Nullable<uint>;} 
            set{ ManagementObject["SidLength"] = value;} 
        }
        public System.String SIDString
        {
            get { return ManagementObject["SIDString"] as System.String;} 
            set{ ManagementObject["SIDString"] = value;} 
        }
        public System.Nullable<ulong> TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;} 
            set{ ManagementObject["TIME_CREATED"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public Win32_Trustee(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// computerName goes straight into the scope path. For example, "host" gives
		/// \\host\root\cimv2, and an empty string gives \\\root\cimv2.
		/// </summary>
		public static IList<Win32_Trustee> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<Win32_Trustee> collection = new List<Win32_Trustee>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from Win32_Trustee";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The timeout governs only the search, which is started by Get on the next line.
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new Win32_Trustee(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Wrapper whose numeric properties are signed. Flags, Mask and Type are read as int?, so a
    /// value boxed as uint would read as null here.
    /// </summary>
    public class __NTLMUser9X
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.String Authority
        {
            get { return ManagementObject["Authority"] as System.String;} 
            set{ ManagementObject["Authority"] = value;} 
        }
        public System.Nullable<int> Flags
        {
            // Read as int? rather than uint?, which differs from the mask and flag properties of
            // the ACE wrappers below.
            get { return ManagementObject["Flags"] as System.Nullable<int>;} 
            set{ ManagementObject["Flags"] = value;} 
        }
        public System.Nullable<int> Mask
        {
            get { return ManagementObject["Mask"] as System.Nullable<int>;} 
            set{ ManagementObject["Mask"] = value;} 
        }
        public System.String Name
        {
            get { return ManagementObject["Name"] as System.String;} 
            set{ ManagementObject["Name"] = value;} 
        }
        public System.Nullable<int> Type
        {
            get { return ManagementObject["Type"] as System.Nullable<int>;} 
            set{ ManagementObject["Type"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public __NTLMUser9X(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// The result list holds one wrapper per returned object, in enumeration order; nothing is
		/// skipped or merged.
		/// </summary>
		public static IList<__NTLMUser9X> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<__NTLMUser9X> collection = new List<__NTLMUser9X>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from __NTLMUser9X";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new __NTLMUser9X(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Typed view of a single access control entry: access mask, flags, entry type, the two
    /// object-type GUID strings, a creation time and the trustee.
    /// </summary>
    public class __ACE
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.Nullable<uint> AccessMask
        {
            // AccessMask is exposed as the raw uint bit mask with no flags enum, so callers test
            // individual bits themselves.
            get { return ManagementObject["AccessMask"] as System.Nullable<uint>;} 
            set{ ManagementObject["AccessMask"] = value;} 
        }
        public System.Nullable<uint> AceFlags
        {
            get { return ManagementObject["AceFlags"] as System.Nullable<uint>;} 
            set{ ManagementObject["AceFlags"] = value;} 
        }
        public System.Nullable<uint> AceType
        {
            get { return ManagementObject["AceType"] as System.Nullable<uint>;} 
            set{ ManagementObject["AceType"] = value;} 
        }
        public System.String GuidInheritedObjectType
        {
            // GUID values stay as strings and are never parsed into System.Guid, so comparisons
            // between them are plain string comparisons.
            get { return ManagementObject["GuidInheritedObjectType"] as System.String;} 
            set{ ManagementObject["GuidInheritedObjectType"] = value;} 
        }
        public System.String GuidObjectType
        {
            get { return ManagementObject["GuidObjectType"] as System.String;} 
            set{ ManagementObject["GuidObjectType"] = value;} 
        }
        public System.Nullable<ulong> TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;} 
            set{ ManagementObject["TIME_CREATED"] = value;} 
        }
        public System.Object Trustee
        {
            // Trustee comes back as a plain object with no conversion. Turning it into a __Trustee
            // or Win32_Trustee wrapper is left to the caller, and those constructors take a
            // ManagementObject.
            get { return ManagementObject["Trustee"] ;} 
            set{ ManagementObject["Trustee"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public __ACE(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// A filter such as "AceType=0" is appended unchanged, giving select * from __ACE where
		/// AceType=0.
		/// </summary>
		public static IList<__ACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<__ACE> collection = new List<__ACE>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from __ACE";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new __ACE(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Same accessors as __ACE, bound to the Win32_ACE WMI class. The two are independent copies,
    /// so they must be kept in step by hand.
    /// </summary>
    public class Win32_ACE
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.Nullable<uint> AccessMask
        {
            get { return ManagementObject["AccessMask"] as System.Nullable<uint>;} 
            set{ ManagementObject["AccessMask"] = value;} 
        }
        public System.Nullable<uint> AceFlags
        {
            get { return ManagementObject["AceFlags"] as System.Nullable<uint>;} 
            set{ ManagementObject["AceFlags"] = value;} 
        }
        public System.Nullable<uint> AceType
        {
            get { return ManagementObject["AceType"] as System.Nullable<uint>;} 
            set{ ManagementObject["AceType"] = value;} 
        }
        public System.String GuidInheritedObjectType
        {
            get { return ManagementObject["GuidInheritedObjectType"] as System.String;} 
            set{ ManagementObject["GuidInheritedObjectType"] = value;} 
        }
        public System.String GuidObjectType
        {
            get { return ManagementObject["GuidObjectType"] as System.String;} 
            set{ ManagementObject["GuidObjectType"] = value;} 
        }
        public System.Nullable<ulong> TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;} 
            set{ ManagementObject["TIME_CREATED"] = value;} 
        }
        public System.Object Trustee
        {
            // Returned uncast, like __ACE.Trustee; the caller decides how to read the stored
            // value.
            get { return ManagementObject["Trustee"] ;} 
            set{ ManagementObject["Trustee"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public Win32_ACE(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		public static IList<Win32_ACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<Win32_ACE> collection = new List<Win32_ACE>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            // The class name is fixed text. Of the caller's inputs, only filter reaches the WQL,
            // while computerName only shapes the scope path.
            string query = @"select * from Win32_ACE";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new Win32_ACE(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Typed view of a security descriptor: control flags, owner and group as untyped objects, and
    /// the DACL and SACL as object arrays.
    /// </summary>
    public class __SecurityDescriptor
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.Nullable<uint> ControlFlags
        {
            // ControlFlags is the raw uint flag word; no bits are decoded here.
            get { return ManagementObject["ControlFlags"] as System.Nullable<uint>;} 
            set{ ManagementObject["ControlFlags"] = value;} 
        }
        public System.Object[] DACL
        {
            // Read with as object[]. A null DACL reads as null, and each entry comes back as an
            // untyped object that callers must cast before use.
            get { return ManagementObject["DACL"] as System.Object[];} 
            set{ ManagementObject["DACL"] = value;} 
        }
        public System.Object Group
        {
            // Owner and Group are returned as stored, with no cast, so callers inspect the runtime
            // type themselves.
            get { return ManagementObject["Group"] ;} 
            set{ ManagementObject["Group"] = value;} 
        }
        public System.Object Owner
        {
            get { return ManagementObject["Owner"] ;} 
            set{ ManagementObject["Owner"] = value;} 
        }
        public System.Object[] SACL
        {
            // Uses the same cast as DACL. A null SACL and an empty array are different results, so
            // callers must handle both null and zero length.
            get { return ManagementObject["SACL"] as System.Object[];} 
            set{ ManagementObject["SACL"] = value;} 
        }
        public System.Nullable<ulong> TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;} 
            set{ ManagementObject["TIME_CREATED"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public __SecurityDescriptor(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// The same pattern as the other wrappers: a new scope per call, the query built from a
		/// fixed class name plus an optional where clause, and each result wrapped.
		/// </summary>
		public static IList<__SecurityDescriptor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<__SecurityDescriptor> collection = new List<__SecurityDescriptor>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from __SecurityDescriptor";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new __SecurityDescriptor(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Same accessors as __SecurityDescriptor, bound to the Win32_SecurityDescriptor WMI class.
    /// </summary>
    public class Win32_SecurityDescriptor
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.Nullable<uint> ControlFlags
        {
            get { return ManagementObject["ControlFlags"] as System.Nullable<uint>;} 
            set{ ManagementObject["ControlFlags"] = value;} 
        }
        public System.Object[] DACL
        {
            get { return ManagementObject["DACL"] as System.Object[];} 
            set{ ManagementObject["DACL"] = value;} 
        }
        public System.Object Group
        {
            get { return ManagementObject["Group"] ;} 
            set{ ManagementObject["Group"] = value;} 
        }
        public System.Object Owner
        {
            get { return ManagementObject["Owner"] ;} 
            set{ ManagementObject["Owner"] = value;} 
        }
        public System.Object[] SACL
        {
            get { return ManagementObject["SACL"] as System.Object[];} 
            set{ ManagementObject["SACL"] = value;} 
        }
        public System.Nullable<ulong> TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;} 
            set{ ManagementObject["TIME_CREATED"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public Win32_SecurityDescriptor(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		public static IList<Win32_SecurityDescriptor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<Win32_SecurityDescriptor> collection = new List<Win32_SecurityDescriptor>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from Win32_SecurityDescriptor";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // As in every GetInstances here, a negative connectTimeout is accepted by TimeSpan
                // and passed to the searcher unchanged.
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new Win32_SecurityDescriptor(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Wrapper with no typed properties; its values are read through ManagementObject by name.
    /// </summary>
    public class __PARAMETERS
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        #endregion

        #region Constructor and Get Method
        public __PARAMETERS(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// Returns whatever instances WMI yields for this class name. No instances gives an empty
		/// list.
		/// </summary>
		public static IList<__PARAMETERS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<__PARAMETERS> collection = new List<__PARAMETERS>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from __PARAMETERS";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new __PARAMETERS(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Typed view with two string properties, Collection and Stats, each read with as string.
    /// </summary>
    public class Win32_CollectionStatistics
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public string Collection
        {
            // If the stored value is not a string, this getter returns null instead of throwing.
            get { return ManagementObject["Collection"] as string;} 
            set{ ManagementObject["Collection"] = value;} 
        }
        public string Stats
        {
            get { return ManagementObject["Stats"] as string;} 
            set{ ManagementObject["Stats"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public Win32_CollectionStatistics(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// Same pattern as the other GetInstances methods: connect, then query with the optional
		/// filter, then wrap each result.
		/// </summary>
		public static IList<Win32_CollectionStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<Win32_CollectionStatistics> collection = new List<Win32_CollectionStatistics>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            string query = @"select * from Win32_CollectionStatistics";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new Win32_CollectionStatistics(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Same two string properties as Win32_CollectionStatistics, bound to the
    /// Win32_NamedJobObjectStatistics WMI class.
    /// </summary>
    public class Win32_NamedJobObjectStatistics
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public string Collection
        {
            get { return ManagementObject["Collection"] as string;} 
            set{ ManagementObject["Collection"] = value;} 
        }
        public string Stats
        {
            get { return ManagementObject["Stats"] as string;} 
            set{ ManagementObject["Stats"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public Win32_NamedJobObjectStatistics(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		public static IList<Win32_NamedJobObjectStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<Win32_NamedJobObjectStatistics> collection = new List<Win32_NamedJobObjectStatistics>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            // The class name differs from the wrapper above only in this query string and in the
            // wrapper type created below.
            string query = @"select * from Win32_NamedJobObjectStatistics";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new Win32_NamedJobObjectStatistics(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Typed view with six string properties. Each is read with as string and written back
    /// unconverted.
    /// </summary>
    public class SMS_RegLookupEntry
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.String LookupEntryKey
        {
            get { return ManagementObject["LookupEntryKey"] as System.String;} 
            set{ ManagementObject["LookupEntryKey"] = value;} 
        }
        public System.String Match
        {
            get { return ManagementObject["Match"] as System.String;} 
            set{ ManagementObject["Match"] = value;} 
        }
        public System.String PropertyName
        {
            get { return ManagementObject["PropertyName"] as System.String;} 
            set{ ManagementObject["PropertyName"] = value;} 
        }
        public System.String RegKey
        {
            get { return ManagementObject["RegKey"] as System.String;} 
            set{ ManagementObject["RegKey"] = value;} 
        }
        public System.String RegRoot
        {
            get { return ManagementObject["RegRoot"] as System.String;} 
            set{ ManagementObject["RegRoot"] = value;} 
        }
        public System.String RegValue
        {
            get { return ManagementObject["RegValue"] as System.String;} 
            set{ ManagementObject["RegValue"] = value;} 
        }
        #endregion

        #region Constructor and Get Method
        public SMS_RegLookupEntry(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		public static IList<SMS_RegLookupEntry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<SMS_RegLookupEntry> collection = new List<SMS_RegLookupEntry>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            // Like every wrapper here, the query targets root\cimv2, so results come only from
            // that namespace on the target machine.
            string query = @"select * from SMS_RegLookupEntry";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new SMS_RegLookupEntry(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

    /// <summary>
    /// Typed view exposing only Caption, Description and Name, all as strings.
    /// </summary>
    public class CIM_Configuration
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        #region PROPERTY Definitions
        public System.String Caption
        {
            get { return ManagementObject["Caption"] as System.String;} 
            set{ ManagementObject["Caption"] = value;} 
        }
        public System.String Description
        {
            get { return ManagementObject["Description"] as System.String;} 
            set{ ManagementObject["Description"] = value;} 
        }
        public System.String Name
        {
            get { return ManagementObject["Name"] as System.String;} 
            set{ ManagementObject["Name"] = value;} 
        }

        #endregion

        #region Constructor and Get Method
        public CIM_Configuration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
		/// <summary>
		/// With the defaults, GetInstances() queries the local machine with no filter and a
		/// 20-second search timeout.
		/// </summary>
		public static IList<CIM_Configuration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20 /* seconds*/)
        {
               
            List<CIM_Configuration> collection = new List<CIM_Configuration>();
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            scope.Connect();
            // In WQL, select * on a class also returns instances of its subclasses. Such results
            // are still wrapped as CIM_Configuration, and their extra properties are reached only
            // through ManagementObject.
            string query = @"select * from CIM_Configuration";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        collection.Add(new CIM_Configuration(obj));
                    }
                }
            }
            return collection;
        }

        #endregion
    }

 }
