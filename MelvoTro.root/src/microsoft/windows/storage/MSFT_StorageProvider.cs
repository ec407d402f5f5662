/*
 * Wraps WMI instances of the MSFT_StorageProvider class in the Root\Microsoft\Windows\Storage
 * namespace, exposing each WMI property as a typed C# property and each WMI method as a C# method.
 * GetInstances connects to that namespace on a chosen machine, runs a WQL select and wraps every
 * returned ManagementObject. Property getters read through the ManagementObject indexer with an
 * as-cast, so a null or differently typed value comes back as null. Each method wrapper fetches
 * the WMI input-parameter object by method name, fills it, calls InvokeMethod and wraps the output
 * object in a nested return-value class that reads it the same way.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	public class MSFT_StorageProvider
	{
		/// <summary>
		/// The wrapped WMI instance; every property and method below reads or invokes through it,
		/// so it must be set before use or they throw NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		public string CimServerName {
			get {
				// Indexer keys must match the WMI property name exactly; the as-cast turns a null
				// value into a null string rather than throwing.
				return ManagementObject["CimServerName"] as string;
			}
			set {
				// The setter changes only the local copy held in ManagementObject; writing it back
				// to WMI takes a separate Put call on that object.
				ManagementObject["CimServerName"] = value;
			}
		}
		public string Manufacturer {
			get {
				return ManagementObject["Manufacturer"] as string;
			}
			set {
				ManagementObject["Manufacturer"] = value;
			}
		}
		public string Name {
			get {
				return ManagementObject["Name"] as string;
			}
			set {
				ManagementObject["Name"] = value;
			}
		}
		public string ObjectId {
			get {
				return ManagementObject["ObjectId"] as string;
			}
			set {
				ManagementObject["ObjectId"] = value;
			}
		}
		public string PassThroughClass {
			get {
				return ManagementObject["PassThroughClass"] as string;
			}
			set {
				ManagementObject["PassThroughClass"] = value;
			}
		}
		public string PassThroughIds {
			get {
				return ManagementObject["PassThroughIds"] as string;
			}
			set {
				ManagementObject["PassThroughIds"] = value;
			}
		}
		public string PassThroughNamespace {
			get {
				return ManagementObject["PassThroughNamespace"] as string;
			}
			set {
				ManagementObject["PassThroughNamespace"] = value;
			}
		}
		public string PassThroughServer {
			get {
				return ManagementObject["PassThroughServer"] as string;
			}
			set {
				ManagementObject["PassThroughServer"] = value;
			}
		}
		public uint? RemoteSubsystemCacheMode {
			get {
				// Unboxing via as uint? yields null both when the property is null and when the
				// boxed value is not a uint.
				return ManagementObject["RemoteSubsystemCacheMode"] as uint?;
			}
			set {
				ManagementObject["RemoteSubsystemCacheMode"] = value;
			}
		}
		public uint?[] SupportedRemoteSubsystemCacheModes {
			get {
				// The raw array object from the indexer is handed to a shared conversion helper on
				// CIM_VolatileStorage instead of an as-cast.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedRemoteSubsystemCacheModes"]);
			}
			set {
				ManagementObject["SupportedRemoteSubsystemCacheModes"] = value;
			}
		}
		public bool? SupportsSubsystemRegistration {
			get {
				return ManagementObject["SupportsSubsystemRegistration"] as bool?;
			}
			set {
				ManagementObject["SupportsSubsystemRegistration"] = value;
			}
		}
		public uint? Type {
			get {
				return ManagementObject["Type"] as uint?;
			}
			set {
				ManagementObject["Type"] = value;
			}
		}
		public string UniqueId {
			get {
				return ManagementObject["UniqueId"] as string;
			}
			set {
				ManagementObject["UniqueId"] = value;
			}
		}
		public string URI {
			get {
				return ManagementObject["URI"] as string;
			}
			set {
				ManagementObject["URI"] = value;
			}
		}
		public string URI_IP {
			get {
				return ManagementObject["URI_IP"] as string;
			}
			set {
				ManagementObject["URI_IP"] = value;
			}
		}
		public string Version {
			get {
				return ManagementObject["Version"] as string;
			}
			set {
				ManagementObject["Version"] = value;
			}
		}
		/// <summary>
		/// Stores the given object without copying or querying it; a null obj is accepted here and
		/// fails only on first property access or method call.
		/// </summary>
		public MSFT_StorageProvider(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns an empty list, not null, when the query matches nothing. computerName "."
		/// addresses the local machine, and filter is a WQL condition written without the where
		/// keyword.
		/// </summary>
		public static IList<MSFT_StorageProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var result = new List<MSFT_StorageProvider>();

			// With the defaults the path becomes \\.\Root\Microsoft\Windows\Storage.
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\Microsoft\\Windows\\Storage");

			// Connect runs before any timeout is assigned, so connectTimeout does not bound this
			// step.
			scope.Connect();
			
			var queryString = "select * from MSFT_StorageProvider";
			if(!string.IsNullOrEmpty(filter)) {
				// The filter text is appended verbatim: filter Name='X' gives select * from
				// MSFT_StorageProvider where Name='X'. An invalid condition surfaces only when
				// searcher.Get is enumerated.
				queryString += $" where {filter}";
			}
			
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			
			// TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
			// default 20 gives a 20-minute query timeout.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// Each result is wrapped in the order WMI returns it, and the collection is enumerated
			// once.
			foreach(ManagementObject obj in searcher.Get())
			{
				result.Add(new MSFT_StorageProvider(obj));
			}
			
			return result;
		}
		/// <summary>
		/// Each argument is copied into the input-parameter object under its WMI name, nulls
		/// included. The method name passed to GetMethodParameters and InvokeMethod must be the
		/// same WMI method name.
		/// </summary>
		public MSFT_StorageProvider_DiscoverReturnValue Discover(uint? DiscoveryLevel, string RootObject, bool? RunAsJob)
		{
			var parameters = ManagementObject.GetMethodParameters("Discover");
			parameters["DiscoveryLevel"] = DiscoveryLevel;
			parameters["RootObject"] = RootObject;
			parameters["RunAsJob"] = RunAsJob;

			// InvokeMethod is called with null options and returns the output-parameter object.
			// The wrapper does not check ReturnValue, so callers read the outcome from the
			// returned object.
			return new MSFT_StorageProvider_DiscoverReturnValue(ManagementObject.InvokeMethod("Discover", parameters, null));
		}
		/// <summary>
		/// Wraps the Discover output parameters; CreatedStorageJob, ExtendedStatus and ReturnValue
		/// each read that output object by name.
		/// </summary>
		public class MSFT_StorageProvider_DiscoverReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public string CreatedStorageJob {
				get {
					return ManagementBaseObject["CreatedStorageJob"] as string;
				}
				set {
					ManagementBaseObject["CreatedStorageJob"] = value;
				}
			}
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] = value;
				}
			}
			public uint? ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as uint?;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public MSFT_StorageProvider_DiscoverReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// Takes no arguments, but still fetches the input-parameter object because InvokeMethod is
		/// called in its parameters-object form.
		/// </summary>
		public MSFT_StorageProvider_GetSecurityDescriptorReturnValue GetSecurityDescriptor()
		{
			var parameters = ManagementObject.GetMethodParameters("GetSecurityDescriptor");

			return new MSFT_StorageProvider_GetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("GetSecurityDescriptor", parameters, null));
		}
		/// <summary>
		/// SecurityDescriptor is read as a string from the output parameters, and ReturnValue
		/// carries the method's status code.
		/// </summary>
		public class MSFT_StorageProvider_GetSecurityDescriptorReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] = value;
				}
			}
			public uint? ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as uint?;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public string SecurityDescriptor {
				get {
					return ManagementBaseObject["SecurityDescriptor"] as string;
				}
				set {
					ManagementBaseObject["SecurityDescriptor"] = value;
				}
			}
			public MSFT_StorageProvider_GetSecurityDescriptorReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// The descriptor string is passed through unchanged; the wrapper does no parsing or
		/// validation of its format.
		/// </summary>
		public MSFT_StorageProvider_SetSecurityDescriptorReturnValue SetSecurityDescriptor(string SecurityDescriptor)
		{
			var parameters = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
			parameters["SecurityDescriptor"] = SecurityDescriptor;

			return new MSFT_StorageProvider_SetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("SetSecurityDescriptor", parameters, null));
		}
		public class MSFT_StorageProvider_SetSecurityDescriptorReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] = value;
				}
			}
			public uint? ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as uint?;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public MSFT_StorageProvider_SetSecurityDescriptorReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// ComputerName and Credential both travel as plain strings in the input parameters.
		/// </summary>
		public MSFT_StorageProvider_RegisterSubsystemReturnValue RegisterSubsystem(string ComputerName, string Credential)
		{
			var parameters = ManagementObject.GetMethodParameters("RegisterSubsystem");
			parameters["ComputerName"] = ComputerName;
			parameters["Credential"] = Credential;

			return new MSFT_StorageProvider_RegisterSubsystemReturnValue(ManagementObject.InvokeMethod("RegisterSubsystem", parameters, null));
		}
		public class MSFT_StorageProvider_RegisterSubsystemReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] = value;
				}
			}
			public MSFT_StorageSubSystem RegisteredSubsystem {
				get {
					return ManagementBaseObject["RegisteredSubsystem"] as MSFT_StorageSubSystem;
				}
				set {
					ManagementBaseObject["RegisteredSubsystem"] = value;
				}
			}
			public uint? ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as uint?;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public MSFT_StorageProvider_RegisterSubsystemReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// The wrapper copies all three arguments as given, nulls included, and does not check
		/// whether the unique id or the subsystem object identifies the target.
		/// </summary>
		public MSFT_StorageProvider_UnregisterSubsystemReturnValue UnregisterSubsystem(bool? Force, string StorageSubSystemUniqueId, MSFT_StorageSubSystem Subsystem)
		{
			var parameters = ManagementObject.GetMethodParameters("UnregisterSubsystem");
			parameters["Force"] = Force;
			parameters["StorageSubSystemUniqueId"] = StorageSubSystemUniqueId;
			parameters["Subsystem"] = Subsystem;

			return new MSFT_StorageProvider_UnregisterSubsystemReturnValue(ManagementObject.InvokeMethod("UnregisterSubsystem", parameters, null));
		}
		public class MSFT_StorageProvider_UnregisterSubsystemReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] = value;
				}
			}
			public uint? ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as uint?;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public MSFT_StorageProvider_UnregisterSubsystemReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// Unlike the RemoteSubsystemCacheMode property setter, which edits only the local object,
		/// this goes through the provider's SetAttributes method.
		/// </summary>
		public MSFT_StorageProvider_SetAttributesReturnValue SetAttributes(uint? RemoteSubsystemCacheMode)
		{
			var parameters = ManagementObject.GetMethodParameters("SetAttributes");
			parameters["RemoteSubsystemCacheMode"] = RemoteSubsystemCacheMode;

			return new MSFT_StorageProvider_SetAttributesReturnValue(ManagementObject.InvokeMethod("SetAttributes", parameters, null));
		}
		public class MSFT_StorageProvider_SetAttributesReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }
			public MSFT_StorageExtendedStatus ExtendedStatus {
				get {
					return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
				}
				set {
					ManagementBaseObject["ExtendedStatus"] = value;
				}
			}
			public uint? ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as uint?;
				}
				set {
					ManagementBaseObject["ReturnValue"] = value;
				}
			}
			public MSFT_StorageProvider_SetAttributesReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
	}
}
