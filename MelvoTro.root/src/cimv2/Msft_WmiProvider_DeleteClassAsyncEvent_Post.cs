/*
 * Wraps the WMI event records raised after a DeleteClassAsync call and lists them from root\cimv2
 * on the local or a named machine. GetInstances connects, queries
 * Msft_WmiProvider_DeleteClassAsyncEvent_Post, optionally narrowed by a where clause, and builds
 * one wrapper per result. The wrapper holds just the ManagementObject. Each property, including
 * ClassName, reads or writes that object by WMI property name, so the object must be set before
 * any property is used, and writes stay on it.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
	
    /// <summary>
    ///<para>Scope: LOCAL; Dynamic: Yes</para>
    ///<para>Provider returns an event of this class and provides execution context when a DeleteClassAsync process is being provided</para>
    ///</summary>
    public class Msft_WmiProvider_DeleteClassAsyncEvent_Post
    {
        /// <summary>
        /// Management object for the current instance of Msft_WmiProvider_DeleteClassAsyncEvent_Post
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
		
		///<summary>
        /// Property for property representing value of property ClassName. 
        ///</summary>
        public string ClassName
        {
            get
            {
                // Gives the name of the class the event reports on, as a string; the as cast
                // yields null for a null or non-string value.
                return (ManagementObject["ClassName"] as string);
            }
            set
            {
                // The key string must match the WMI property name exactly; changing it would point
                // the property at a different WMI property.
                ManagementObject["ClassName"] = value;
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
                // The raw flag number is returned without decoding. For example, 320 is 256 + 64,
                // and 320 & 256 = 256 shows the 256 meaning is set. A value boxed as another type
                // reads as null.
                return (ManagementObject["Flags"] as uint?);
            }
            set
            {
                // Nothing checks the assigned value against the listed meanings.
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
                // Comes back as a bare number or null, with no mapping to the four meanings
                // listed.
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
                // The value is not cast, so its runtime type has to be checked by the caller.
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
                // The code is returned unmapped; a caller comparing it with 0, listed as no error,
                // must also handle null.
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
        /// Property for property representing value of property TIME_CREATED. 
        ///</summary>
        public ulong? TIME_CREATED
        {
            get
            {
                // Only a value boxed as ulong is returned; the number is not turned into a date.
                return (ManagementObject["TIME_CREATED"] as ulong?);
            }
            set
            {
                // Writes go to the wrapped object only; nothing here commits them to the machine.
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
        /// Initializes a new instance of the <see cref="Msft_WmiProvider_DeleteClassAsyncEvent_Post"/> class.
        ///</summary>
        public Msft_WmiProvider_DeleteClassAsyncEvent_Post(ManagementObject obj)
        {
            // Stored without a null check, so a null obj makes each property access throw
            // NullReferenceException.
            ManagementObject = obj;
        }
        
        // Enumerator function for instances

        /// <summary>
        /// <para>Enumerates all the instances of the WMI class Msft_WmiProvider_DeleteClassAsyncEvent_Post</para>
        /// </summary>
        /// <remarks>
        /// The return value <see cref="IList<Msft_WmiProvider_DeleteClassAsyncEvent_Post>"/> contains the collection of all instances of type Msft_WmiProvider_DeleteClassAsyncEvent_Post
        /// </remarks>
        public static IList<Msft_WmiProvider_DeleteClassAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned as filled below, so a query with no matches returns an empty list.
            IList<Msft_WmiProvider_DeleteClassAsyncEvent_Post> collection = new List<Msft_WmiProvider_DeleteClassAsyncEvent_Post>();
            // With the default ".", the path becomes \\.\root\cimv2 for the local machine; any
            // other name is inserted between the leading backslashes and \root\cimv2.
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2"); 
			// Connection and login failures throw here, and they reach the caller because the
			// method catches nothing.
			mgmtScope.Connect();
			// "ClassName = 'Win32_Process'" yields select * from
			// Msft_WmiProvider_DeleteClassAsyncEvent_Post where ClassName = 'Win32_Process'; a
			// null or empty filter gives the bare select.
			var objQuery = new ObjectQuery("select * from Msft_WmiProvider_DeleteClassAsyncEvent_Post" + (string.IsNullOrEmpty(filter)? "" : " where " + filter));
			var options = new EnumerationOptions();
			// The value fills the minutes slot of TimeSpan, so passing 1 gives a one-minute limit
			// on the enumeration; Connect above does not use it.
			options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var searcher = new ManagementObjectSearcher(mgmtScope, objQuery)) {
                // The options must be in place before Get, which runs the query.
                searcher.Options = options;
                
				// Get executes the query; the results collection is disposed when the using block
				// ends.
				using (var results = searcher.Get()) {
					foreach (ManagementObject instance in results)
					{
						// Each result becomes one wrapper, in the order the collection yields
						// them.
						collection.Add(new Msft_WmiProvider_DeleteClassAsyncEvent_Post(instance));
					}
					
					// Both the collection and the searcher are disposed after this value is
					// returned.
					return collection;
				}
			}
        }
    }
}
