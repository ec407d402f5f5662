/*
 * Wraps one root\wmi MSiSCSIInitiator_SessionClass instance and exposes its session data and its
 * WMI methods as typed members. GetInstances finds sessions on a machine. Each method on a wrapper
 * fetches that method's input parameter object, fills it, calls InvokeMethod on the stored
 * ManagementObject and either reads ReturnValue or wraps the whole output object in a nested
 * result class. The nested classes only read and write named fields of that output object. A
 * wrapper must hold a live instance from WMI before any method is called, because every call goes
 * through it.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:MSiSCSIInitiator_SessionClass
    ///</summary>
    public class MSiSCSIInitiator_SessionClass {
        
        /// <summary>
        ///Initializes a new instance of MSiSCSIInitiator_SessionClass, wrapping the provided class
        ///</summary>
		public MSiSCSIInitiator_SessionClass(System.Management.ManagementObject obj) {
            // Every property and method uses this object, so passing null makes them all throw a
            // NullReferenceException.
            this.ManagementObject = obj;
        }

        /// <summary>
        ///Get the underlying <see cref = "ManagementObject" /> that represents this WMI class
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// ConnectionInformation and Devices come back as raw object arrays whose elements are not
		/// wrapped. Each is null if the property is unset or not an object array.
		/// </summary>
		public object[] ConnectionInformation {
			get {
				return ManagementObject["ConnectionInformation"] as object[];
			}
			set {
				ManagementObject["ConnectionInformation"] = value;
			}
		}
		
		public object[] Devices {
			get {
				return ManagementObject["Devices"] as object[];
			}
			set {
				ManagementObject["Devices"] = value;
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
		/// ISID and TSID are converted through CIM_VolatileStorage.ToNullableByteArray on read and
		/// stored as given on write.
		/// </summary>
		public System.Nullable<byte>[] ISID {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ISID"]);
			}
			set {
				ManagementObject["ISID"] = value;
			}
		}
		
		public string SessionId {
			get {
				return ManagementObject["SessionId"] as string;
			}
			set {
				ManagementObject["SessionId"] = value;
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
		
		public string TargetNodeName {
			get {
				return ManagementObject["TargetNodeName"] as string;
			}
			set {
				ManagementObject["TargetNodeName"] = value;
			}
		}
		
		public System.Nullable<byte>[] TSID {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["TSID"]);
			}
			set {
				ManagementObject["TSID"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<MSiSCSIInitiator_SessionClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSiSCSIInitiator_SessionClass> collection = new System.Collections.Generic.List<MSiSCSIInitiator_SessionClass>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect throws if the namespace on computerName cannot be opened, so the query never
			// runs in that case.
			scope.Connect();
			string className = "MSiSCSIInitiator_SessionClass";
			string queryString = "select * from " + className;
			// A null or empty filter selects every session, and other text becomes the WHERE
			// clause unchanged.
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// The timeout is built as minutes, so the default of 20 means 20 minutes.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in searcher.Get())
				collection.Add(new MSiSCSIInitiator_SessionClass(obj));
			return collection;
        }

		
        ///<summary>
        ///Invokes the "Logout" method on a MSiSCSIInitiator_SessionClass WMI instance
        ///</summary>
		public System.Nullable<uint> Logout() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Logout");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("Logout", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
		
		/// <summary>
		/// The three arguments are copied into the input parameters by name. A null Lun sets that
		/// parameter to null. The full output object is wrapped in SendScsiInquiryReturnValue so
		/// the caller can read the response buffer, the SCSI status and the sense data, not just
		/// ReturnValue.
		/// </summary>
		public MSiSCSIInitiator_SessionClass_SendScsiInquiryReturnValue SendScsiInquiry(byte EvpdCmddt, System.Nullable<ulong> Lun, byte PageCode) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendScsiInquiry");
			inParams["EvpdCmddt"] = EvpdCmddt;
			inParams["Lun"] = Lun;
			inParams["PageCode"] = PageCode;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("SendScsiInquiry", inParams, null);
			return new MSiSCSIInitiator_SessionClass_SendScsiInquiryReturnValue(result);
			
		}
		
		/// <summary>
		/// Only the Lun parameter is set. The output object is wrapped in
		/// SendScsiReadCapacityReturnValue, whose ResponseBuffer holds the raw bytes without
		/// parsing.
		/// </summary>
		public MSiSCSIInitiator_SessionClass_SendScsiReadCapacityReturnValue SendScsiReadCapacity(System.Nullable<ulong> Lun) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendScsiReadCapacity");
			inParams["Lun"] = Lun;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("SendScsiReadCapacity", inParams, null);
			return new MSiSCSIInitiator_SessionClass_SendScsiReadCapacityReturnValue(result);
			
		}
		
		/// <summary>
		/// No input fields are filled. The output object is wrapped in
		/// SendScsiReportLunsReturnValue, and its buffers are returned as raw bytes.
		/// </summary>
		public MSiSCSIInitiator_SessionClass_SendScsiReportLunsReturnValue SendScsiReportLuns() {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SendScsiReportLuns");
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("SendScsiReportLuns", inParams, null);
			return new MSiSCSIInitiator_SessionClass_SendScsiReportLunsReturnValue(result);
			
		}
		
		/// <summary>
		/// The key, LoginOptions and TargetPortal arguments are assigned to the input parameters as
		/// the objects passed in. The output is wrapped in AddConnectionReturnValue, which exposes
		/// ReturnValue and the new UniqueConnectionId.
		/// </summary>
		public MSiSCSIInitiator_SessionClass_AddConnectionReturnValue AddConnection(System.Nullable<uint> InitiatorPortNumber, byte[] key, MSiSCSIInitiator_TargetLoginOptions LoginOptions, System.Nullable<ulong> SecurityFlags, MSiSCSIInitiator_Portal TargetPortal) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddConnection");
			inParams["InitiatorPortNumber"] = InitiatorPortNumber;
			inParams["key"] = key;
			inParams["LoginOptions"] = LoginOptions;
			inParams["SecurityFlags"] = SecurityFlags;
			inParams["TargetPortal"] = TargetPortal;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("AddConnection", inParams, null);
			return new MSiSCSIInitiator_SessionClass_AddConnectionReturnValue(result);
			
		}
		
        ///<summary>
        ///Invokes the "RemoveConnection" method on a MSiSCSIInitiator_SessionClass WMI instance
        ///</summary>
		public System.Nullable<uint> RemoveConnection(string UniqueConnectionId) {
			System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemoveConnection");
			inParams["UniqueConnectionId"] = UniqueConnectionId;
			System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("RemoveConnection", inParams, null);
			return result["ReturnValue"] as System.Nullable<uint>;
		}
	
        /// <summary>
        /// The output object of SendScsiInquiry is held here. Each property reads or writes one
        /// named field of that object.
        /// </summary>
        public class MSiSCSIInitiator_SessionClass_SendScsiInquiryReturnValue {
            
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			
			public byte[] ResponseBuffer {
				get {
					// The as byte[] cast gives null when the field is empty or not a byte array.
					return ManagementBaseObject["ResponseBuffer"] as byte[];
				}
				set {
					ManagementBaseObject["ResponseBuffer"] = value;
				}
			}
			
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			
			/// <summary>
			/// The status is a nullable byte and reads as null unless the field holds a boxed byte.
			/// </summary>
			public System.Nullable<byte> ScsiStatus {
				get {
					return ManagementBaseObject["ScsiStatus"] as System.Nullable<byte>;
				}
				set {
					ManagementBaseObject["ScsiStatus"] = value;
				}
			}
			
			public byte[] SenseBuffer {
				get {
					return ManagementBaseObject["SenseBuffer"] as byte[];
				}
				set {
					ManagementBaseObject["SenseBuffer"] = value;
				}
			}
            
            public MSiSCSIInitiator_SessionClass_SendScsiInquiryReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
	
        /// <summary>
        /// The output of SendScsiReadCapacity is wrapped here, and its fields and null behaviour
        /// match the inquiry result.
        /// </summary>
        public class MSiSCSIInitiator_SessionClass_SendScsiReadCapacityReturnValue {
            
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			
			public byte[] ResponseBuffer {
				get {
					return ManagementBaseObject["ResponseBuffer"] as byte[];
				}
				set {
					ManagementBaseObject["ResponseBuffer"] = value;
				}
			}
			
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			
			public System.Nullable<byte> ScsiStatus {
				get {
					return ManagementBaseObject["ScsiStatus"] as System.Nullable<byte>;
				}
				set {
					ManagementBaseObject["ScsiStatus"] = value;
				}
			}
			
			public byte[] SenseBuffer {
				get {
					return ManagementBaseObject["SenseBuffer"] as byte[];
				}
				set {
					ManagementBaseObject["SenseBuffer"] = value;
				}
			}
            
            public MSiSCSIInitiator_SessionClass_SendScsiReadCapacityReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
	
        /// <summary>
        /// The output of SendScsiReportLuns is wrapped here, exposing the same four fields as the
        /// other SCSI result classes.
        /// </summary>
        public class MSiSCSIInitiator_SessionClass_SendScsiReportLunsReturnValue {
            
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			
			public byte[] ResponseBuffer {
				get {
					return ManagementBaseObject["ResponseBuffer"] as byte[];
				}
				set {
					ManagementBaseObject["ResponseBuffer"] = value;
				}
			}
			
			public System.Nullable<uint> ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			
			public System.Nullable<byte> ScsiStatus {
				get {
					return ManagementBaseObject["ScsiStatus"] as System.Nullable<byte>;
				}
				set {
					ManagementBaseObject["ScsiStatus"] = value;
				}
			}
			
			public byte[] SenseBuffer {
				get {
					return ManagementBaseObject["SenseBuffer"] as byte[];
				}
				set {
					ManagementBaseObject["SenseBuffer"] = value;
				}
			}
            
            public MSiSCSIInitiator_SessionClass_SendScsiReportLunsReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
	
        /// <summary>
        /// The output of AddConnection is wrapped here. UniqueConnectionId reads null when absent
        /// or not a string.
        /// </summary>
        public class MSiSCSIInitiator_SessionClass_AddConnectionReturnValue {
            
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
            
            public MSiSCSIInitiator_SessionClass_AddConnectionReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    }
}
