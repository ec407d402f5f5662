/*
 * Wraps MSAgp_Information instances from root\WMI: GetInstances queries the namespace and wraps
 * each result. Each typed property reads or writes one named value on the wrapped ManagementObject
 * on every access, so the wrapped object is the only state.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>MSAgp_Information</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsGetInstance: False </para>
    /// </summary>
    public class MSAgp_Information
    {
        /// <summary>
        /// Every property goes through this object, so it must be non-null before any property is
        /// used; the constructor stores it without a check.
        /// </summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Active</para>
        /// <para>Boolean indicating if the instance is active or not.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<bool> Active
        {
            // The as cast yields null both when WMI returns no value and when the boxed value is
            // not exactly a bool, so callers cannot tell these cases apart.
            get { return ManagementObject["Active"] as System.Nullable<bool>; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary>
        /// <para>AgpCommand</para>
        /// <para>AgpCommand</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> AgpCommand
        {
            get { return ManagementObject["AgpCommand"] as System.Nullable<uint>; }
            set { ManagementObject["AgpCommand"] = value; }
        }
        
        /// <summary>
        /// <para>AgpStatus</para>
        /// <para>AgpStatus</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> AgpStatus
        {
            get { return ManagementObject["AgpStatus"] as System.Nullable<uint>; }
            set { ManagementObject["AgpStatus"] = value; }
        }
        
        /// <summary>
        /// <para>ApertureBase</para>
        /// <para>ApertureBase</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<ulong> ApertureBase
        {
            // ApertureBase is read as a 64-bit ulong, while ApertureLength is read as a uint. A
            // value boxed as any other numeric type comes back as null rather than being
            // converted.
            get { return ManagementObject["ApertureBase"] as System.Nullable<ulong>; }
            set { ManagementObject["ApertureBase"] = value; }
        }
        
        /// <summary>
        /// <para>ApertureLength</para>
        /// <para>ApertureLength</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> ApertureLength
        {
            get { return ManagementObject["ApertureLength"] as System.Nullable<uint>; }
            set { ManagementObject["ApertureLength"] = value; }
        }
        
        /// <summary>
        /// <para>InstanceName</para>
        /// <para>InstanceName</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            // The setter only changes the property on the wrapped object in memory; nothing in
            // this class writes it back to WMI.
            set { ManagementObject["InstanceName"] = value; }
        }
        public MSAgp_Information(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    /// <summary>
    /// Connects to \\computerName\Root\WMI before querying, so connection failures surface first.
    /// The filter text is appended verbatim after " where ". connectTimeout sets the searcher's
    /// timeout in minutes, not the connection's.
    /// </summary>
    public static System.Collections.Generic.IList<MSAgp_Information> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSAgp_Information> listOfInstances = new System.Collections.Generic.List<MSAgp_Information>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from MSAgp_Information" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new MSAgp_Information(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
