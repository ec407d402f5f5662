/*
 * Wraps one FltIoCompletion instance from Root\WMI, exposing its pointer, context, flag and
 * function fields as nullable uint accessors and InitialTime as an untyped value, all over the
 * held ManagementObject. GetInstances connects to a machine, selects the class with an optional
 * WQL condition and returns the wrapped results in enumeration order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class FltIoCompletion
    {
        /// <summary>
        /// Every accessor indexes this object by property name, so it must be non-null before any
        /// property is read.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? CallbackDataPtr
        {
            get { return ManagementObject["CallbackDataPtr"] as uint?; }
            set { ManagementObject["CallbackDataPtr"] = value; }
        }
        public uint? FileContext
        {
            get { return ManagementObject["FileContext"] as uint?; }
            set { ManagementObject["FileContext"] = value; }
        }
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
        public object InitialTime
        {
            // Returned with no cast, so callers get whatever boxed type the object holds, or null,
            // and must check its runtime type themselves.
            get { return ManagementObject["InitialTime"]; }
            set { ManagementObject["InitialTime"] = value; }
        }
        public uint? IrpPtr
        {
            get { return ManagementObject["IrpPtr"] as uint?; }
            set { ManagementObject["IrpPtr"] = value; }
        }
        public uint? MajorFunction
        {
            // as uint? gives null if MajorFunction is boxed as a smaller unsigned type such as
            // byte, since unboxing needs the exact type.
            get { return ManagementObject["MajorFunction"] as uint?; }
            set { ManagementObject["MajorFunction"] = value; }
        }
        public uint? RoutineAddr
        {
            get { return ManagementObject["RoutineAddr"] as uint?; }
            set { ManagementObject["RoutineAddr"] = value; }
        }
        public FltIoCompletion(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<FltIoCompletion> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<FltIoCompletion> records = new System.Collections.Generic.List<FltIoCompletion>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect is called before any query exists, so connection errors surface here.
            scope.Connect();
            string selectance = @"select * from FltIoCompletion";
            // A filter such as "MajorFunction = 3" produces select * from FltIoCompletion where
            // MajorFunction = 3.
            if (!string.IsNullOrEmpty(filter))
            {
                selectance += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(
                selectance);
            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(scope, query);
            // Minute-based: connectTimeout 1 gives 00:01:00 for the searcher.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                records.Add(new FltIoCompletion(obj));
            }
            // Holds one wrapper per returned instance, or none.
            return records;
        }
    }
}
