/*
 * Wraps the root\wmi class MSiSCSIInitiator_TargetClass, which covers a target's name, alias,
 * flags, discovery mechanism, portal groups and login settings, and exposes its Login method.
 * GetInstances connects to Root\WMI, runs a select with an optional filter and wraps each result,
 * disposing the searcher and result collection once enumeration ends. Login converts the caller's
 * wrapper objects into their ManagementObjects before invoking the WMI method, then wraps the
 * output in LoginReturnValue, which gives the session and connection ids. Property setters change
 * only the local ManagementObject.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:MSiSCSIInitiator_TargetClass
    ///</summary>
    public class MSiSCSIInitiator_TargetClass {
        
        /// <summary>
        ///Initializes a new instance of MSiSCSIInitiator_TargetClass, wrapping the provided class
        ///</summary>
		public MSiSCSIInitiator_TargetClass(System.Management.ManagementObject obj) {
            // The stored object is not checked, so a null one makes every property and Login
            // throw.
            this.ManagementObject = obj;
        }

        /// <summary>
        ///Get the underlying <see cref = "ManagementObject" /> that represents this WMI class
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
		
		public string DiscoveryMechanism {
			get {
				return ManagementObject["DiscoveryMechanism"] as string;
			}
			set {
				ManagementObject["DiscoveryMechanism"] = value;
			}
		}
		
		public string InitiatorName {
			get {
				return ManagementObject["InitiatorName"] as string;
			}
			set {
				ManagementObject["InitiatorName"] = value;
			}
		}
		
		/// <summary>
		/// LoginOptions and Mappings are returned as the raw property values without wrapping.
		/// </summary>
		public object LoginOptions {
			get {
				return (ManagementObject["LoginOptions"]);
			}
			set {
				ManagementObject["LoginOptions"] = value;
			}
		}
		
		public object Mappings {
			get {
				return (ManagementObject["Mappings"]);
			}
			set {
				ManagementObject["Mappings"] = value;
			}
		}
		
		/// <summary>
		/// The as object[] cast gives null if the property is unset or not an object array.
		/// </summary>
		public object[] PortalGroups {
			get {
				return ManagementObject["PortalGroups"] as object[];
			}
			set {
				ManagementObject["PortalGroups"] = value;
			}
		}
		
		public System.Nullable<uint> ProtocolType {
			get {
				return ManagementObject["ProtocolType"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ProtocolType"] = value;
			}
		}
		
		public string TargetAlias {
			get {
				return ManagementObject["TargetAlias"] as string;
			}
			set {
				ManagementObject["TargetAlias"] = value;
			}
		}
		
		/// <summary>
		/// TargetFlags is returned as the raw unsigned value and is null if unset or not a boxed
		/// uint.
		/// </summary>
		public System.Nullable<uint> TargetFlags {
			get {
				return ManagementObject["TargetFlags"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["TargetFlags"] = value;
			}
		}
		
		public string TargetName {
			get {
				return ManagementObject["TargetName"] as string;
			}
			set {
				ManagementObject["TargetName"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<MSiSCSIInitiator_TargetClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSiSCSIInitiator_TargetClass> collection = new System.Collections.Generic.List<MSiSCSIInitiator_TargetClass>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect throws before any query if the machine or namespace is unreachable.
			scope.Connect();
			string className = "MSiSCSIInitiator_TargetClass";
			string queryString = "select * from " + className;
			// For example, filter "TargetName = 'x'" produces "select * from
			// MSiSCSIInitiator_TargetClass where TargetName = 'x'".
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			// The using blocks dispose the searcher and the result collection. The
			// ManagementObjects already added to the list are kept.
			using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				// The timeout is counted in minutes from connectTimeout.
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = searcher.Get()) {
					foreach (System.Management.ManagementObject obj in results)
						collection.Add(new MSiSCSIInitiator_TargetClass(obj));
				}
			}
			return collection;
        }

		
		/// <summary>
		/// Each argument is written into the input parameters by name. A null nullable argument
		/// sets its parameter to null.
		/// </summary>
		public MSiSCSIInitiator_TargetClass_LoginReturnValue Login(System.Nullable<uint> InitiatorPortNumber, System.Nullable<bool> IsInformationalSession, System.Nullable<bool> IsPersistent, byte[] key, MSiSCSIInitiator_TargetLoginOptions LoginOptions, MSiSCSIInitiator_TargetMappings[] Mappings, System.Nullable<ulong> SecurityFlags, MSiSCSIInitiator_Portal TargetPortal) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Login");
			inParams["InitiatorPortNumber"] = InitiatorPortNumber;
			inParams["IsInformationalSession"] = IsInformationalSession;
			inParams["IsPersistent"] = IsPersistent;
			inParams["key"] = key;
			// The WMI call takes the underlying ManagementObject, not the wrapper, so the wrapper
			// is unwrapped here. A null wrapper passes null.
			inParams["LoginOptions"] = LoginOptions == null ? null : LoginOptions.ManagementObject;
			// Array.ConvertAll builds a new array of each element's ManagementObject in the same
			// order. For example, two mappings give a two-element array. Every element must be
			// non-null, or the lambda throws.
			inParams["Mappings"] = Mappings == null ? null : Array.ConvertAll(Mappings, m => m.ManagementObject);
			inParams["SecurityFlags"] = SecurityFlags;
			inParams["TargetPortal"] = TargetPortal == null ? null : TargetPortal.ManagementObject;
			// InvokeMethod runs Login on this target with no extra options. Its output object is
			// wrapped below as it is returned.
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("Login", inParams, null);
			return new MSiSCSIInitiator_TargetClass_LoginReturnValue(result);
			
		}
	
        /// <summary>
        /// The output object of Login is held here, and each property reads or writes one named
        /// field of it.
        /// </summary>
        public class MSiSCSIInitiator_TargetClass_LoginReturnValue {
            
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			
			public string UniqueConnectionId {
				get {
					return ManagementBaseObject["UniqueConnectionId"] as string;
				}
				set {
					ManagementBaseObject["UniqueConnectionId"] = value;
				}
			}
			
			/// <summary>
			/// UniqueSessionId reads null when the field is absent or not a string.
			/// </summary>
			public string UniqueSessionId {
				get {
					return ManagementBaseObject["UniqueSessionId"] as string;
				}
				set {
					ManagementBaseObject["UniqueSessionId"] = value;
				}
			}
            
            public MSiSCSIInitiator_TargetClass_LoginReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    }
}
