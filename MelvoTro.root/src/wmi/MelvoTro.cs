/*
 * Wraps instances of several WMI classes from the root\WMI namespace in typed C# classes, one
 * wrapper per WMI class. Each wrapper holds a single ManagementObject and exposes its properties
 * by name through that object's indexer. Reads cast each value to a nullable type, and writes put
 * the assigned value straight back into the same object. Each static GetInstances connects to the
 * namespace on the named computer, runs a select * query with an optional WQL where clause, and
 * wraps every returned object in a new instance. Character-array properties are converted by a
 * helper on CIM_VolatileStorage in the sibling cimv2 namespace, so these wrappers depend on that
 * class.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.ComponentModel;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;

	// Classes
	public class SystemConfig_V1_PhyDisk
	{
	    /// <summary>
	    /// The wrapped WMI instance that every property below reads and writes. It is public and
	    /// settable, so a wrapper can be pointed at another object. No property checks it, so a
	    /// null value makes every getter and setter throw NullReferenceException.
	    /// </summary>
	    public ManagementObject ManagementObject { get; set; }
	    
	    public char?[] BootDriveLetter
	    {
	        // Conversion of the raw value to char?[] is left to the shared helper in the cimv2
	        // namespace. This getter adds no handling of its own for a missing property.
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["BootDriveLetter"]); }
	        // A null array is stored as null. Otherwise Array.ConvertAll builds a plain char[] in
	        // which each null element becomes the default char, so {'C', null} is written as {'C',
	        // '\0'}.
	        set { ManagementObject["BootDriveLetter"] = value == null ? null : Array.ConvertAll(value, c => c.GetValueOrDefault()); }
	    }
	    
	    public uint? BytesPerSector
	    {
	        // The as uint? cast yields null when the property has no value and also when the boxed
	        // value is of another type, such as int or ushort. A null here therefore does not tell
	        // the two cases apart, and the cast never throws.
	        get { return ManagementObject["BytesPerSector"] as uint?; }
	        // Assigning null clears the property on the ManagementObject. Nothing in these
	        // wrappers calls Put, so assignments through any setter change only the in-memory
	        // object unless the caller commits it.
	        set { ManagementObject["BytesPerSector"] = value; }
	    }
	    
	    public ulong? Cylinders
	    {
	        // Read as ulong?, so only a boxed ulong comes back as a value; a uint or long stored
	        // under this name reads as null.
	        get { return ManagementObject["Cylinders"] as ulong?; }
	        set { ManagementObject["Cylinders"] = value; }
	    }
	    
	    public uint? DiskNumber
	    {
	        get { return ManagementObject["DiskNumber"] as uint?; }
	        set { ManagementObject["DiskNumber"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public char?[] Manufacturer
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["Manufacturer"]); }
	        set { ManagementObject["Manufacturer"] = value; }
	    }
	    
	    public byte? Pad
	    {
	        // Single-byte fields are read as byte?, so a value boxed as any wider integral type
	        // reads as null rather than being narrowed.
	        get { return ManagementObject["Pad"] as byte?; }
	        set { ManagementObject["Pad"] = value; }
	    }
	    
	    public uint? PartitionCount
	    {
	        get { return ManagementObject["PartitionCount"] as uint?; }
	        set { ManagementObject["PartitionCount"] = value; }
	    }
	    
	    public uint? SCSILun
	    {
	        get { return ManagementObject["SCSILun"] as uint?; }
	        set { ManagementObject["SCSILun"] = value; }
	    }
	    
	    public uint? SCSIPath
	    {
	        get { return ManagementObject["SCSIPath"] as uint?; }
	        set { ManagementObject["SCSIPath"] = value; }
	    }
	    
	    public uint? SCSIPort
	    {
	        get { return ManagementObject["SCSIPort"] as uint?; }
	        set { ManagementObject["SCSIPort"] = value; }
	    }
	    
	    public uint? SCSITarget
	    {
	        get { return ManagementObject["SCSITarget"] as uint?; }
	        set { ManagementObject["SCSITarget"] = value; }
	    }
	    
	    public uint? SectorsPerTrack
	    {
	        get { return ManagementObject["SectorsPerTrack"] as uint?; }
	        set { ManagementObject["SectorsPerTrack"] = value; }
	    }
	    
	    public char?[] Spare
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["Spare"]); }
	        set { ManagementObject["Spare"] = value; }
	    }
	    
	    public uint? TracksPerCylinder
	    {
	        get { return ManagementObject["TracksPerCylinder"] as uint?; }
	        set { ManagementObject["TracksPerCylinder"] = value; }
	    }
	    
	    public byte? WriteCacheEnabled
	    {
	        get { return ManagementObject["WriteCacheEnabled"] as byte?; }
	        set { ManagementObject["WriteCacheEnabled"] = value; }
	    }
	                
	    /// <summary>
	    /// Stores the given reference without validating it. The wrapper and the caller share the
	    /// same ManagementObject, so a change made through either is seen by both.
	    /// </summary>
	    public SystemConfig_V1_PhyDisk(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// Returns an empty list, not null, when the query matches nothing. Failures from
	    /// connecting or querying are not caught here and reach the caller.
	    /// </summary>
	    public static IList<SystemConfig_V1_PhyDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_PhyDisk> results = new List<SystemConfig_V1_PhyDisk>();
	        // With the default computerName of "." the path becomes \\.\Root\WMI, the local
	        // machine; a name such as HOST gives \\HOST\Root\WMI.
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        // Connecting before the searcher is built makes connection failures throw at this
	        // point, before the query runs.
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_PhyDisk";
	        // The filter is appended as written, so it must be a complete WQL condition. For
	        // example, "DiskNumber = 0" produces select * from SystemConfig_V1_PhyDisk where
	        // DiskNumber = 0, while null or empty keeps the unfiltered query.
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q))
	        {
	            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
	            // the default 20 gives a 20-minute limit. It is set on the searcher's options, so
	            // it bounds the search, not the Connect call above.
	            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	            // The searcher and the returned collection are disposed once every object has been
	            // wrapped. The wrapped ManagementObject instances are kept and handed to the
	            // caller inside the list.
	            using (ManagementObjectCollection found = searcher.Get())
	                foreach (ManagementObject obj in found)
	                    results.Add(new SystemConfig_V1_PhyDisk(obj));
	        }
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps SystemConfig_V1_IRQ instances. DeviceDescription and DeviceDescriptionLen are separate
	/// properties, and nothing here keeps the length in step with the string, so assigning one
	/// leaves the other unchanged.
	/// </summary>
	public class SystemConfig_V1_IRQ
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public string DeviceDescription
	    {
	        // The as string cast returns null for a missing value and for a value that is not a
	        // string, so no cast exception can occur here.
	        get { return ManagementObject["DeviceDescription"] as string; }
	        set { ManagementObject["DeviceDescription"] = value; }
	    }
	    
	    public uint? DeviceDescriptionLen
	    {
	        get { return ManagementObject["DeviceDescriptionLen"] as uint?; }
	        set { ManagementObject["DeviceDescriptionLen"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public ulong? IRQAffinity
	    {
	        // IRQAffinity is read as ulong?, so only a boxed ulong comes back as a value; a uint
	        // or long stored under this name reads as null.
	        get { return ManagementObject["IRQAffinity"] as ulong?; }
	        set { ManagementObject["IRQAffinity"] = value; }
	    }
	    
	    public uint? IRQNum
	    {
	        get { return ManagementObject["IRQNum"] as uint?; }
	        set { ManagementObject["IRQNum"] = value; }
	    }
	                
	    public SystemConfig_V1_IRQ(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// Builds select * from SystemConfig_V1_IRQ. A filter such as "IRQNum = 9" turns it into
	    /// select * from SystemConfig_V1_IRQ where IRQNum = 9.
	    /// </summary>
	    public static IList<SystemConfig_V1_IRQ> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_IRQ> results = new List<SystemConfig_V1_IRQ>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_IRQ";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        // As in the other wrappers, the default of 20 becomes a 20-minute limit on the search
	        // because the value fills the minutes slot of the TimeSpan.
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        // searcher.Get() runs the query and the loop wraps each result in turn, so the list
	        // keeps the order in which WMI returns the instances.
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new SystemConfig_V1_IRQ(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps SystemConfig_V1_CPU instances. ComputerName and DomainName are character arrays
	/// obtained through the shared cimv2 helper, and the remaining fields are nullable uint reads.
	/// </summary>
	public class SystemConfig_V1_CPU
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public uint? AllocationGranularity
	    {
	        get { return ManagementObject["AllocationGranularity"] as uint?; }
	        set { ManagementObject["AllocationGranularity"] = value; }
	    }
	    
	    public char?[] ComputerName
	    {
	        // Returns a char?[] rather than a string, so a caller wanting text must build it from
	        // the array elements.
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ComputerName"]); }
	        set { ManagementObject["ComputerName"] = value; }
	    }
	    
	    public char?[] DomainName
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DomainName"]); }
	        set { ManagementObject["DomainName"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public uint? HyperThreadingFlag
	    {
	        get { return ManagementObject["HyperThreadingFlag"] as uint?; }
	        set { ManagementObject["HyperThreadingFlag"] = value; }
	    }
	    
	    public uint? MemSize
	    {
	        get { return ManagementObject["MemSize"] as uint?; }
	        set { ManagementObject["MemSize"] = value; }
	    }
	    
	    public uint? MHz
	    {
	        get { return ManagementObject["MHz"] as uint?; }
	        set { ManagementObject["MHz"] = value; }
	    }
	    
	    public uint? NumberOfProcessors
	    {
	        get { return ManagementObject["NumberOfProcessors"] as uint?; }
	        set { ManagementObject["NumberOfProcessors"] = value; }
	    }
	    
	    public uint? PageSize
	    {
	        get { return ManagementObject["PageSize"] as uint?; }
	        set { ManagementObject["PageSize"] = value; }
	    }
	                
	    public SystemConfig_V1_CPU(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// The TimeSpan constructor makes connectTimeout a count of minutes, so passing 1 gives a
	    /// one-minute search limit and 0 gives TimeSpan.Zero.
	    /// </summary>
	    public static IList<SystemConfig_V1_CPU> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_CPU> results = new List<SystemConfig_V1_CPU>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_CPU";
	        // A filter like "NumberOfProcessors > 1" is joined after " where " exactly as given,
	        // so WQL syntax errors surface only when the query runs.
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new SystemConfig_V1_CPU(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps SystemConfig_V1_Power instances. Apart from Flags, every property is a single byte
	/// read as byte?, and each is read and written on its own with no relation enforced between
	/// them.
	/// </summary>
	public class SystemConfig_V1_Power
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public byte? Pad1
	    {
	        get { return ManagementObject["Pad1"] as byte?; }
	        set { ManagementObject["Pad1"] = value; }
	    }
	    
	    public byte? Pad2
	    {
	        get { return ManagementObject["Pad2"] as byte?; }
	        set { ManagementObject["Pad2"] = value; }
	    }
	    
	    public byte? Pad3
	    {
	        get { return ManagementObject["Pad3"] as byte?; }
	        set { ManagementObject["Pad3"] = value; }
	    }
	    
	    public byte? S1
	    {
	        get { return ManagementObject["S1"] as byte?; }
	        set { ManagementObject["S1"] = value; }
	    }
	    
	    public byte? S2
	    {
	        get { return ManagementObject["S2"] as byte?; }
	        set { ManagementObject["S2"] = value; }
	    }
	    
	    public byte? S3
	    {
	        get { return ManagementObject["S3"] as byte?; }
	        set { ManagementObject["S3"] = value; }
	    }
	    
	    public byte? S4
	    {
	        get { return ManagementObject["S4"] as byte?; }
	        set { ManagementObject["S4"] = value; }
	    }
	    
	    public byte? S5
	    {
	        get { return ManagementObject["S5"] as byte?; }
	        set { ManagementObject["S5"] = value; }
	    }
	                
	    public SystemConfig_V1_Power(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// With no filter, the query is select * from SystemConfig_V1_Power on computerName, and
	    /// the result holds one wrapper per instance found.
	    /// </summary>
	    public static IList<SystemConfig_V1_Power> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_Power> results = new List<SystemConfig_V1_Power>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_Power";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new SystemConfig_V1_Power(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps SystemConfig_V1_Video instances. Five character-array fields go through the cimv2
	/// helper and the numeric fields are uint?. The resolution, refresh and colour-depth values are
	/// independent properties, so changing one does not touch the others.
	/// </summary>
	public class SystemConfig_V1_Video
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public char?[] AdapterString
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["AdapterString"]); }
	        set { ManagementObject["AdapterString"] = value; }
	    }
	    
	    public char?[] BiosString
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["BiosString"]); }
	        set { ManagementObject["BiosString"] = value; }
	    }
	    
	    public uint? BitsPerPixel
	    {
	        get { return ManagementObject["BitsPerPixel"] as uint?; }
	        set { ManagementObject["BitsPerPixel"] = value; }
	    }
	    
	    public char?[] ChipType
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ChipType"]); }
	        set { ManagementObject["ChipType"] = value; }
	    }
	    
	    public char?[] DACType
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DACType"]); }
	        set { ManagementObject["DACType"] = value; }
	    }
	    
	    public char?[] DeviceId
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DeviceId"]); }
	        set { ManagementObject["DeviceId"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public uint? MemorySize
	    {
	        get { return ManagementObject["MemorySize"] as uint?; }
	        set { ManagementObject["MemorySize"] = value; }
	    }
	    
	    public uint? StateFlags
	    {
	        get { return ManagementObject["StateFlags"] as uint?; }
	        set { ManagementObject["StateFlags"] = value; }
	    }
	    
	    public uint? VRefresh
	    {
	        get { return ManagementObject["VRefresh"] as uint?; }
	        set { ManagementObject["VRefresh"] = value; }
	    }
	    
	    public uint? XResolution
	    {
	        get { return ManagementObject["XResolution"] as uint?; }
	        set { ManagementObject["XResolution"] = value; }
	    }
	    
	    public uint? YResolution
	    {
	        get { return ManagementObject["YResolution"] as uint?; }
	        set { ManagementObject["YResolution"] = value; }
	    }
	                
	    public SystemConfig_V1_Video(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// A filter can combine fields, for example "XResolution = 1920 and YResolution = 1080",
	    /// which is appended after where exactly as given.
	    /// </summary>
	    public static IList<SystemConfig_V1_Video> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_Video> results = new List<SystemConfig_V1_Video>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_Video";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new SystemConfig_V1_Video(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps SystemConfig_V1_Services instances. The three name fields are character arrays rather
	/// than strings, so callers must build a string from the returned char?[] themselves.
	/// </summary>
	public class SystemConfig_V1_Services
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public char?[] DisplayName
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DisplayName"]); }
	        set { ManagementObject["DisplayName"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public uint? ProcessId
	    {
	        get { return ManagementObject["ProcessId"] as uint?; }
	        set { ManagementObject["ProcessId"] = value; }
	    }
	    
	    public char?[] ProcessName
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ProcessName"]); }
	        set { ManagementObject["ProcessName"] = value; }
	    }
	    
	    public char?[] ServiceName
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ServiceName"]); }
	        set { ManagementObject["ServiceName"] = value; }
	    }
	                
	    public SystemConfig_V1_Services(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// Each call creates a new ManagementScope and connects again. No scope is cached between
	    /// calls or shared with the other wrappers' GetInstances.
	    /// </summary>
	    public static IList<SystemConfig_V1_Services> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_Services> results = new List<SystemConfig_V1_Services>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_Services";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new SystemConfig_V1_Services(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps SystemConfig_V1_PnP instances. Its text fields are plain strings, unlike the
	/// char-array fields of the disk, CPU, video, services and NIC wrappers. Each string is paired
	/// with a separate uint length field that is read and written independently.
	/// </summary>
	public class SystemConfig_V1_PnP
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public uint? DescriptionLength
	    {
	        get { return ManagementObject["DescriptionLength"] as uint?; }
	        set { ManagementObject["DescriptionLength"] = value; }
	    }
	    
	    public string DeviceDescription
	    {
	        get { return ManagementObject["DeviceDescription"] as string; }
	        set { ManagementObject["DeviceDescription"] = value; }
	    }
	    
	    public string DeviceID
	    {
	        // Read with as string, so a missing DeviceID gives null; a caller using it as a key
	        // must handle that case.
	        get { return ManagementObject["DeviceID"] as string; }
	        set { ManagementObject["DeviceID"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public string FriendlyName
	    {
	        get { return ManagementObject["FriendlyName"] as string; }
	        set { ManagementObject["FriendlyName"] = value; }
	    }
	    
	    public uint? FriendlyNameLength
	    {
	        get { return ManagementObject["FriendlyNameLength"] as uint?; }
	        set { ManagementObject["FriendlyNameLength"] = value; }
	    }
	    
	    public uint? IDLength
	    {
	        get { return ManagementObject["IDLength"] as uint?; }
	        set { ManagementObject["IDLength"] = value; }
	    }
	                
	    public SystemConfig_V1_PnP(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// Numeric conditions such as "FriendlyNameLength &gt; 0" need no quoting in the filter,
	    /// while a string value compared in WQL has to be enclosed in quotes by the caller.
	    /// </summary>
	    public static IList<SystemConfig_V1_PnP> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_PnP> results = new List<SystemConfig_V1_PnP>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_PnP";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new SystemConfig_V1_PnP(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps SystemConfig_V1_NIC instances. The server, gateway, address and mask fields are read
	/// as int?, the rest as uint? or character arrays. Each getter returns a value only when the
	/// stored boxed type matches its cast exactly.
	/// </summary>
	public class SystemConfig_V1_NIC
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public uint? Data
	    {
	        get { return ManagementObject["Data"] as uint?; }
	        set { ManagementObject["Data"] = value; }
	    }
	    
	    public int? DhcpServer
	    {
	        get { return ManagementObject["DhcpServer"] as int?; }
	        set { ManagementObject["DhcpServer"] = value; }
	    }
	    
	    public int? DnsServer1
	    {
	        get { return ManagementObject["DnsServer1"] as int?; }
	        set { ManagementObject["DnsServer1"] = value; }
	    }
	    
	    public int? DnsServer2
	    {
	        get { return ManagementObject["DnsServer2"] as int?; }
	        set { ManagementObject["DnsServer2"] = value; }
	    }
	    
	    public int? DnsServer3
	    {
	        get { return ManagementObject["DnsServer3"] as int?; }
	        set { ManagementObject["DnsServer3"] = value; }
	    }
	    
	    public int? DnsServer4
	    {
	        get { return ManagementObject["DnsServer4"] as int?; }
	        set { ManagementObject["DnsServer4"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public int? Gateway
	    {
	        get { return ManagementObject["Gateway"] as int?; }
	        set { ManagementObject["Gateway"] = value; }
	    }
	    
	    public uint? Index
	    {
	        get { return ManagementObject["Index"] as uint?; }
	        set { ManagementObject["Index"] = value; }
	    }
	    
	    public int? IpAddress
	    {
	        // The value is returned as the raw int with no conversion or formatting, so any
	        // decoding into another form is left to the caller.
	        get { return ManagementObject["IpAddress"] as int?; }
	        set { ManagementObject["IpAddress"] = value; }
	    }
	    
	    public char?[] NICName
	    {
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["NICName"]); }
	        set { ManagementObject["NICName"] = value; }
	    }
	    
	    public char?[] PhysicalAddr
	    {
	        // PhysicalAddrLen is a separate property; this getter does not use it to trim the
	        // array returned by the helper.
	        get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["PhysicalAddr"]); }
	        set { ManagementObject["PhysicalAddr"] = value; }
	    }
	    
	    public uint? PhysicalAddrLen
	    {
	        get { return ManagementObject["PhysicalAddrLen"] as uint?; }
	        set { ManagementObject["PhysicalAddrLen"] = value; }
	    }
	    
	    public int? PrimaryWinsServer
	    {
	        get { return ManagementObject["PrimaryWinsServer"] as int?; }
	        set { ManagementObject["PrimaryWinsServer"] = value; }
	    }
	    
	    public int? SecondaryWinsServer
	    {
	        get { return ManagementObject["SecondaryWinsServer"] as int?; }
	        set { ManagementObject["SecondaryWinsServer"] = value; }
	    }
	    
	    public uint? Size
	    {
	        get { return ManagementObject["Size"] as uint?; }
	        set { ManagementObject["Size"] = value; }
	    }
	    
	    public int? SubnetMask
	    {
	        get { return ManagementObject["SubnetMask"] as int?; }
	        set { ManagementObject["SubnetMask"] = value; }
	    }
	                
	    public SystemConfig_V1_NIC(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// Same steps as the other wrappers: connect to \\computerName\Root\WMI, query
	    /// SystemConfig_V1_NIC with the optional filter, and wrap each result.
	    /// </summary>
	    public static IList<SystemConfig_V1_NIC> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<SystemConfig_V1_NIC> results = new List<SystemConfig_V1_NIC>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from SystemConfig_V1_NIC";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new SystemConfig_V1_NIC(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps the Registry class in root\WMI, whose only exposed property is Flags. The same name is
	/// used as written in the query below.
	/// </summary>
	public class Registry
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	                
	    public Registry(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// This type is named Registry inside MelvoTro.root.wmi, so code that also imports
	    /// Microsoft.Win32 must qualify one of the two Registry types.
	    /// </summary>
	    public static IList<Registry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<Registry> results = new List<Registry>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from Registry";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new Registry(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps Registry_HiveDirty instances. Hive and DirtyReason are raw uint values and LinkPath is
	/// a string, and none of them is interpreted here.
	/// </summary>
	public class Registry_HiveDirty
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public uint? DirtyReason
	    {
	        get { return ManagementObject["DirtyReason"] as uint?; }
	        set { ManagementObject["DirtyReason"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	    
	    public uint? Hive
	    {
	        get { return ManagementObject["Hive"] as uint?; }
	        set { ManagementObject["Hive"] = value; }
	    }
	    
	    public string LinkPath
	    {
	        get { return ManagementObject["LinkPath"] as string; }
	        set { ManagementObject["LinkPath"] = value; }
	    }
	                
	    public Registry_HiveDirty(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// A filter such as "Hive = 1" produces select * from Registry_HiveDirty where Hive = 1. An
	    /// empty filter returns every instance.
	    /// </summary>
	    public static IList<Registry_HiveDirty> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<Registry_HiveDirty> results = new List<Registry_HiveDirty>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from Registry_HiveDirty";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new Registry_HiveDirty(obj));
	        return results;
	    }
	    
	}
	
	/// <summary>
	/// Wraps Registry_Config instances with two uint? fields, CurrentControlSet and Flags, read and
	/// written like the other numeric properties.
	/// </summary>
	public class Registry_Config
	{
	    public ManagementObject ManagementObject { get; set; }
	    
	    public uint? CurrentControlSet
	    {
	        get { return ManagementObject["CurrentControlSet"] as uint?; }
	        set { ManagementObject["CurrentControlSet"] = value; }
	    }
	    
	    public uint? Flags
	    {
	        get { return ManagementObject["Flags"] as uint?; }
	        set { ManagementObject["Flags"] = value; }
	    }
	                
	    public Registry_Config(ManagementObject obj) { ManagementObject = obj; }
	    /// <summary>
	    /// Like the other GetInstances methods here, the results are fully built before returning.
	    /// The list can be enumerated again without rerunning the query, but its values reflect the
	    /// moment of the query, and nothing here refreshes them.
	    /// </summary>
	    public static IList<Registry_Config> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
	    {
	        List<Registry_Config> results = new List<Registry_Config>();
	        ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
	        scope.Connect();
	        string query = "select * from Registry_Config";
	        if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
	        ObjectQuery q = new ObjectQuery(query);
	        ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
	        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject obj in searcher.Get())
	            results.Add(new Registry_Config(obj));
	        return results;
	    }
	    
	}
	
}
