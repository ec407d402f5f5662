/*
 * Wraps a Win32_TCPIPPrinterPort instance from root\cimv2 and maps its string, numeric and boolean
 * properties to typed accessors over a held ManagementObject. Numeric and boolean values are read
 * with nullable as casts, so a missing or differently typed value reads as null. GetInstances
 * connects to a computer, runs the class query with an optional where condition, and wraps each
 * returned object.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_TCPIPPrinterPort
    {
        /// <summary>
        /// Backing object for every accessor. Writes made through the accessors stay in memory,
        /// since nothing here calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public bool? ByteCount
        {
            // Null when the value is absent or is not stored as a boolean.
            get { return ManagementObject["ByteCount"] as bool?; }
            // Boxing a null bool? gives null, which clears the value. Otherwise a plain boxed bool
            // is stored.
            set { ManagementObject["ByteCount"] = value; }
        }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public string HostAddress
        {
            get { return ManagementObject["HostAddress"] as string; }
            set { ManagementObject["HostAddress"] = value; }
        }

        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] == null)
                    return null;
                // Runs only for a non-null value and parses it as a DMTF datetime. Malformed text
                // throws.
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            }
            set { ManagementObject["InstallDate"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public uint? PortNumber
        {
            // The as cast does not convert numeric types, so a value held as another integer type
            // reads as null rather than a number.
            get { return ManagementObject["PortNumber"] as uint?; }
            // A null uint? is stored as null. Any other value is stored as a boxed uint, the type
            // the getter's cast expects.
            set { ManagementObject["PortNumber"] = value; }
        }

        public uint? Protocol
        {
            get { return ManagementObject["Protocol"] as uint?; }
            set { ManagementObject["Protocol"] = value; }
        }

        public string Queue
        {
            get { return ManagementObject["Queue"] as string; }
            set { ManagementObject["Queue"] = value; }
        }

        public string SNMPCommunity
        {
            get { return ManagementObject["SNMPCommunity"] as string; }
            set { ManagementObject["SNMPCommunity"] = value; }
        }

        public uint? SNMPDevIndex
        {
            // Same nullable read as PortNumber: null when missing or not a uint.
            get { return ManagementObject["SNMPDevIndex"] as uint?; }
            set { ManagementObject["SNMPDevIndex"] = value; }
        }

        public bool? SNMPEnabled
        {
            get { return ManagementObject["SNMPEnabled"] as bool?; }
            set { ManagementObject["SNMPEnabled"] = value; }
        }

        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }

        public uint? Type
        {
            get { return ManagementObject["Type"] as uint?; }
            set { ManagementObject["Type"] = value; }
        }

        public Win32_TCPIPPrinterPort(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_TCPIPPrinterPort> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_TCPIPPrinterPort>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before building the query, so an unreachable host throws here and no list
            // is returned.
            scope.Connect();

            var queryStr = @"select * from Win32_TCPIPPrinterPort";
            if (!String.IsNullOrEmpty(filter))
                queryStr = queryStr + " where " + filter;
            var queryObj = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, queryObj);
            // The TimeSpan arguments are hours, minutes and seconds, so the default 20 sets a
            // 20-minute query timeout. The Connect call is not covered by it.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject result in searcher.Get())
            {
                // Adds one wrapper per returned object, so a query with no matches returns an
                // empty list.
                results.Add(new Win32_TCPIPPrinterPort(result));
            }

            return results;
        }
    }
}
