/*
 * Wraps one MSSmBios_SMBiosEventlog object from Root\WMI and exposes its fields as typed nullable
 * properties that read through to that object by property name and write back to it. Scalar fields
 * are unboxed with as casts, while the two array fields go through a byte-array conversion helper
 * from the cimv2 namespace. GetInstances connects, runs a select with an optional raw where
 * clause, and wraps each result in enumeration order.
 */
using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.wmi {
// MSSmBios_SMBiosEventlog
public class MSSmBios_SMBiosEventlog
{
    /// <summary>
    /// Every property accessor dereferences this without a null check, so a null value here makes
    /// every getter and setter throw NullReferenceException.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    
    public Byte? AccessMethod
    {
        // as Byte? yields the value only when the stored object is a boxed Byte; a null property
        // and a value of another numeric type both come back as null.
        get { return  ManagementObject["AccessMethod"] as Byte?; }
        // Assigning writes only to this in-memory object, and nothing in this class calls Put, so
        // the change stays local unless the caller commits it.
        set{ ManagementObject["AccessMethod"] = value; }
    }
    public UInt32? AccessMethodAddress
    {
        get { return  ManagementObject["AccessMethodAddress"] as UInt32?; }
        set{ ManagementObject["AccessMethodAddress"] = value; }
    }
    public Boolean? Active
    {
        get { return  ManagementObject["Active"] as Boolean?; }
        set{ ManagementObject["Active"] = value; }
    }
    public String InstanceName
    {
        get { return  ManagementObject["InstanceName"] as String; }
        set{ ManagementObject["InstanceName"] = value; }
    }
    public Byte? LengthEachLogTypeDesc
    {
        get { return  ManagementObject["LengthEachLogTypeDesc"] as Byte?; }
        set{ ManagementObject["LengthEachLogTypeDesc"] = value; }
    }
    public Nullable<Byte>[] ListLogTypeDesc
    {
        // The raw property value is handed to CIM_VolatileStorage.ToNullableByteArray rather than
        // cast, so the returned array is whatever that helper produces from the WMI value.
        get { return  MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ListLogTypeDesc"]); }
        set{ ManagementObject["ListLogTypeDesc"] = value; }
    }
    public Nullable<Byte>[] LogArea
    {
        get { return  MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["LogArea"]); }
        set{ ManagementObject["LogArea"] = value; }
    }
    public UInt32? LogAreaLength
    {
        get { return  ManagementObject["LogAreaLength"] as UInt32?; }
        set{ ManagementObject["LogAreaLength"] = value; }
    }
    public UInt32? LogChangeToken
    {
        get { return  ManagementObject["LogChangeToken"] as UInt32?; }
        set{ ManagementObject["LogChangeToken"] = value; }
    }
    public UInt32? LogDataStart
    {
        get { return  ManagementObject["LogDataStart"] as UInt32?; }
        set{ ManagementObject["LogDataStart"] = value; }
    }
    public Boolean? LogHeaderDescExists
    {
        get { return  ManagementObject["LogHeaderDescExists"] as Boolean?; }
        set{ ManagementObject["LogHeaderDescExists"] = value; }
    }
    public Byte? LogHeaderFormat
    {
        get { return  ManagementObject["LogHeaderFormat"] as Byte?; }
        set{ ManagementObject["LogHeaderFormat"] = value; }
    }
    public UInt32? LogHeaderStart
    {
        get { return  ManagementObject["LogHeaderStart"] as UInt32?; }
        set{ ManagementObject["LogHeaderStart"] = value; }
    }
    public Byte? LogStatus
    {
        get { return  ManagementObject["LogStatus"] as Byte?; }
        set{ ManagementObject["LogStatus"] = value; }
    }
    public UInt32? LogTypeDescLength
    {
        get { return  ManagementObject["LogTypeDescLength"] as UInt32?; }
        set{ ManagementObject["LogTypeDescLength"] = value; }
    }
    public Byte? NumberLogTypeDesc
    {
        get { return  ManagementObject["NumberLogTypeDesc"] as Byte?; }
        set{ ManagementObject["NumberLogTypeDesc"] = value; }
    }
    public Byte? Reserved
    {
        get { return  ManagementObject["Reserved"] as Byte?; }
        set{ ManagementObject["Reserved"] = value; }
    }
        public MSSmBios_SMBiosEventlog(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSSmBios_SMBiosEventlog> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSSmBios_SMBiosEventlog> instances = new List<MSSmBios_SMBiosEventlog>();
            // A computerName of "." builds \\.\Root\WMI, the local machine; any other name is
            // inserted into the path as given.
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query is built, so an unreachable machine or namespace fails
            // here even when the query would match nothing.
            mgmtScope.Connect();
            string query = "select * from MSSmBios_SMBiosEventlog";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim: for example, "Active = TRUE" gives select *
                // from MSSmBios_SMBiosEventlog where Active = TRUE, while a null or empty filter
                // adds no clause.
                query += " where " + filter;
            }
            ObjectQuery mgmtQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(mgmtScope, mgmtQuery);
            // The second TimeSpan argument is minutes, so the default of 20 allows a 20-minute
            // query; it does not bound the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new MSSmBios_SMBiosEventlog(obj));
            }
            return instances;
        }

}
}
