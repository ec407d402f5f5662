/*
 * Wraps the WMI event records raised after a CreateClassEnumAsync call and lets a caller list them
 * from root\cimv2 on a given machine. GetInstances connects, builds a select * query on
 * Msft_WmiProvider_CreateClassEnumAsyncEvent_Post with an optional filter, and turns each
 * ManagementObject result into a wrapper. The wrapper keeps only the ManagementObject reference,
 * and each property indexes it by WMI property name. That means reads and writes go straight to
 * that object, and nothing is cached or pushed back to the machine here.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
	
    /// <summary>
    ///<para>Scope: LOCAL; Dynamic: Yes</para>
    ///<para>Provider returns an event of this class and provides execution context when a CreateClassEnumAsync process is being provided</para>
    ///</summary>
    public class Msft_WmiProvider_CreateClassEnumAsyncEvent_Post
    {
        /// <summary>
        /// Management object for the current instance of Msft_WmiProvider_CreateClassEnumAsyncEvent_Post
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
                // The value is returned raw and no flag bits are decoded: a stored 2080 is 2048 +
                // 32, so masking with 2048 or with 32 gives a nonzero result. The as cast turns a
                // null or non-uint value into null.
                return (ManagementObject["Flags"] as uint?);
            }
            set
            {
                // Any uint, listed or not, is accepted; null clears the property on the wrapped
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
                // No mapping to the listed meanings happens; the caller gets the bare number or
                // null.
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
                // Returned as a plain object, so the caller must check its runtime type before
                // casting it.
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
                // The bare code is returned; comparing it with the meanings above, where 0 means
                // no error, is up to the caller.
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
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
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
        /// Property for property representing value of property SuperclassName. 
        ///</summary>
        public string SuperclassName
        {
            get
            {
                // Names the superclass the enumeration was asked about, read as a string; a
                // non-string value reads as null.
                return (ManagementObject["SuperclassName"] as string);
            }
            set
            {
                // The value is written to the wrapped object only; this class never commits it.
                ManagementObject["SuperclassName"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property TIME_CREATED. 
        ///</summary>
        public ulong? TIME_CREATED
        {
            get
            {
                // Only a value boxed as ulong comes through; anything else reads as null, and no
                // date conversion is done.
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
                ManagementObject["User"] = value;
            }
        }
        
        // Constructors
        
        ///<summary>
        /// Initializes a new instance of the <see cref="Msft_WmiProvider_CreateClassEnumAsyncEvent_Post"/> class.
        ///</summary>
        public Msft_WmiProvider_CreateClassEnumAsyncEvent_Post(ManagementObject obj)
        {
            // A null obj is accepted here, but every later property access would then throw
            // NullReferenceException.
            ManagementObject = obj;
        }
        
        // Enumerator function for instances

        /// <summary>
        /// <para>Enumerates all the instances of the WMI class Msft_WmiProvider_CreateClassEnumAsyncEvent_Post</para>
        /// </summary>
        /// <remarks>
        /// The return value <see cref="IList<Msft_WmiProvider_CreateClassEnumAsyncEvent_Post>"/> contains the collection of all instances of type Msft_WmiProvider_CreateClassEnumAsyncEvent_Post
        /// </remarks>
        public static IList<Msft_WmiProvider_CreateClassEnumAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // An empty result set leaves this list empty, and it is still returned rather than
            // null.
            IList<Msft_WmiProvider_CreateClassEnumAsyncEvent_Post> collection = new List<Msft_WmiProvider_CreateClassEnumAsyncEvent_Post>();
            // The path always ends in root\cimv2; with the default "." it becomes \\.\root\cimv2,
            // the local machine.
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2"); 
			// The explicit connect throws on an unreachable host or a rejected login, and nothing
			// here catches it.
			mgmtScope.Connect();
			// A filter of "SuperclassName = 'CIM_LogicalDevice'" produces select * from
			// Msft_WmiProvider_CreateClassEnumAsyncEvent_Post where SuperclassName =
			// 'CIM_LogicalDevice'. The filter text is not checked, so malformed WQL fails when the
			// query runs.
			var objQuery = new ObjectQuery("select * from Msft_WmiProvider_CreateClassEnumAsyncEvent_Post" + (string.IsNullOrEmpty(filter)? "" : " where " + filter));
			var options = new EnumerationOptions();
			// The parameter is placed in the minutes slot of TimeSpan, so the default 20 allows
			// twenty minutes for the enumeration.
			options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var searcher = new ManagementObjectSearcher(mgmtScope, objQuery)) {
                // Set before Get so that the query runs with the timeout above.
                searcher.Options = options;
                
				// The using block disposes the collection once the loop and the return are done.
				using (var results = searcher.Get()) {
					foreach (ManagementObject instance in results)
					{
						// Each wrapper holds the result object itself; nothing is read from it
						// yet.
						collection.Add(new Msft_WmiProvider_CreateClassEnumAsyncEvent_Post(instance));
					}
					
					// Returning inside the using blocks still disposes the collection and the
					// searcher.
					return collection;
				}
			}
        }
    }
}
