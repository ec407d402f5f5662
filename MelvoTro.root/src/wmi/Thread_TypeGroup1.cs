/*
 * Wraps Thread_TypeGroup1 instances from Root\WMI. Its numeric properties read through a stored
 * ManagementObject, each cast to either a nullable uint or a nullable byte. GetInstances connects
 * to the chosen machine, runs a select over the class with an optional where clause, and returns a
 * list with one wrapper per result. Reading any property with the wrong boxed type returns null
 * rather than throwing. Writing any property only changes the in-memory object.
 */
namespace MelvoTro.root.wmi {
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
   
    
    public class Thread_TypeGroup1 {
        
        public ManagementObject ManagementObject {get; set;}
        public System.Nullable<uint> Affinity {
            get {
                // Affinity reads as null unless the value is boxed as uint.
                return ManagementObject["Affinity"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Affinity"] = value;
            }
        }
        public System.Nullable<byte> BasePriority {
            get {
                // BasePriority is cast to byte. A value boxed as a wider integer type reads as
                // null even when it fits in a byte.
                return ManagementObject["BasePriority"] as System.Nullable<byte>;
            }
            set {
                 ManagementObject["BasePriority"] = value;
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
        public System.Nullable<byte> IoPriority {
            // IoPriority uses the same exact byte cast as BasePriority.
            get {
                return ManagementObject["IoPriority"] as System.Nullable<byte>;
            }
            set {
                 ManagementObject["IoPriority"] = value;
            }
        }
        public System.Nullable<byte> PagePriority {
            // PagePriority is read with the same nullable byte cast, with the same null result on
            // any other boxed type.
            get {
                return ManagementObject["PagePriority"] as System.Nullable<byte>;
            }
            set {
                 ManagementObject["PagePriority"] = value;
            }
        }
        public System.Nullable<uint> ProcessId {
            // ProcessId gives null when the value is missing or not a uint.
            get {
                return ManagementObject["ProcessId"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["ProcessId"] = value;
            }
        }
        public System.Nullable<uint> StackBase {
            // StackBase and StackLimit are separate 32-bit values. Nothing here checks or relates
            // them to each other.
            get {
                return ManagementObject["StackBase"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["StackBase"] = value;
            }
        }
        public System.Nullable<uint> StackLimit {
            get {
                return ManagementObject["StackLimit"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["StackLimit"] = value;
            }
        }
        public System.Nullable<uint> SubProcessTag {
            get {
                return ManagementObject["SubProcessTag"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["SubProcessTag"] = value;
            }
        }
        public System.Nullable<uint> TebBase {
            // TebBase is exposed as a 32-bit nullable uint, like the other base and limit values.
            get {
                return ManagementObject["TebBase"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["TebBase"] = value;
            }
        }
        public System.Nullable<byte> ThreadFlags {
            // ThreadFlags is the last of the byte-typed properties here.
            get {
                return ManagementObject["ThreadFlags"] as System.Nullable<byte>;
            }
            set {
                 ManagementObject["ThreadFlags"] = value;
            }
        }
        public System.Nullable<uint> TThreadId {
            // TThreadId is read as a nullable uint, under the name exactly as written.
            get {
                return ManagementObject["TThreadId"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["TThreadId"] = value;
            }
        }
        public System.Nullable<uint> UserStackBase {
            // UserStackBase and UserStackLimit are read independently as nullable uints, with no
            // check between them.
            get {
                return ManagementObject["UserStackBase"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["UserStackBase"] = value;
            }
        }
        public System.Nullable<uint> UserStackLimit {
            get {
                return ManagementObject["UserStackLimit"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["UserStackLimit"] = value;
            }
        }
        public System.Nullable<uint> Win32StartAddr {
            // Win32StartAddr follows the same nullable uint cast as the other address values.
            get {
                return ManagementObject["Win32StartAddr"] as System.Nullable<uint>;
            }
            set {
                 ManagementObject["Win32StartAddr"] = value;
            }
        }
        /// <summary>
        /// There is no null check, so a null object fails only at the first property access.
        /// </summary>
        public Thread_TypeGroup1(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the WMI class
        public static IList<Thread_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<Thread_TypeGroup1>();
            // The default "." gives \\.\Root\WMI on the local machine, and Connect raises any
            // connection failure before the query runs.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string path = "select * from Thread_TypeGroup1";
            if (!string.IsNullOrEmpty(filter)) {
                // A null or empty filter leaves the query as "select * from Thread_TypeGroup1"
                // with no where clause.
                path = path + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(path);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes argument of TimeSpan, so the timeout is in minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Every returned object is wrapped and added, so the list length equals the match
            // count, zero included.
            foreach (ManagementObject obj in searcher.Get()) {
                collection.Add(new Thread_TypeGroup1(obj));
            }
            return collection;
        }
    }
}
