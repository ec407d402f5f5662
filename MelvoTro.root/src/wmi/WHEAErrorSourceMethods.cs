/*
 * Wraps instances of the WMI class WHEAErrorSourceMethods from Root\WMI and calls its WMI methods.
 * GetInstances queries and wraps instances as the other wrappers do. Each instance method fetches
 * the method's input-parameter object, fills it, runs InvokeMethod on the wrapped ManagementObject
 * and reads the output object. Two methods return nested wrappers over the whole output object,
 * and three return only its Status value. Every method acts on the instance held in
 * ManagementObject, so a wrapper around a real instance, such as one from GetInstances, must come
 * first.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class WHEAErrorSourceMethods
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public WHEAErrorSourceMethods(ManagementObject obj) { ManagementObject = obj; }
        public static IList<WHEAErrorSourceMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<WHEAErrorSourceMethods> collection = new List<WHEAErrorSourceMethods>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from WHEAErrorSourceMethods";
            if (!string.IsNullOrEmpty(filter))
            {
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new WHEAErrorSourceMethods(queryObj));
            }
            return collection;
        }
        /// <summary>
        /// This method takes no arguments, so the input-parameter object is fetched and passed
        /// unchanged.
        /// </summary>
        public WHEAErrorSourceMethods_GetAllErrorSourcesRtnReturnValue GetAllErrorSourcesRtn()
        {
            ManagementBaseObject mboInput = ManagementObject.GetMethodParameters("GetAllErrorSourcesRtn");
            // Null options run the call with default invoke options. The output object is kept
            // whole so that Count, ErrorSourceArray, Length and Status can all be read.
            return new WHEAErrorSourceMethods_GetAllErrorSourcesRtnReturnValue(ManagementObject.InvokeMethod("GetAllErrorSourcesRtn", mboInput, null));
        }
        /// <summary>
        /// Exposes the output values of GetAllErrorSourcesRtn, returning the byte array as stored,
        /// with no parsing of its layout.
        /// </summary>
        public class WHEAErrorSourceMethods_GetAllErrorSourcesRtnReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? Count
            {
                get { return ManagementBaseObject["Count"] as uint?; }
                set { ManagementBaseObject["Count"] = value; }
            }
            public byte[] ErrorSourceArray
            {
                // Returns byte[] rather than byte?[], and is null unless the value is boxed as a
                // byte array.
                get { return ManagementBaseObject["ErrorSourceArray"] as byte[]; }
                set { ManagementBaseObject["ErrorSourceArray"] = value; }
            }
            public uint? Length
            {
                get { return ManagementBaseObject["Length"] as uint?; }
                set { ManagementBaseObject["Length"] = value; }
            }
            public uint? Status
            {
                get { return ManagementBaseObject["Status"] as uint?; }
                set { ManagementBaseObject["Status"] = value; }
            }
            public WHEAErrorSourceMethods_GetAllErrorSourcesRtnReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        public WHEAErrorSourceMethods_GetErrorSourceInfoRtnReturnValue GetErrorSourceInfoRtn(uint? ErrorSourceId)
        {
            ManagementBaseObject mboInput = ManagementObject.GetMethodParameters("GetErrorSourceInfoRtn");
            // A null ErrorSourceId is stored as a null input value, since no check is made here.
            mboInput["ErrorSourceId"] = ErrorSourceId;
            return new WHEAErrorSourceMethods_GetErrorSourceInfoRtnReturnValue(ManagementObject.InvokeMethod("GetErrorSourceInfoRtn", mboInput, null));
        }
        /// <summary>
        /// Exposes the output of GetErrorSourceInfoRtn: the ErrorSourceInfo bytes together with
        /// their Length and Status.
        /// </summary>
        public class WHEAErrorSourceMethods_GetErrorSourceInfoRtnReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public byte[] ErrorSourceInfo
            {
                get { return ManagementBaseObject["ErrorSourceInfo"] as byte[]; }
                set { ManagementBaseObject["ErrorSourceInfo"] = value; }
            }
            public uint? Length
            {
                get { return ManagementBaseObject["Length"] as uint?; }
                set { ManagementBaseObject["Length"] = value; }
            }
            public uint? Status
            {
                get { return ManagementBaseObject["Status"] as uint?; }
                set { ManagementBaseObject["Status"] = value; }
            }
            /// <summary>
            /// The setters here change only this output object, not the WMI instance.
            /// </summary>
            public WHEAErrorSourceMethods_GetErrorSourceInfoRtnReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        public uint? SetErrorSourceInfoRtn(byte[] ErrorSourceInfo, uint? Length)
        {
            ManagementBaseObject mboInput = ManagementObject.GetMethodParameters("SetErrorSourceInfoRtn");
            // Both inputs are set on the parameter object before the call, and the array and
            // Length are passed without any check that they agree.
            mboInput["ErrorSourceInfo"] = ErrorSourceInfo;
            mboInput["Length"] = Length;
            ManagementBaseObject res = ManagementObject.InvokeMethod("SetErrorSourceInfoRtn", mboInput, null);
            // Only Status is read from the output object, and if it is not boxed as uint the
            // result is null.
            return res.Properties["Status"].Value as uint?;
        }
        public uint? EnableErrorSourceRtn(uint? ErrorSourceId)
        {
            ManagementBaseObject mboInput = ManagementObject.GetMethodParameters("EnableErrorSourceRtn");
            // This has the same shape as the disable method below: one id goes in and Status comes
            // out.
            mboInput["ErrorSourceId"] = ErrorSourceId;
            ManagementBaseObject res = ManagementObject.InvokeMethod("EnableErrorSourceRtn", mboInput, null);
            return res.Properties["Status"].Value as uint?;
        }
        public uint? DisableErrorSourceRtn(uint? ErrorSourceId)
        {
            ManagementBaseObject mboInput = ManagementObject.GetMethodParameters("DisableErrorSourceRtn");
            mboInput["ErrorSourceId"] = ErrorSourceId;
            ManagementBaseObject res = ManagementObject.InvokeMethod("DisableErrorSourceRtn", mboInput, null);
            // Returns Status alone, and no other output value is read.
            return res.Properties["Status"].Value as uint?;
        }
    }
}
