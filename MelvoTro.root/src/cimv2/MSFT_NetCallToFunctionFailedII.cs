/*
 * Wraps one WMI instance of the MSFT_NetCallToFunctionFailedII class from root\cimv2 and reads or
 * writes its properties by name through the held ManagementObject. The static GetInstances method
 * is the way in: it connects to a machine, runs a select query and wraps each returned object.
 * Every accessor goes through the same ManagementObject property, so replacing it redirects all
 * later reads and writes.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_NetCallToFunctionFailedII
    {
        // Property holds the WMI object.
        public ManagementObject ManagementObject { get; set; }

        public MSFT_NetCallToFunctionFailedII(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public string Argument
        {
            get
            {
                // The as cast yields null both when the WMI value is null and when it is not a
                // string.
                return ManagementObject["Argument"] as string;
            }

            set
            {
                // Assigning through the indexer changes only this in-memory object; nothing here
                // calls Put, so the value is not written back to WMI.
                ManagementObject["Argument"] = value;
            }
        }

        public uint? Error
        {
            get
            {
                // The as cast returns null when the value is null or boxed as a type other than
                // uint, so callers must handle a missing Error.
                return ManagementObject["Error"] as uint?;
            }

            set
            {
                ManagementObject["Error"] = value;
            }
        }

        public string FunctionName
        {
            get
            {
                return ManagementObject["FunctionName"] as string;
            }

            set
            {
                ManagementObject["FunctionName"] = value;
            }
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // The raw value is handed to CIM_VolatileStorage.ToNullableByteArray to fit the
                // byte?[] type, and its result is returned as is.
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }

            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }

            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        // Get existing instances of this class.
        public static IList<MSFT_NetCallToFunctionFailedII> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_NetCallToFunctionFailedII> list = new List<MSFT_NetCallToFunctionFailedII>();

            // With the default computerName "." the path becomes \\.\root\cimv2, the local
            // machine; Connect throws if the namespace cannot be reached, before any query is
            // built.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from MSFT_NetCallToFunctionFailedII";
 
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim as a WQL where clause, e.g. "Error = 5"
                // gives select * from MSFT_NetCallToFunctionFailedII where Error = 5.
                query += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes, seconds, so the default 20
                // sets a 20-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                foreach (ManagementObject item in searcher.Get())
                {
                    list.Add(new MSFT_NetCallToFunctionFailedII(item));
                }
            }

            // A query that matches nothing returns an empty list, not null.
            return list;
        }
    }
}
