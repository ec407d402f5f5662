/*
 * Wraps one WMI storage target-portal instance from the Root\Microsoft\Windows\Storage namespace,
 * exposing its address, port and identity values as typed properties over the held
 * ManagementObject. GetInstances queries instances, optionally with a WQL filter, and wraps each
 * one.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class MSFT_TargetPortal
    {
        public ManagementObject ManagementObject { get; set; }
        public String IPv4Address
        {
            // The address comes back as a string exactly as the provider stores it; nothing here
            // parses or validates it.
            get { return ManagementObject["IPv4Address"] as String; }
            set { ManagementObject["IPv4Address"] = value; }
        }
        public String IPv6Address
        {
            get { return ManagementObject["IPv6Address"] as String; }
            set { ManagementObject["IPv6Address"] = value; }
        }
        public String ObjectId
        {
            get { return ManagementObject["ObjectId"] as String; }
            set { ManagementObject["ObjectId"] = value; }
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
        public UInt32? PortNumber
        {
            // The port is null unless the boxed value is exactly a UInt32.
            get { return ManagementObject["PortNumber"] as UInt32?; }
            set { ManagementObject["PortNumber"] = value; }
        }
        public String SubnetMask
        {
            get { return ManagementObject["SubnetMask"] as String; }
            set { ManagementObject["SubnetMask"] = value; }
        }
        public String UniqueId
        {
            get { return ManagementObject["UniqueId"] as String; }
            set { ManagementObject["UniqueId"] = value; }
        }

        public MSFT_TargetPortal(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// This connects to the storage namespace on computerName, queries MSFT_TargetPortal with
        /// an optional where clause, and returns the wrappers in enumeration order.
        /// </summary>
        public static IList<MSFT_TargetPortal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<MSFT_TargetPortal>();
        
        var scope = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
        // Failures to connect surface as uncaught exceptions.
        scope.Connect();
        
        var queryString = "select * from MSFT_TargetPortal";
		if (!string.IsNullOrEmpty(filter))
			queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        using (var searcher = new ManagementObjectSearcher(scope, query))
        {
            // connectTimeout is in minutes; the default allows 20 minutes for the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var objectCollection = searcher.Get())
            {
                foreach(ManagementObject obj in objectCollection)
                {
                    result.Add(new MSFT_TargetPortal(obj));
                }
            }
        }
        // An empty list, not null, is returned when no portal matches.
        return result;
    }
    }
}
