/*
 * Reads FltIoFailure instances from the Root\WMI namespace and presents their numeric values as
 * nullable uint properties over the stored ManagementObject. GetInstances connects to a local or
 * remote machine, runs a select with an optional caller-supplied where clause, and wraps each
 * returned object in a new instance. Getters return null for any value that is missing or not
 * boxed as uint, and setters change only the in-memory object.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class FltIoFailure {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> CallbackDataPtr {
            get {
                // Like every property in this class, this passes the name to the indexer and
                // applies as, so a null value or a differently boxed one reads as null.
                return ManagementObject["CallbackDataPtr"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["CallbackDataPtr"] = value;
            }
        }
        public System.Nullable<uint> FileContext {
            get {
                return ManagementObject["FileContext"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["FileContext"] = value;
            }
        }
        public System.Nullable<uint> FileObject {
            get {
                return ManagementObject["FileObject"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["FileObject"] = value;
            }
        }
        public System.Nullable<uint> Flags {
            get {
                return ManagementObject["Flags"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Flags"] = value;
            }
        }
        public System.Nullable<uint> IrpPtr {
            get {
                return ManagementObject["IrpPtr"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["IrpPtr"] = value;
            }
        }
        public System.Nullable<uint> MajorFunction {
            get {
                return ManagementObject["MajorFunction"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["MajorFunction"] = value;
            }
        }
        public System.Nullable<uint> RoutineAddr {
            get {
                return ManagementObject["RoutineAddr"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["RoutineAddr"] = value;
            }
        }
        public System.Nullable<uint> Status {
            // Status is returned as a raw nullable uint, with no interpretation applied to the
            // number.
            get {
                return ManagementObject["Status"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Status"] = value;
            }
        }
        /// <summary>
        /// The wrapper adds no state of its own beyond this reference, which every property
        /// dereferences.
        /// </summary>
        public FltIoFailure(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<FltIoFailure> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<FltIoFailure>();
            // computerName "." targets the local machine. A machine name such as "host1" gives the
            // path \\host1\Root\WMI.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from FltIoFailure";
            if (!string.IsNullOrEmpty(filter)) {
                // A null or empty filter skips the where clause, so every instance of the class is
                // returned.
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The argument fills the minutes position of TimeSpan, so the default 20 is a
            // 20-minute timeout on the search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Each returned ManagementObject is wrapped as it is enumerated, and the filled list
            // is returned; an empty result gives an empty list.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new FltIoFailure(obj));
            }
            return collection;
        }
    }
}
