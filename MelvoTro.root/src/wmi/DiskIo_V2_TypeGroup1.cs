/*
 * Wraps DiskIo_V2_TypeGroup1 instances from Root\WMI, exposing ByteOffset, DiskNumber, FileObject,
 * Flags, HighResResponseTime, Irp, IrpFlags, Reserved and TransferSize as nullable numbers.
 * GetInstances connects, queries with an optional condition and wraps each result. Every property
 * is a direct read or write of the same-named value on the wrapped object.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
    public class DiskIo_V2_TypeGroup1
	{
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// ByteOffset and HighResResponseTime are read as ulong. The cast yields null if the stored
        /// value is boxed as a different type, such as uint.
        /// </summary>
        public ulong? ByteOffset
		{
            get { return ManagementObject["ByteOffset"] as ulong?; }
            set { ManagementObject["ByteOffset"] = value; }
            
        }
        
        public uint? DiskNumber
		{
            get { return ManagementObject["DiskNumber"] as uint?; }
            set { ManagementObject["DiskNumber"] = value; }
            
        }
        
        /// <summary>
        /// FileObject, Irp and IrpFlags are read as 32-bit uint. A value stored as a 64-bit number
        /// therefore reads as null here instead of being truncated.
        /// </summary>
        public uint? FileObject
		{
            get { return ManagementObject["FileObject"] as uint?; }
            set { ManagementObject["FileObject"] = value; }
            
        }

        public uint? Flags
		{
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
            
        }

        public ulong? HighResResponseTime
		{
            get { return ManagementObject["HighResResponseTime"] as ulong?; }
            set { ManagementObject["HighResResponseTime"] = value; }
            
        }
        
        public uint? Irp
		{
            get { return ManagementObject["Irp"] as uint?; }
            set { ManagementObject["Irp"] = value; }
            
        }
        public uint? IrpFlags
		{
            get { return ManagementObject["IrpFlags"] as uint?; }
            set { ManagementObject["IrpFlags"] = value; }
            
        }
        public uint? Reserved
		{
            get { return ManagementObject["Reserved"] as uint?; }
            set { ManagementObject["Reserved"] = value; }
            
        }
        public uint? TransferSize
		{
            get { return ManagementObject["TransferSize"] as uint?; }
            set { ManagementObject["TransferSize"] = value; }
            
        }
        public DiskIo_V2_TypeGroup1(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<DiskIo_V2_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<DiskIo_V2_TypeGroup1>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from DiskIo_V2_TypeGroup1";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is inserted verbatim, so it must be a WQL condition without the where
                // keyword, for example "DiskNumber = 0".
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // Options.Timeout is set on the search, not on the Connect call above, so this minutes
            // value limits only the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                collection.Add(new DiskIo_V2_TypeGroup1(result));
            }
            return collection;
        }
    }
}
