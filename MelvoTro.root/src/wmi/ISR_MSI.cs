/*
 * Reads ISR_MSI instances from Root\WMI and presents seven of their values as properties over the
 * wrapped ManagementObject. GetInstances opens a scope on the chosen machine, runs a select with
 * an optional where clause and wraps each result. The properties then read or write by property
 * name; InitialTime is left untyped and the rest are cast to nullable uint or byte.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class ISR_MSI
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Flags
        {
            get
            {
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public object InitialTime
        {
            get
            {
                // Comes back as a plain object; callers convert it themselves.
                return ManagementObject["InitialTime"];
            }
            set
            {
                ManagementObject["InitialTime"] = value;
            }
        }
        public uint? MessageNumber
        {
            get
            {
                // Null when the value is missing or is boxed as something other than uint.
                return ManagementObject["MessageNumber"] as uint?;
            }
            set
            {
                ManagementObject["MessageNumber"] = value;
            }
        }
        public byte? Reserved
        {
            get
            {
                return ManagementObject["Reserved"] as byte?;
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
        public byte? ReturnValue
        {
            get
            {
                // The byte? cast means a value boxed as another integer type reads as null.
                return ManagementObject["ReturnValue"] as byte?;
            }
            set
            {
                ManagementObject["ReturnValue"] = value;
            }
        }
        public uint? Routine
        {
            get
            {
                return ManagementObject["Routine"] as uint?;
            }
            set
            {
                // Writes to the wrapped object in memory only.
                ManagementObject["Routine"] = value;
            }
        }
        public uint? Vector
        {
            get
            {
                return ManagementObject["Vector"] as uint?;
            }
            set
            {
                ManagementObject["Vector"] = value;
            }
        }

        public ISR_MSI(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<ISR_MSI> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ISR_MSI> ISR_MSIs = new List<ISR_MSI>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string query = "select * from ISR_MSI";
            // With the filter "Vector = 3" the query becomes select * from ISR_MSI where Vector =
            // 3; a null or empty filter leaves the plain select.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each enumerated object becomes one wrapper, so the list has exactly as many entries
            // as the query returned.
            foreach (ManagementObject itm in searcher.Get())
            {
                ISR_MSIs.Add(new ISR_MSI(itm));
            }
            return ISR_MSIs;
        }
    }
}
