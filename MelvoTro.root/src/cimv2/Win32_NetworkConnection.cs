/*
 * Wraps a Win32_NetworkConnection instance from root\cimv2 and exposes its properties through
 * typed accessors that read and write the held ManagementObject by name. String values pass
 * through as stored. AccessMask and Persistent use nullable casts, and InstallDate is converted
 * between DateTime and DMTF text in both directions. GetInstances connects to a computer, runs a
 * WQL select with an optional where condition, and wraps each result. It disposes the searcher and
 * result collection afterwards.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_NetworkConnection
    {
        /// <summary>
        /// Every accessor depends on this being non-null. Writes change this in-memory object only,
        /// since nothing in the class calls Put.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? AccessMask
        {
            // Returns null both when the mask is absent and when the stored value is not a uint.
            // The as cast never throws.
            get { return ManagementObject["AccessMask"] as uint?; }
            // A null uint? boxes to null and clears the property. Otherwise a boxed uint is
            // stored, matching the getter's cast.
            set { ManagementObject["AccessMask"] = value; }
        }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Comment
        {
            get { return ManagementObject["Comment"] as string; }
            set { ManagementObject["Comment"] = value; }
        }

        public string ConnectionState
        {
            // Read as plain text. No mapping to an enum is done here.
            get { return ManagementObject["ConnectionState"] as string; }
            set { ManagementObject["ConnectionState"] = value; }
        }

        public string ConnectionType
        {
            get { return ManagementObject["ConnectionType"] as string; }
            set { ManagementObject["ConnectionType"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public string DisplayType
        {
            get { return ManagementObject["DisplayType"] as string; }
            set { ManagementObject["DisplayType"] = value; }
        }

        public DateTime? InstallDate
        {
            get
            {
                // Checked first so that a missing date becomes null instead of reaching
                // ToDateTime.
                if (ManagementObject["InstallDate"] == null)
                    return null;
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            }
            // Null clears the property. Any other DateTime is stored as a DMTF string, the format
            // the getter parses back.
            set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        public string LocalName
        {
            get { return ManagementObject["LocalName"] as string; }
            set { ManagementObject["LocalName"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public bool? Persistent
        {
            // A stored value that is not a boolean reads as null, the same as a missing one.
            get { return ManagementObject["Persistent"] as bool?; }
            set { ManagementObject["Persistent"] = value; }
        }

        public string ProviderName
        {
            get { return ManagementObject["ProviderName"] as string; }
            set { ManagementObject["ProviderName"] = value; }
        }

        public string RemoteName
        {
            get { return ManagementObject["RemoteName"] as string; }
            set { ManagementObject["RemoteName"] = value; }
        }

        public string RemotePath
        {
            get { return ManagementObject["RemotePath"] as string; }
            set { ManagementObject["RemotePath"] = value; }
        }

        public string ResourceType
        {
            get { return ManagementObject["ResourceType"] as string; }
            set { ManagementObject["ResourceType"] = value; }
        }

        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        public string UserName
        {
            get { return ManagementObject["UserName"] as string; }
            set { ManagementObject["UserName"] = value; }
        }

        public Win32_NetworkConnection(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_NetworkConnection> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_NetworkConnection>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before the query, so an unreachable computer throws here and returns
            // nothing.
            scope.Connect();

            var queryStr = @"select * from Win32_NetworkConnection";
            if (!String.IsNullOrEmpty(filter))
                queryStr = queryStr + " where " + filter;
            var queryObj = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, queryObj))
            {
                // The TimeSpan arguments are hours, minutes and seconds, so the default 20 becomes
                // a 20-minute limit on the search, not on Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The loop runs inside this block, so every object is wrapped before the
                // collection is disposed.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject result in collection)
                    {
                        results.Add(new Win32_NetworkConnection(result));
                    }
                }
            }

            return results;
        }
    }
}
