using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    public class Win32_SID {
        public ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// Null if the value is absent or not a string.
        /// </summary>
        public String AccountName {
            get {
                return ManagementObject["AccountName"] as String;
            }
            set {
                ManagementObject["AccountName"] = value;
            }
        }

        /// <summary>
        /// The raw property value is passed to CIM_VolatileStorage.ToNullableByteArray, so the read
        /// result depends on that helper.
        /// </summary>
        public Byte?[] BinaryRepresentation {
            get {
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["BinaryRepresentation"]);
            }
            set {
                // The Byte?[] array is assigned as given, with no reverse conversion through the
                // helper used by the getter.
                ManagementObject["BinaryRepresentation"] = value;
            }
        }

        public String ReferencedDomainName {
            get {
                return ManagementObject["ReferencedDomainName"] as String;
            }
            set {
                ManagementObject["ReferencedDomainName"] = value;
            }
        }

        public String SID {
            get {
                return ManagementObject["SID"] as String;
            }
            set {
                ManagementObject["SID"] = value;
            }
        }

        /// <summary>
        /// Non-null only when the stored value is a boxed UInt32.
        /// </summary>
        public UInt32? SidLength {
            get {
                return ManagementObject["SidLength"] as UInt32?;
            }
            set {
                ManagementObject["SidLength"] = value;
            }
        }

        public Win32_SID(ManagementObject obj) {
            ManagementObject = obj;
        }

        public static IList<Win32_SID> GetInstances(String computerName = ".", String filter = "", Int32 connectTimeout = 20) {
            var result = new List<Win32_SID>();
            var scopePath = @"\\" + computerName + @"\root\cimv2";
            var scope = new ManagementScope(scopePath);
            scope.Connect();
            var queryS = "select * from " + "Win32_SID";

            // A filter is only needed to narrow results. Null or empty selects every Win32_SID
            // instance the provider returns.
            if (!String.IsNullOrEmpty(filter)) {
                queryS += " where " + filter;
            }

            var query = new ObjectQuery(queryS);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // connectTimeout is taken as minutes, so 20 allows 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var collection = searcher.Get()) {
                    foreach (ManagementObject instance in collection) {
                        result.Add(new Win32_SID(instance));
                    }
                }
            }

            return result;
        }
    }
}
