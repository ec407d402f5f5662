/*
 * Wraps one WMI storage-rack instance from the Root\Microsoft\Windows\Storage namespace as typed
 * properties that read and write the named values on the held ManagementObject. GetInstances runs
 * a WQL query, optionally narrowed by a filter, and wraps each result. Getters return null for
 * absent or differently typed values.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class MSFT_StorageRack
    {
        /// <summary>
        /// This is the single source for every property; a null value makes each accessor throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            // The setter edits only the local object; nothing here commits it with Put.
            set { ManagementObject["Description"] = value; }
        }
        public String FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as String; }
            set { ManagementObject["FriendlyName"] = value; }
        }
        public UInt32? HealthStatus
        {
            get { return ManagementObject["HealthStatus"] as UInt32?; }
            set { ManagementObject["HealthStatus"] = value; }
        }
        public String Manufacturer
        {
            get { return ManagementObject["Manufacturer"] as String; }
            set { ManagementObject["Manufacturer"] = value; }
        }
        public String Model
        {
            get { return ManagementObject["Model"] as String; }
            set { ManagementObject["Model"] = value; }
        }
        public String ObjectId
        {
            get { return ManagementObject["ObjectId"] as String; }
            set { ManagementObject["ObjectId"] = value; }
        }
        public UInt32?[] OperationalStatus
        {
            // The value is converted by the shared helper, because an `as` cast cannot turn a
            // boxed UInt32[] into UInt32?[].
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); }
            set { ManagementObject["OperationalStatus"] = value; }
        }
        public String PassThroughClass
        {
            get { return ManagementObject["PassThroughClass"] as String; }
            set { ManagementObject["PassThroughClass"] = value; }
        }
        public String PassThroughIds
        {
            get { return ManagementObject["PassThroughIds"] as String; }
            set { ManagementObject["PassThroughIds"] = value; }
        }
        public String PassThroughNamespace
        {
            get { return ManagementObject["PassThroughNamespace"] as String; }
            set { ManagementObject["PassThroughNamespace"] = value; }
        }
        public String PassThroughServer
        {
            get { return ManagementObject["PassThroughServer"] as String; }
            set { ManagementObject["PassThroughServer"] = value; }
        }
        public String PhysicalLocation
        {
            get { return ManagementObject["PhysicalLocation"] as String; }
            set { ManagementObject["PhysicalLocation"] = value; }
        }
        public String SerialNumber
        {
            get { return ManagementObject["SerialNumber"] as String; }
            set { ManagementObject["SerialNumber"] = value; }
        }
        public String UniqueId
        {
            get { return ManagementObject["UniqueId"] as String; }
            set { ManagementObject["UniqueId"] = value; }
        }

        public MSFT_StorageRack(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// This lists rack instances on computerName, defaulting to the local machine "." through
        /// the path \\.\Root\Microsoft\Windows\Storage.
        /// </summary>
        public static IList<MSFT_StorageRack> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<MSFT_StorageRack>();
        
        var scope = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
        // Connect throws if the machine or namespace cannot be reached.
        scope.Connect();
        
        var queryString = "select * from MSFT_StorageRack";
		// The filter "FriendlyName = 'R1'" yields select * from MSFT_StorageRack where
		// FriendlyName = 'R1'; an empty filter adds no clause.
		if (!string.IsNullOrEmpty(filter))
			queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        // The TimeSpan is built as hours, minutes and seconds, so connectTimeout is read as
        // minutes.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        var objectCollection = searcher.Get();
        // Each result object is wrapped as it is enumerated.
        foreach(ManagementObject obj in objectCollection)
        {
            result.Add(new MSFT_StorageRack(obj));
        }
        // With no matches the list is returned empty.
        return result;
    }
    }
}
