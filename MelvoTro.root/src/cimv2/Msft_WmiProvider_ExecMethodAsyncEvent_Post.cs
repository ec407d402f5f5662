/*
 * Wraps the WMI event records raised after an ExecMethodAsync call and lists them from root\cimv2
 * on a local or remote machine. GetInstances connects, queries
 * Msft_WmiProvider_ExecMethodAsyncEvent_Post with an optional filter, and wraps each result
 * through the constructor. Each property reads or writes the wrapped ManagementObject by WMI
 * property name, and that object is the only state. Besides the shared event fields, this wrapper
 * exposes the called method's name, the object path, and the input parameters.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
	
    /// <summary>
    ///<para>Scope: LOCAL; Dynamic: Yes</para>
    ///<para>Provider returns an event of this class and provides execution context when a ExecMethodAsync process is being provided</para>
    ///</summary>
    public class Msft_WmiProvider_ExecMethodAsyncEvent_Post
    {
        /// <summary>
        /// Management object for the current instance of Msft_WmiProvider_ExecMethodAsyncEvent_Post
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
		
		///<summary>
        /// Property for property representing value of property Flags. 
        ///<para> Property value meanings:
        ///<para><c>0</c>: WBEM_FLAG_RETURN_WBEM_COMPLETE</para>
        ///<para><c>16</c>: WMIX_FLAG_RETURN_FULLPERMISSIONREQUEST</para>
        ///<para><c>32</c>: WBEM_FLAG_RETURN_IMMEDIATELY</para>
        ///<para><c>64</c>: WBEM_FLAG_FORWARD_ONLY</para>
        ///<para><c>128</c>: WMIX_FLAG_UNTRUSTEDHANDLE</para>
        ///<para><c>256</c>: WBEM_FLAG_ENSURE_LOCATABLE</para>
        ///<para><c>512</c>: WBEM_FLAG_DIRECT_READ</para>
        ///<para><c>1024</c>: WMIX_FLAG_UNTRUSTEDNAMESPACE</para>
        ///<para><c>2048</c>: WBEM_FLAG_SEND_STATUS</para>
        ///<para><c>4096</c>: WBEM_FLAG_USE_AMENDED_QUALIFIERS</para>
        ///<para><c>4096</c>: WBEM_FLAG_SEND_ONLY_SELECTED</para>
        ///<para><c>8192</c>: WMIX_FLAG_SENDWARNINGREQUEST</para>
        ///<para><c>16384</c>: WBEM_FLAG_BIDIRECTIONAL</para>
        ///<para><c>32768</c>: WMIX_FLAG_FORCE_DWORD</para>
        ///</summary>
        public uint? Flags
        {
            get
            {
                // The bit pattern is returned raw, and the listed meanings are not decoded. For
                // example, 2112 is 2048 + 64, so 2112 & 64 = 64 shows the 64 meaning is set. The
                // as cast makes a non-uint value read as null.
                return (ManagementObject["Flags"] as uint?);
            }
            set
            {
                // Any uint is accepted without checks, and null clears the property on the wrapped
                // object.
                ManagementObject["Flags"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property HostingGroup. 
        ///</summary>
        public string HostingGroup
        {
            get
            {
                return (ManagementObject["HostingGroup"] as string);
            }
            set
            {
                ManagementObject["HostingGroup"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property HostingSpecification. 
        ///<para> Property value meanings:
        ///<para><c>0</c>: SPECIFICATION_WinMgmt_OutofProcProvider</para>
        ///<para><c>1</c>: SPECIFICATION_Router</para>
        ///<para><c>2</c>: SPECIFICATION_SharedHostObject</para>
        ///<para><c>3</c>: SPECIFICATION_ExplicitHosting</para>
        ///</summary>
        public uint? HostingSpecification
        {
            get
            {
                // Only a bare number or null comes back; the listed meanings are not applied.
                return (ManagementObject["HostingSpecification"] as uint?);
            }
            set
            {
                ManagementObject["HostingSpecification"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property InputParameters. 
        ///</summary>
        public object InputParameters
        {
            get
            {
                // The input parameters come back as a plain object with no cast, so the caller
                // must inspect the runtime type before use.
                return ManagementObject["InputParameters"];
            }
            set
            {
                // The assigned object is stored as given on the wrapped ManagementObject.
                ManagementObject["InputParameters"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property Locale. 
        ///</summary>
        public string Locale
        {
            get
            {
                return (ManagementObject["Locale"] as string);
            }
            set
            {
                ManagementObject["Locale"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property MethodName. 
        ///</summary>
        public string MethodName
        {
            get
            {
                // The method name is a string; a null or non-string value reads as null.
                return (ManagementObject["MethodName"] as string);
            }
            set
            {
                ManagementObject["MethodName"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property Namespace. 
        ///</summary>
        public string Namespace
        {
            get
            {
                return (ManagementObject["Namespace"] as string);
            }
            set
            {
                ManagementObject["Namespace"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property ObjectParameter. 
        ///</summary>
        public object ObjectParameter
        {
            get
            {
                return ManagementObject["ObjectParameter"];
            }
            set
            {
                ManagementObject["ObjectParameter"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property ObjectPath. 
        ///</summary>
        public string ObjectPath
        {
            get
            {
                // The object path the method ran against, as a string; the as cast yields null if
                // the value is not a string.
                return (ManagementObject["ObjectPath"] as string);
            }
            set
            {
                ManagementObject["ObjectPath"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property provider. 
        ///</summary>
        public string provider
        {
            get
            {
                return (ManagementObject["provider"] as string);
            }
            set
            {
                ManagementObject["provider"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property ResultCode. 
        ///<para> Property value meanings:
        ///<para><c>0</c>: E_NOERROR</para>
        ///<para><c>1</c>: E_BADPARAM</para>
        ///<para><c>2</c>: E_INVALIDOP</para>
        ///<para><c>3</c>: E_OUTOFMEM</para>
        ///<para><c>4</c>: E_FAIL</para>
        ///<para><c>5</c>: E_PENDING</para>
        ///<para><c>6</c>: E_ACCESSDENIED</para>
        ///<para><c>7</c>: E_TIMEOUT</para>
        ///</summary>
        public uint? ResultCode
        {
            get
            {
                // Returned unmapped, so comparing against 0, listed as no error, is the caller's
                // job, as is handling null.
                return (ManagementObject["ResultCode"] as uint?);
            }
            set
            {
                ManagementObject["ResultCode"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property SECURITY_DESCRIPTOR. 
        /// Required Value is true
        ///</summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // The as cast gives null whenever the stored value is missing or is not a byte?[]
                // array.
                return (MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]));
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property StringParameter. 
        ///</summary>
        public string StringParameter
        {
            get
            {
                return (ManagementObject["StringParameter"] as string);
            }
            set
            {
                ManagementObject["StringParameter"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property TIME_CREATED. 
        ///</summary>
        public ulong? TIME_CREATED
        {
            get
            {
                // A value appears only when it is boxed as ulong; it is not converted to a date.
                return (ManagementObject["TIME_CREATED"] as ulong?);
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property TransactionIdentifer. 
        ///</summary>
        public string TransactionIdentifer
        {
            get
            {
                return (ManagementObject["TransactionIdentifer"] as string);
            }
            set
            {
                ManagementObject["TransactionIdentifer"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property User. 
        ///</summary>
        public string User
        {
            get
            {
                return (ManagementObject["User"] as string);
            }
            set
            {
                // Like every setter here, this changes the wrapped object only; nothing in the
                // class calls Put.
                ManagementObject["User"] = value;
            }
        }
        
        // Constructors
        
        ///<summary>
        /// Initializes a new instance of the <see cref="Msft_WmiProvider_ExecMethodAsyncEvent_Post"/> class.
        ///</summary>
        public Msft_WmiProvider_ExecMethodAsyncEvent_Post(ManagementObject obj)
        {
            // A null obj is stored as is, and every later property access then throws
            // NullReferenceException.
            ManagementObject = obj;
        }
        
        // Enumerator function for instances

        /// <summary>
        /// <para>Enumerates all the instances of the WMI class Msft_WmiProvider_ExecMethodAsyncEvent_Post</para>
        /// </summary>
        /// <remarks>
        /// The return value <see cref="IList<Msft_WmiProvider_ExecMethodAsyncEvent_Post>"/> contains the collection of all instances of type Msft_WmiProvider_ExecMethodAsyncEvent_Post
        /// </remarks>
        public static IList<Msft_WmiProvider_ExecMethodAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Holds the wrappers; with no matches it is returned empty rather than null.
            IList<Msft_WmiProvider_ExecMethodAsyncEvent_Post> collection = new List<Msft_WmiProvider_ExecMethodAsyncEvent_Post>();
            // The namespace is fixed at root\cimv2, and only the machine part varies: "." gives
            // \\.\root\cimv2.
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2"); 
			// Failing to connect throws here, before any query text is built, and the exception
			// reaches the caller.
			mgmtScope.Connect();
			// "MethodName = 'Create'" yields select * from
			// Msft_WmiProvider_ExecMethodAsyncEvent_Post where MethodName = 'Create'. The filter
			// is inserted unchanged, so string values need quotes.
			var objQuery = new ObjectQuery("select * from Msft_WmiProvider_ExecMethodAsyncEvent_Post" + (string.IsNullOrEmpty(filter)? "" : " where " + filter));
			var options = new EnumerationOptions();
			// The argument is in minutes: 20 becomes a twenty-minute enumeration timeout, and
			// Connect above does not use it.
			options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var searcher = new ManagementObjectSearcher(mgmtScope, objQuery)) {
                searcher.Options = options;
                
				// Get runs the query; the collection stays open until the return, then the using
				// block disposes it.
				using (var results = searcher.Get()) {
					foreach (ManagementObject instance in results)
					{
						// Only a reference to each result is kept; property reads happen later,
						// through the wrapper.
						collection.Add(new Msft_WmiProvider_ExecMethodAsyncEvent_Post(instance));
					}
					
					// After this return, the collection is disposed first and then the searcher.
					return collection;
				}
			}
        }
    }
}
