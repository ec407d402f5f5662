/*
 * Wraps DriverMajorFunctionCall instances from Root\WMI, exposing FileObject, Flags, Irp,
 * MajorFunction, MinorFunction, RoutineAddr and UniqMatchId, all as nullable uint. GetInstances
 * connects to the machine, queries the class with an optional condition and returns one wrapper
 * per result. Each property reads and writes its same-named value on the wrapped object.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
    public class DriverMajorFunctionCall
	{
        public System.Management.ManagementObject ManagementObject { get; set; }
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
        public uint? Irp
		{
            get { return ManagementObject["Irp"] as uint?; }
            set { ManagementObject["Irp"] = value; }
            
        }
        /// <summary>
        /// MajorFunction and MinorFunction are read as uint. If the stored value is boxed as a
        /// narrower type such as byte, the as cast yields null.
        /// </summary>
        public uint? MajorFunction
		{
            get { return ManagementObject["MajorFunction"] as uint?; }
            set { ManagementObject["MajorFunction"] = value; }
            
        }
        public uint? MinorFunction
		{
            get { return ManagementObject["MinorFunction"] as uint?; }
            set { ManagementObject["MinorFunction"] = value; }
            
        }
        public uint? RoutineAddr
		{
            get { return ManagementObject["RoutineAddr"] as uint?; }
            set { ManagementObject["RoutineAddr"] = value; }
            
        }
        public uint? UniqMatchId
		{
            get { return ManagementObject["UniqMatchId"] as uint?; }
            set { ManagementObject["UniqMatchId"] = value; }
            
        }
        /// <summary>
        /// The constructor only stores the object; no values are read until a property is accessed.
        /// </summary>
        public DriverMajorFunctionCall(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<DriverMajorFunctionCall> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<DriverMajorFunctionCall>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from DriverMajorFunctionCall";
            if (!string.IsNullOrEmpty(filter))
            {
                // A condition such as "MajorFunction = 3 and Irp <> 0" is appended as given after
                // where.
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The default of 20 sets a 20-minute limit on the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                collection.Add(new DriverMajorFunctionCall(result));
            }
            return collection;
        }
    }
}
