/*
 * Wraps a WMI Win32_ProcessStartup object from root\cimv2 and exposes its settings as typed
 * properties. Each property reads or writes the object through its string indexer, keyed by the
 * property's own name. CreateInstance makes a new, uncommitted instance of the class on the given
 * machine, and GetInstances queries existing ones. Either way the properties then work on that
 * single wrapped ManagementObject, and setters change only the in-memory copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Xml.Serialization;

namespace MelvoTro
{
    public class Win32_ProcessStartup
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Numeric getters here need an exact UInt32 box and return null for any other boxed type
        /// or an unset value.
        /// </summary>
        public Nullable<UInt32> CreateFlags
        {
            get
            {
                return ManagementObject["CreateFlags"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["CreateFlags"] = value;
            }
        }

        public String[] EnvironmentVariables
        {
            get
            {
                return ManagementObject["EnvironmentVariables"] as String[];
            }

            set
            {
                ManagementObject["EnvironmentVariables"] = value;
            }
        }

        /// <summary>
        /// Unboxes only a UInt16 value and widens it, so a stored 1 returns 1u. A null value, or a
        /// value boxed as any other type, returns null.
        /// </summary>
        public Nullable<UInt32> ErrorMode
        {
            get
            {
                return ManagementObject["ErrorMode"] as Nullable<UInt16>;
            }

            set
            {
                ManagementObject["ErrorMode"] = value;
            }
        }

        public Nullable<UInt32> FillAttribute
        {
            get
            {
                return ManagementObject["FillAttribute"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["FillAttribute"] = value;
            }
        }

        public Nullable<UInt32> PriorityClass
        {
            get
            {
                return ManagementObject["PriorityClass"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["PriorityClass"] = value;
            }
        }

        /// <summary>
        /// Same widening as ErrorMode: only a UInt16 box yields a value.
        /// </summary>
        public Nullable<UInt32> ShowWindow
        {
            get
            {
                return ManagementObject["ShowWindow"] as Nullable<UInt16>;
            }

            set
            {
                ManagementObject["ShowWindow"] = value;
            }
        }

        public String Title
        {
            get
            {
                return ManagementObject["Title"] as String;
            }

            set
            {
                ManagementObject["Title"] = value;
            }
        }

        public String WinstationDesktop
        {
            get
            {
                return ManagementObject["WinstationDesktop"] as String;
            }

            set
            {
                ManagementObject["WinstationDesktop"] = value;
            }
        }

        public Nullable<UInt32> X
        {
            get
            {
                return ManagementObject["X"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["X"] = value;
            }
        }

        public Nullable<UInt32> XCountChars
        {
            get
            {
                return ManagementObject["XCountChars"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["XCountChars"] = value;
            }
        }

        public Nullable<UInt32> XSize
        {
            get
            {
                return ManagementObject["XSize"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["XSize"] = value;
            }
        }

        public Nullable<UInt32> Y
        {
            get
            {
                return ManagementObject["Y"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["Y"] = value;
            }
        }

        public Nullable<UInt32> YCountChars
        {
            get
            {
                return ManagementObject["YCountChars"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["YCountChars"] = value;
            }
        }

        public Nullable<UInt32> YSize
        {
            get
            {
                return ManagementObject["YSize"] as Nullable<UInt32>;
            }

            set
            {
                ManagementObject["YSize"] = value;
            }
        }

        /// <summary>
        /// Connects, loads the class definition and spawns a new instance from it. That instance
        /// exists only in memory; the wrapper never writes it to the machine.
        /// </summary>
        public static Win32_ProcessStartup CreateInstance(string computerName = ".")
        {
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var options = new ObjectGetOptions();
            // The path names the class itself rather than an instance, so CreateInstance works
            // from the class definition.
            var path = new ManagementPath("Win32_ProcessStartup");
            var classInstance = new System.Management.ManagementClass(scope, path, options);

            return new Win32_ProcessStartup(classInstance.CreateInstance());
        }

        public Win32_ProcessStartup(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Uses the same query sequence as the computer-system GetInstances. An optional where
        /// clause is appended verbatim, and an empty list comes back when nothing matches.
        /// </summary>
        public static IList<Win32_ProcessStartup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_ProcessStartup>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var query1 = "select * from Win32_ProcessStartup";

            if (!string.IsNullOrEmpty(filter))
            {
                query1 += " where " + filter;
            }

            var query = new ObjectQuery(query1);

            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout fills the minutes argument of TimeSpan, so the default of 20
                // gives a 20-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject mgmt in results)
                    {
                        list.Add(new Win32_ProcessStartup(mgmt));
                    }
                }
            }

            return list;
        }
    }
}
