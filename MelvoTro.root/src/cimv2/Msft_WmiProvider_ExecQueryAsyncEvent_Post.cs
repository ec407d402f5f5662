/*
 * Wraps the WMI event records that report a finished ExecQueryAsync call, and lists them from
 * root\cimv2 on a chosen machine. GetInstances connects and runs a select * query on
 * Msft_WmiProvider_ExecQueryAsyncEvent_Post, with an optional where clause. It then wraps each
 * returned ManagementObject through the constructor. Every typed property reads or writes that
 * wrapped object by its WMI property name, so the ManagementObject reference is the only state and
 * must be set before any property is used. Nothing here calls Put, so assignments are never
 * written back to the machine by this code.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
	
    /// <summary>
    ///<para>Scope: LOCAL; Dynamic: Yes</para>
    ///<para>Provider returns an event of this class and provides execution context when a ExecQueryAsync process is being provided</para>
    ///</summary>
    public class Msft_WmiProvider_ExecQueryAsyncEvent_Post
    {
        /// <summary>
        /// Management object for the current instance of Msft_WmiProvider_ExecQueryAsyncEvent_Post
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
                // The as cast gives null instead of throwing when the stored value is null or
                // boxed as anything but uint. The number comes back raw, with no bits decoded, so
                // a caller tests one meaning by masking: 96 & 64 = 64 shows the 64 meaning is set,
                // while 96 & 16 = 0 shows 16 is not.
                return (ManagementObject["Flags"] as uint?);
            }
            set
            {
                // Nothing checks the value against the listed meanings. Assigning null clears the
                // property on the wrapped object only.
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
                // The key string is the WMI property name and must match it exactly; renaming the
                // C# property leaves the key as it is.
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
                // The raw number is returned without mapping to the four listed meanings, so a
                // value outside 0 to 3 passes through unchanged.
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
                // The stored value comes back uncast, so a caller must test its runtime type
                // before using it; a null stored value returns null.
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
        /// Property for property representing value of property Query. 
        ///</summary>
        public string Query
        {
            get
            {
                // Holds the text of the query the event reports, as a string; the as cast yields
                // null if the stored value is not a string.
                return (ManagementObject["Query"] as string);
            }
            set
            {
                ManagementObject["Query"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property QueryLanguage. 
        ///</summary>
        public string QueryLanguage
        {
            get
            {
                return (ManagementObject["QueryLanguage"] as string);
            }
            set
            {
                ManagementObject["QueryLanguage"] = value;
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
                // The raw code is returned; nothing maps it to the 0 to 7 meanings above, and any
                // other number is passed through unchanged.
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
                // Gives null whenever the stored value is missing or is not a byte[]
                // array.
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value == null ? null : Array.ConvertAll(value, b => b.GetValueOrDefault());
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
                // A value is returned only when it is boxed as ulong; no conversion to a date or
                // time happens here.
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
        /// Initializes a new instance of the <see cref="Msft_WmiProvider_ExecQueryAsyncEvent_Post"/> class.
        ///</summary>
        public Msft_WmiProvider_ExecQueryAsyncEvent_Post(ManagementObject obj)
        {
            // The reference is stored with no null check, so a null obj makes every property
            // access throw NullReferenceException, because each one indexes ManagementObject
            // directly.
            ManagementObject = obj;
        }
        
        // Enumerator function for instances

        /// <summary>
        /// <para>Enumerates all the instances of the WMI class Msft_WmiProvider_ExecQueryAsyncEvent_Post</para>
        /// </summary>
        /// <remarks>
        /// The return value <see cref="IList<Msft_WmiProvider_ExecQueryAsyncEvent_Post>"/> contains the collection of all instances of type Msft_WmiProvider_ExecQueryAsyncEvent_Post
        /// </remarks>
        public static IList<Msft_WmiProvider_ExecQueryAsyncEvent_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Results go into a List, so a query that matches nothing returns an empty list, never
            // null. Nothing here catches exceptions, so connection or query failures reach the
            // caller.
            IList<Msft_WmiProvider_ExecQueryAsyncEvent_Post> collection = new List<Msft_WmiProvider_ExecQueryAsyncEvent_Post>();
            // The namespace path is built by concatenation, and the namespace is always
            // root\cimv2. The default "." gives \\.\root\cimv2 on the local machine, while a
            // computerName of HOST gives \\HOST\root\cimv2.
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2"); 
			// Connecting here first makes an unreachable machine or a refused login fail before
			// the query is built.
			mgmtScope.Connect();
			// A null or empty filter adds no where clause. Any other filter is appended verbatim,
			// so "ResultCode = 6" yields select * from Msft_WmiProvider_ExecQueryAsyncEvent_Post
			// where ResultCode = 6, and the filter must be valid WQL with string values quoted.
			var objQuery = new ObjectQuery("select * from Msft_WmiProvider_ExecQueryAsyncEvent_Post" + (string.IsNullOrEmpty(filter)? "" : " where " + filter));
			var options = new EnumerationOptions();
			// The middle TimeSpan argument is minutes, so the default 20 sets a twenty-minute
			// limit. It applies to the enumeration options, not to the Connect call above.
			options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var searcher = new ManagementObjectSearcher(mgmtScope, objQuery)) {
                // Must be assigned before Get, because Get runs the query with these options.
                searcher.Options = options;
                
				// Get runs the query; the using block disposes the returned collection when the
				// method leaves it.
				using (var results = searcher.Get()) {
					// The foreach casts each item to ManagementObject and keeps the order in which
					// the collection yields them, with no sorting or duplicate removal.
					foreach (ManagementObject instance in results)
					{
						// Each wrapper only keeps a reference to the returned object; no property
						// is read at this point.
						collection.Add(new Msft_WmiProvider_ExecQueryAsyncEvent_Post(instance));
					}
					
					// The return inside both using blocks still disposes the collection and then
					// the searcher on the way out.
					return collection;
				}
			}
        }
    }
}
