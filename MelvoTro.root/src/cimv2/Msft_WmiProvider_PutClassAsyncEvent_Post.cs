/*
 * Wraps the WMI event records raised after a PutClassAsync call and lists them from root\cimv2 on
 * a local or remote machine. GetInstances connects, queries
 * Msft_WmiProvider_PutClassAsyncEvent_Post with an optional where clause, and wraps each result.
 * All properties, including ClassObject, read and write the wrapped ManagementObject by WMI
 * property name. That object is the only state, so it must be set before use, and written values
 * stay on it.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
	
    /// <summary>
    ///<para>Scope: LOCAL; Dynamic: Yes</para>
    ///<para>Provider returns an event of this class and provides execution context when a PutClassAsync process is being provided</para>
    ///</summary>
    public class Msft_WmiProvider_PutClassAsyncEvent_Post
    {
        /// <summary>
        /// Management object for the current instance of Msft_WmiProvider_PutClassAsyncEvent_Post
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
		
		///<summary>
        /// Property for property representing value of property ClassObject. 
        ///</summary>
        public object ClassObject
        {
            get
            {
                // The class object is returned uncast, so callers must test its runtime type
                // before casting; a null stored value gives null.
                return ManagementObject["ClassObject"];
            }
            set
            {
                // The assigned object is stored as given on the wrapped ManagementObject.
                ManagementObject["ClassObject"] = value;
            }
        }
        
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
                // The raw value is returned without decoding. For example, 4160 is 4096 + 64, so
                // 4160 & 64 = 64 shows the 64 meaning is set. The as cast gives null for a
                // non-uint value.
                return (ManagementObject["Flags"] as uint?);
            }
            set
            {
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
                // The number is returned without mapping to the meanings listed above.
                return (ManagementObject["HostingSpecification"] as uint?);
            }
            set
            {
                ManagementObject["HostingSpecification"] = value;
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
                // Like ClassObject, this comes back as a plain object that the caller must
                // type-check.
                return ManagementObject["ObjectParameter"];
            }
            set
            {
                ManagementObject["ObjectParameter"] = value;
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
                // The bare code is returned; a caller must handle null as well as numbers outside
                // the listed 0 to 7.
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
                return (CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]));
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
                // A value comes back only when it is boxed as ulong; no date conversion happens
                // here.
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
                // Assigning changes only the wrapped object; nothing in the class writes it back.
                ManagementObject["User"] = value;
            }
        }
        
        // Constructors
        
        ///<summary>
        /// Initializes a new instance of the <see cref="Msft_WmiProvider_PutClassAsyncEvent_Post"/> class.
        ///</summary>
        public Msft_WmiProvider_PutClassAsyncEvent_Post(ManagementObject obj)
        {
            // The reference is kept without a null check, so a null obj makes every property
            // access throw NullReferenceException.
            ManagementObject = obj;
        }
        
        // Enumerator function for instances

        /// <summary>
        /// <para>Enumerates all the instances of the WMI class Msft_WmiProvider_PutClassAsyncEvent_Post</para>
        /// </summary>
        /// <remarks>
        /// The return value <see cref="IList<Msft_WmiProvider_PutClassAsyncEvent_Post>"/> contains the collection of all instances of type Msft_WmiProvider_PutClassAsyncEvent_Post
        /// </remarks>
        public static IList<Msft_WmiProvider_PutClassAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // An empty result still returns this list, with no entries.
            IList<Msft_WmiProvider_PutClassAsyncEvent_Post> collection = new List<Msft_WmiProvider_PutClassAsyncEvent_Post>();
            // Only the machine part of the path varies; the default "." yields \\.\root\cimv2.
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2"); 
			// A connection or login failure throws here and reaches the caller uncaught.
			mgmtScope.Connect();
			// "ResultCode <> 0" yields select * from Msft_WmiProvider_PutClassAsyncEvent_Post
			// where ResultCode <> 0, while a null or empty filter returns every instance.
			var objQuery = new ObjectQuery("select * from Msft_WmiProvider_PutClassAsyncEvent_Post" + (string.IsNullOrEmpty(filter)? "" : " where " + filter));
			var options = new EnumerationOptions();
			// The value sits in the minutes slot of TimeSpan, so the default allows twenty minutes
			// for the enumeration, not for Connect.
			options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var searcher = new ManagementObjectSearcher(mgmtScope, objQuery)) {
                // Must be assigned before Get runs the query.
                searcher.Options = options;
                
				// The using block disposes the result collection after the return below.
				using (var results = searcher.Get()) {
					foreach (ManagementObject instance in results)
					{
						// Each wrapper just holds its result object; no property is read during
						// the loop.
						collection.Add(new Msft_WmiProvider_PutClassAsyncEvent_Post(instance));
					}
					
					// The collection and then the searcher are disposed as this return leaves both
					// using blocks.
					return collection;
				}
			}
        }
    }
}
