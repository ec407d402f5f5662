/*
 * Wraps the WMI event records raised after an AccessCheck call, and lists them from root\cimv2 on
 * a local or remote machine. GetInstances connects, queries Msft_WmiProvider_AccessCheck_Post with
 * an optional where clause, and passes each result to the constructor. The typed properties are
 * thin views over the wrapped ManagementObject, keyed by WMI property name, so that reference is
 * the only shared state. Unlike the other event wrappers, this one carries a Sid and a Result but
 * no Flags or ResultCode.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
	
    /// <summary>
    ///<para>Scope: LOCAL; Dynamic: Yes</para>
    ///<para>Provider returns an event of this class and provides execution context when a AccessCheck process is being provided</para>
    ///</summary>
    public class Msft_WmiProvider_AccessCheck_Post
    {
        /// <summary>
        /// Management object for the current instance of Msft_WmiProvider_AccessCheck_Post
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
		
		///<summary>
        /// Property for property representing value of property HostingGroup. 
        ///</summary>
        public string HostingGroup
        {
            get
            {
                // The string key must match the WMI property name exactly; the as cast yields null
                // for a null or non-string value.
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
                // The raw number is returned, with no mapping to the meanings listed above; a
                // value outside 0 to 3 passes through as is.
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
                // Holds the query text reported on the event, as a string, when one is present.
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
        /// Property for property representing value of property Result. 
        ///</summary>
        public uint? Result
        {
            get
            {
                // Comes back as an unmapped number, because no meanings are listed for it here.
                // The as cast gives null if the value is boxed as any type other than uint.
                return (ManagementObject["Result"] as uint?);
            }
            set
            {
                // Assigning null clears the property on the wrapped object; nothing here sends the
                // change to the machine.
                ManagementObject["Result"] = value;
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
                // Gives null whenever the stored value is missing or is not a byte[] array.
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property Sid. 
        ///</summary>
        public byte?[] Sid
        {
            get
            {
                // Read the same way as SECURITY_DESCRIPTOR, so it is null whenever the stored
                // value is not a byte[] array.
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Sid"]);
            }
            set
            {
                ManagementObject["Sid"] = value;
            }
        }
        
        ///<summary>
        /// Property for property representing value of property TIME_CREATED. 
        ///</summary>
        public ulong? TIME_CREATED
        {
            get
            {
                // A value is returned only when it is boxed as ulong; it is not converted to a
                // date.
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
        /// Initializes a new instance of the <see cref="Msft_WmiProvider_AccessCheck_Post"/> class.
        ///</summary>
        public Msft_WmiProvider_AccessCheck_Post(ManagementObject obj)
        {
            // The reference is stored with no null check, so a null obj makes the first property
            // access throw NullReferenceException.
            ManagementObject = obj;
        }
        
        // Enumerator function for instances

        /// <summary>
        /// <para>Enumerates all the instances of the WMI class Msft_WmiProvider_AccessCheck_Post</para>
        /// </summary>
        /// <remarks>
        /// The return value <see cref="IList<Msft_WmiProvider_AccessCheck_Post>"/> contains the collection of all instances of type Msft_WmiProvider_AccessCheck_Post
        /// </remarks>
        public static IList<Msft_WmiProvider_AccessCheck_Post> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Filled below and returned as is, so no matches yields an empty list rather than
            // null.
            IList<Msft_WmiProvider_AccessCheck_Post> collection = new List<Msft_WmiProvider_AccessCheck_Post>();
            // Concatenates the machine name into the path: "." gives \\.\root\cimv2 on the local
            // machine, and any other name targets that host's root\cimv2.
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2"); 
			// Connects before the query so that a connection or login failure throws here; nothing
			// in the method catches it.
			mgmtScope.Connect();
			// An empty or null filter leaves the query unfiltered. Otherwise the text is appended
			// after " where " verbatim, so "Result <> 0" yields select * from
			// Msft_WmiProvider_AccessCheck_Post where Result <> 0.
			var objQuery = new ObjectQuery("select * from Msft_WmiProvider_AccessCheck_Post" + (string.IsNullOrEmpty(filter)? "" : " where " + filter));
			var options = new EnumerationOptions();
			// connectTimeout counts minutes, not seconds: a value of 5 becomes a five-minute
			// enumeration timeout, and the Connect call above does not use it.
			options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var searcher = new ManagementObjectSearcher(mgmtScope, objQuery)) {
                searcher.Options = options;
                
				// Get runs the query; disposal of the collection waits until the list has been
				// filled and returned.
				using (var results = searcher.Get()) {
					foreach (ManagementObject instance in results)
					{
						// Wraps each result without reading any of its properties.
						collection.Add(new Msft_WmiProvider_AccessCheck_Post(instance));
					}
					
					// The searcher and the collection are both disposed after this return.
					return collection;
				}
			}
        }
    }
}
