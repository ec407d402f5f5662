/*
 * Wraps the storage namespace's file integrity class: instance properties read and write a held
 * ManagementObject, GetInstances queries instances with an optional where clause, and the static
 * Get, Repair and Set invoke the same-named WMI methods on the class itself. Each of those three
 * builds a class path for the chosen computer, fills the method's input parameters by name, calls
 * InvokeMethod and wraps the returned out-parameters object in a nested result class. The result
 * classes only index into that object; the Get result also turns its embedded file integrity
 * object back into this wrapper.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage {
    /// <summary>
    /// [Dynamic, Provider("MSFT_StorageWmiProvider")]<para/>
    /// [Version("1.0.0.0")]<para/>
    /// class MSFT_FileIntegrity
    /// </summary>
    public class MSFT_FileIntegrity {
        #region Properties
        /// <summary>
        /// Management object associated with an instance of this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// A missing or non-boolean Enabled value reads as null rather than false.
        /// </summary>
        public bool? Enabled {
            get {
                return ManagementObject["Enabled"] as bool?;
            }
            // Setting changes only the local object; persisting a new state goes through the
            // static Set method instead.
            set {
                ManagementObject["Enabled"] = value;
            }
        }
        
        public bool? Enforced {
            get {
                return ManagementObject["Enforced"] as bool?;
            }
            set {
                ManagementObject["Enforced"] = value;
            }
        }
        
        /// <summary>
        /// FileName is the name passed to Get, Repair and Set; here it reads as null when absent.
        /// </summary>
        public string FileName {
            get {
                return ManagementObject["FileName"] as string;
            }
            set {
                ManagementObject["FileName"] = value;
            }
        }
        #endregion
	
        #region Constructors
        /// <summary>
        /// The wrapped object is stored unchecked, so it must not be null for the properties to
        /// work.
        /// </summary>
        public MSFT_FileIntegrity(ManagementObject obj) {
            ManagementObject = obj;
        }
        #endregion
	
        #region Methods
        /// <summary>
        /// Retrieves a collection of MSFT_FileIntegrity objects.
        /// </summary>
        public static IList<MSFT_FileIntegrity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) { 
            var collection = new List<MSFT_FileIntegrity> (); 
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect(); 
            // An optional filter is joined after " where ", e.g. "FileName = 'a'" gives "select *
            // from MSFT_FileIntegrity where FileName = 'a'".
            string queryStr = "select * from MSFT_FileIntegrity";
            if (!string.IsNullOrEmpty(filter)) {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr); 
            // The timeout is in minutes: the default 20 becomes 20 minutes.
            using (var searcher = new ManagementObjectSearcher(scope, query) { 
                Options = { 
                    Timeout = new TimeSpan(0, connectTimeout, 0), 
                }, 
            }) 
            using (var results = searcher.Get()) {
                foreach (ManagementObject obj in results) {
                    collection.Add(new MSFT_FileIntegrity(obj)); 
                } 
            }
            return collection; 
        } 
        /// <summary>
        /// This operation gets the status of file integrity.
        /// </summary>
        public static MSFT_FileIntegrity_GetReturnValue Get(
                string FileName,
                string computerName = ".") {
            // The path names the class, not an instance, with the computer name inserted first;
            // "." gives \\.\Root\Microsoft\Windows\Storage:MSFT_FileIntegrity.
            var classPath = new ManagementPath(string.Format(@"\\{0}\Root\Microsoft\Windows\Storage:MSFT_FileIntegrity", computerName));
            var classInstance = new ManagementClass(classPath); 
            // GetMethodParameters returns the input-parameter object for Get, whose FileName slot
            // is filled before the call.
            var inParams = classInstance.GetMethodParameters("Get"); { 
                inParams["FileName"] = FileName; 
            } 
            // InvokeMethod runs the static WMI method with no invoke options and returns the
            // out-parameters object that the result class reads.
            return new MSFT_FileIntegrity_GetReturnValue(classInstance.InvokeMethod("Get", inParams, null)); 
        }
        /// <summary>
        /// This operation repairs file integrity errors.
        /// </summary>
        public static MSFT_FileIntegrity_RepairReturnValue Repair(
                string FileName,
                string computerName = ".") {
            var classPath = new ManagementPath(string.Format(@"\\{0}\Root\Microsoft\Windows\Storage:MSFT_FileIntegrity", computerName));
            var classInstance = new ManagementClass(classPath); 
            // Repair takes only the file name, filled into the Repair method's input parameters.
            var inParams = classInstance.GetMethodParameters("Repair"); { 
                inParams["FileName"] = FileName; 
            } 
            // The out-parameters of Repair carry a ReturnValue and ExtendedStatus, read through
            // the wrapper.
            return new MSFT_FileIntegrity_RepairReturnValue(classInstance.InvokeMethod("Repair", inParams, null)); 
        }
        /// <summary>
        /// This operation sets the status of file integrity<para/>
        /// persistence and enforcement.
        /// </summary>
        public static MSFT_FileIntegrity_SetReturnValue Set(
                bool? Enable,
                bool? Enforce,
                string FileName,
                string computerName = ".") {
            var classPath = new ManagementPath(string.Format(@"\\{0}\Root\Microsoft\Windows\Storage:MSFT_FileIntegrity", computerName));
            var classInstance = new ManagementClass(classPath); 
            var inParams = classInstance.GetMethodParameters("Set"); { 
                // Enable and Enforce are nullable, and whatever value is given, null included, is
                // passed through unchanged.
                inParams["Enable"] = Enable; 
                inParams["Enforce"] = Enforce; 
                inParams["FileName"] = FileName; 
            } 
            // The Set out-parameters are wrapped the same way as for Get and Repair.
            return new MSFT_FileIntegrity_SetReturnValue(classInstance.InvokeMethod("Set", inParams, null)); 
        }
        #endregion
	
        #region Classes
        /// <summary>
        /// The method return value.
        /// </summary>
        public class MSFT_FileIntegrity_GetReturnValue
        { 
            /// <summary>
            /// Holds the out-parameters object returned by InvokeMethod for Get.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    // Reads through an as-cast, so the result is null whenever the stored value is
                    // not an MSFT_StorageExtendedStatus.
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public MSFT_FileIntegrity FileIntegrity {
                get {
                    // FileIntegrity comes back as an embedded object; if it is missing or not a
                    // ManagementBaseObject, the property returns null.
                    var embedded = ManagementBaseObject["FileIntegrity"] as ManagementBaseObject;
                    // The embedded object goes to CIM_VolatileStorage.ToInstance with the local
                    // namespace path, whatever computer Get was called for, and the result is
                    // wrapped in a new MSFT_FileIntegrity.
                    return embedded == null ? null : new MSFT_FileIntegrity(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\Microsoft\\Windows\\Storage", embedded));
                }
                set {
                    // Stores the wrapper's underlying ManagementObject, or null when the value is
                    // null.
                    ManagementBaseObject["FileIntegrity"] = value == null ? null : value.ManagementObject;
                }
            }
            
            public uint? ReturnValue {
                get {
                    // ReturnValue is read as a nullable uint, so a missing value gives null rather
                    // than zero.
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            public MSFT_FileIntegrity_GetReturnValue(ManagementBaseObject obj)
            { 
                ManagementBaseObject = obj; 
            } 
        }

        /// <summary>
        /// The method return value.
        /// </summary>
        public class MSFT_FileIntegrity_RepairReturnValue
        { 
            /// <summary>
            /// Holds the out-parameters object returned by InvokeMethod for Repair.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public uint? ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            public MSFT_FileIntegrity_RepairReturnValue(ManagementBaseObject obj)
            { 
                ManagementBaseObject = obj; 
            } 
        }

        /// <summary>
        /// The method return value.
        /// </summary>
        public class MSFT_FileIntegrity_SetReturnValue
        { 
            /// <summary>
            /// Holds the out-parameters object returned by InvokeMethod for Set.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public uint? ReturnValue {
                // As with the other results, an absent ReturnValue comes back as null.
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            public MSFT_FileIntegrity_SetReturnValue(ManagementBaseObject obj)
            { 
                ManagementBaseObject = obj; 
            } 
        } 
        #endregion
    }
}
