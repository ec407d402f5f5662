/*
 * Wraps one MSFT_WmiThreadPoolThreadDeleted instance from root\cimv2 and reads or writes
 * SECURITY_DESCRIPTOR, ThreadId and TIME_CREATED on the held ManagementObject by name.
 * GetInstances connects to a computer, builds a select query with an optional where clause, and
 * wraps each result. The result collection's using statement governs the foreach directly, without
 * braces, so it is disposed after the loop ends.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSFT_WmiThreadPoolThreadDeleted
    {
        // Property holds the WMI object.
        public ManagementObject ManagementObject { get; set; }

        public MSFT_WmiThreadPoolThreadDeleted(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // The raw value goes through CIM_VolatileStorage.ToNullableByteArray to fit
                // byte?[].
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }

            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        public uint? ThreadId
        {
            get
            {
                // Null is returned when ThreadId is null or not boxed as a uint.
                return ManagementObject["ThreadId"] as uint?;
            }

            set
            {
                // The value changes only in memory; no Put call saves it.
                ManagementObject["ThreadId"] = value;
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
        public static IList<MSFT_WmiThreadPoolThreadDeleted> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFT_WmiThreadPoolThreadDeleted> list = new List<MSFT_WmiThreadPoolThreadDeleted>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws when the namespace is unreachable, so no searcher is built for a
            // failed scope.
            scope.Connect();
            string query = "select * from MSFT_WmiThreadPoolThreadDeleted";
 
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, "ThreadId = 7" gives select * from MSFT_WmiThreadPoolThreadDeleted
                // where ThreadId = 7.
                query += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // connectTimeout is minutes here: the default 20 yields a twenty-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                foreach (ManagementObject item in results)
                {
                    // Without braces, the using applies to the foreach alone, giving the same
                    // scope as a braced block.
                    list.Add(new MSFT_WmiThreadPoolThreadDeleted(item));
                }
            }

            return list;
        }
    }
}
