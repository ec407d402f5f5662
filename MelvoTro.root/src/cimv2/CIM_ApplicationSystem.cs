/*
 * Wraps CIM_ApplicationSystem instances from the root\cimv2 WMI namespace as typed objects.
 * GetInstances queries a machine and wraps each returned ManagementObject. Every property then
 * reads or writes that object's same-named property through its indexer, so the wrapper holds no
 * state of its own. Setters change only the local copy, because this class never calls Put.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.ComponentModel;
using System.Web;

namespace MelvoTro.root.cimv2 {
    public class CIM_ApplicationSystem {

        /// <summary>
        /// Shared by every property, so a null value here makes each accessor throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public String Caption { get { return ManagementObject["Caption"] as String; } set { ManagementObject["Caption"] = value; } }

        public String CreationClassName { get { return ManagementObject["CreationClassName"] as String; } set { ManagementObject["CreationClassName"] = value; } }

        public String Description { get { return ManagementObject["Description"] as String; } set { ManagementObject["Description"] = value; } }

        /// <summary>
        /// WMI returns dates as DMTF strings, so the getter converts them and keeps null as null.
        /// The setter passes the DateTime? to the indexer without converting it.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as String); } else { return null; } } set { ManagementObject["InstallDate"] = value; } }

        public String Name { get { return ManagementObject["Name"] as String; } set { ManagementObject["Name"] = value; } }

        public String NameFormat { get { return ManagementObject["NameFormat"] as String; } set { ManagementObject["NameFormat"] = value; } }

        public String PrimaryOwnerContact { get { return ManagementObject["PrimaryOwnerContact"] as String; } set { ManagementObject["PrimaryOwnerContact"] = value; } }

        public String PrimaryOwnerName { get { return ManagementObject["PrimaryOwnerName"] as String; } set { ManagementObject["PrimaryOwnerName"] = value; } }

        public String[] Roles { get { return ManagementObject["Roles"] as String[]; } set { ManagementObject["Roles"] = value; } }

        public String Status { get { return ManagementObject["Status"] as String; } set { ManagementObject["Status"] = value; } }

        public CIM_ApplicationSystem(ManagementObject obj) {
            this.ManagementObject = obj;
        }



        /// <summary>
        /// Connects before querying, so an unreachable machine fails at Connect. The filter text is
        /// appended raw after where, e.g. "Name = 'x'" gives select * from CIM_ApplicationSystem
        /// where Name = 'x'. When nothing matches, the result is an empty list.
        /// </summary>
        public static IList<CIM_ApplicationSystem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<CIM_ApplicationSystem> list = new List<CIM_ApplicationSystem>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from CIM_ApplicationSystem";
            if (!String.IsNullOrEmpty(filter)) { query += " where " + filter; }
            ObjectQuery oquery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, oquery)) {
                // TimeSpan(0, m, 0) counts minutes, so the default 20 gives 20 minutes. It is
                // applied to the search, not to the connection.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get()) {
                    foreach (ManagementObject i in collection) {
                        list.Add(new CIM_ApplicationSystem(i));
                    }
                }
            }

            return list;
        }
    }
}
