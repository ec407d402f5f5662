/*
 * Wraps the WMI event records raised after a GetObjectAsync call and lists them from root\cimv2 on
 * the given machine. GetInstances connects, queries Msft_WmiProvider_GetObjectAsyncEvent_Post with
 * an optional where clause, and builds one wrapper per returned ManagementObject. The wrapper
 * keeps no fields beyond that object. Each property, including ObjectPath, indexes the object by
 * WMI property name for both reads and writes, and nothing here commits a write back to the
 * machine.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
	
    /// <summary>
    ///<para>Scope: LOCAL; Dynamic: Yes</para>
    ///<para>Provider returns an event of this class and provides execution context when a GetObjectAsync process is being provided</para>
    ///</summary>
    public class Msft_WmiProvider_GetObjectAsyncEvent_Post
    {
        /// <summary>
        /// Management object for the current instance of Msft_WmiProvider_GetObjectAsyncEvent_Post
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
                // No bits are decoded. For example, 544 is 512 + 32, so 544 & 512 = 512 shows the
                // 512 meaning is set. A null value or one boxed as another type reads as null.
                return (ManagementObject["Flags"] as uint?);
            }
            set
            {
                // The assigned value is not checked against the listed meanings.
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
                // The bare number is returned; mapping it to the four listed meanings is left to
                // the caller.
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
                // The value is returned uncast, so its runtime type must be checked before use.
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
                // The path of the object that was requested, as a string; a non-string value reads
                // as null.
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
                // The code comes back unmapped, so a null value and any number outside 0 to 7 pass
                // straight through.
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
                // Only a value boxed as ulong comes through, and no date conversion is done.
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
                // The wrapped object is changed in memory; this class never sends it back.
                ManagementObject["User"] = value;
            }
        }
        
        // Constructors
        
        ///<summary>
        /// Initializes a new instance of the <see cref="Msft_WmiProvider_GetObjectAsyncEvent_Post"/> class.
        ///</summary>
        public Msft_WmiProvider_GetObjectAsyncEvent_Post(ManagementObject obj)
        {
            // With no null check here, a null obj causes NullReferenceException on the first
            // property access.
            ManagementObject = obj;
        }
        
        // Enumerator function for instances

        /// <summary>
        /// <para>Enumerates all the instances of the WMI class Msft_WmiProvider_GetObjectAsyncEvent_Post</para>
        /// </summary>
        /// <remarks>
        /// The return value <see cref="IList<Msft_WmiProvider_GetObjectAsyncEvent_Post>"/> contains the collection of all instances of type Msft_WmiProvider_GetObjectAsyncEvent_Post
        /// </remarks>
        public static IList<Msft_WmiProvider_GetObjectAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // A query with no matches still returns this list, empty.
            IList<Msft_WmiProvider_GetObjectAsyncEvent_Post> collection = new List<Msft_WmiProvider_GetObjectAsyncEvent_Post>();
            // "." builds \\.\root\cimv2, the local machine. A host name builds the same path on
            // that host, and the namespace never changes.
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2"); 
			// Connecting first means a bad host or a refused login throws here, and the exception
			// is not caught.
			mgmtScope.Connect();
			// "ResultCode = 6" yields select * from Msft_WmiProvider_GetObjectAsyncEvent_Post
			// where ResultCode = 6. The filter is appended verbatim, so invalid WQL fails when the
			// query runs.
			var objQuery = new ObjectQuery("select * from Msft_WmiProvider_GetObjectAsyncEvent_Post" + (string.IsNullOrEmpty(filter)? "" : " where " + filter));
			var options = new EnumerationOptions();
			// This is a minutes value despite the parameter name: 10 gives a ten-minute limit on
			// enumerating results.
			options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var searcher = new ManagementObjectSearcher(mgmtScope, objQuery)) {
                // Set before Get, because Get is the call that uses these options.
                searcher.Options = options;
                
				// Get executes the query; the using block later disposes the collection it
				// returns.
				using (var results = searcher.Get()) {
					foreach (ManagementObject instance in results)
					{
						// Each result is wrapped in the order the collection yields it, with no
						// filtering on this side.
						collection.Add(new Msft_WmiProvider_GetObjectAsyncEvent_Post(instance));
					}
					
					// Leaving here disposes the collection and the searcher; the list itself is
					// returned intact.
					return collection;
				}
			}
        }
    }
}
