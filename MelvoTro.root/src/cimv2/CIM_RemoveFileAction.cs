/*
 * Wraps one WMI instance of CIM_RemoveFileAction in root\cimv2 and exposes its string and
 * unsigned-integer properties through the ManagementObject indexer. GetInstances connects to the
 * namespace on the given machine, builds a select query with an optional where clause, and wraps
 * each result. Invoke then calls the WMI method named Invoke on one of those wrapped objects.
 * Property setters change only the in-memory object, since nothing in this class calls Put.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_RemoveFileAction
    {
        public ManagementObject ManagementObject { get; set; }
        public string ActionID
        {
            get { return ManagementObject["ActionID"] as string; }
            set { ManagementObject["ActionID"] = value; }
        }
                
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
                
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
                
        /// <summary>
        /// The 'as uint?' cast yields null both when the property is null and when its boxed value
        /// is not a uint.
        /// </summary>
        public uint? Direction
        {
            get { return ManagementObject["Direction"] as uint?; }
            set { ManagementObject["Direction"] = value; }
        }
                
        public string File
        {
            get { return ManagementObject["File"] as string; }
            set { ManagementObject["File"] = value; }
        }
                
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
                
        public string SoftwareElementID
        {
            get { return ManagementObject["SoftwareElementID"] as string; }
            set { ManagementObject["SoftwareElementID"] = value; }
        }
                
        public uint? SoftwareElementState
        {
            get { return ManagementObject["SoftwareElementState"] as uint?; }
            set { ManagementObject["SoftwareElementState"] = value; }
        }
                
        public uint? TargetOperatingSystem
        {
            get { return ManagementObject["TargetOperatingSystem"] as uint?; }
            set { ManagementObject["TargetOperatingSystem"] = value; }
        }
                
        public string Version
        {
            get { return ManagementObject["Version"] as string; }
            set { ManagementObject["Version"] = value; }
        }
        
        public CIM_RemoveFileAction(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<CIM_RemoveFileAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var col = new List<CIM_RemoveFileAction>();
            // With the default computerName "." the path is \\.\root\cimv2, the local machine,
            // while "SRV1" gives \\SRV1\root\cimv2.
            var scope = new ManagementScope(String.Format("\\\\{0}\\root\\cimv2", computerName));
            scope.Connect();
            string query = "select * from CIM_RemoveFileAction";
            // A null or empty filter leaves the query unfiltered. Otherwise the text is appended
            // verbatim, so filter "Name = 'x'" yields select * from CIM_RemoveFileAction where
            // Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            var objectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the searcher and the result collection only after every
                // item has been wrapped.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject item in results)
                        col.Add(new CIM_RemoveFileAction(item));
                }
            }
            return col;
        }

        public uint? Invoke()
        {
            // No input values are set on this parameter object before it is passed to the call.
            var inParams = ManagementObject.GetMethodParameters("Invoke");
            
            var outParams = ManagementObject.InvokeMethod("Invoke", inParams, null);
            // ReturnValue is read from the out-parameter object, and null is returned if it is
            // missing or not a uint.
            return outParams["ReturnValue"] as uint?;
        }

    }
}
