using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>ProcessorAcpiCsdDependency</para>
    /// <para>The ProcessorAcpiCsdDependency class provides access to information on processor _CSD objects as defined by ACPI (Advanced Configuration and Power Interface Specification).</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class ProcessorAcpiCsdDependency
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>CoordType</para>
        /// <para>Used for Platform-Wide Coordination type.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> CoordType
        {
            get { return ManagementObject["CoordType"] as System.Nullable<uint>; }
            set { ManagementObject["CoordType"] = value; }
        }
        
        /// <summary>
        /// <para>Domain</para>
        /// <para>The ACPI domain number identifies the P-State dependency domain in which this processor resides.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> Domain
        {
            get { return ManagementObject["Domain"] as System.Nullable<uint>; }
            set { ManagementObject["Domain"] = value; }
        }
        
        /// <summary>
        /// <para>Index</para>
        /// <para>Index of the object within the processor.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> Index
        {
            get { return ManagementObject["Index"] as System.Nullable<uint>; }
            set { ManagementObject["Index"] = value; }
        }
        
        /// <summary>
        /// <para>NumberOfEntries</para>
        /// <para>The total number of entries; 5.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<byte> NumberOfEntries
        {
            get { return ManagementObject["NumberOfEntries"] as System.Nullable<byte>; }
            set { ManagementObject["NumberOfEntries"] = value; }
        }
        
        /// <summary>
        /// <para>NumProcessors</para>
        /// <para>The number of processors in this platform-wide coordination grouping.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> NumProcessors
        {
            get { return ManagementObject["NumProcessors"] as System.Nullable<uint>; }
            set { ManagementObject["NumProcessors"] = value; }
        }
        
        /// <summary>
        /// <para>Reserved1</para>
        /// <para>Reserved.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> Reserved1
        {
            get { return ManagementObject["Reserved1"] as System.Nullable<uint>; }
            set { ManagementObject["Reserved1"] = value; }
        }
        
        /// <summary>
        /// <para>Reserved2</para>
        /// <para>Reserved.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<ulong> Reserved2
        {
            get { return ManagementObject["Reserved2"] as System.Nullable<ulong>; }
            set { ManagementObject["Reserved2"] = value; }
        }
        
        /// <summary>
        /// <para>Revision</para>
        /// <para>The revision of the specification.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<byte> Revision
        {
            get { return ManagementObject["Revision"] as System.Nullable<byte>; }
            set { ManagementObject["Revision"] = value; }
        }
        public ProcessorAcpiCsdDependency(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<ProcessorAcpiCsdDependency> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ProcessorAcpiCsdDependency> listOfInstances = new System.Collections.Generic.List<ProcessorAcpiCsdDependency>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from ProcessorAcpiCsdDependency" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new ProcessorAcpiCsdDependency(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
