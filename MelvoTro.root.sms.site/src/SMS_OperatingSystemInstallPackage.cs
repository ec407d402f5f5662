/*
 * Wraps a configuration-management site's WMI SMS_OperatingSystemInstallPackage objects in a typed
 * class. It can query them, read and write their properties, and call their WMI methods.
 * GetInstances connects to the namespace root\sms\site_<code> on a computer, runs a WQL query and
 * wraps each returned ManagementObject. Every property then reads or writes that object's property
 * bag directly, with no local copy. Static methods bind to the WMI class itself rather than to an
 * instance. Their output parameters are returned either as a bare int? or inside small nested
 * wrapper types.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.sms.site{
    /// <summary>
    /// Thin typed view over one WMI object. Each getter reads the current value from the wrapped
    /// ManagementObject on every call, so two reads can differ if the object is refreshed in
    /// between. Setters only change the in-memory object; nothing in this class calls Put, so
    /// writes do not reach the server unless the caller commits the object itself.
    /// </summary>
    public class SMS_OperatingSystemInstallPackage
	{
		/// <summary>
		/// Backing object for every instance property and instance method. All of them dereference
		/// it without a null check, so a null here makes them throw NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
        
        
        
        
        /// <summary>
        /// Conversion pattern shared by the numeric properties: the `as UInt32?` cast returns null
        /// both when the property is absent or null and when the boxed value is of another type,
        /// such as Int32. A boxed 5u yields 5, while a boxed 5 (int) yields null instead of
        /// throwing.
        /// </summary>
        public UInt32? ActionInProgress { 
            get{ 
                return ManagementObject["ActionInProgress"] as UInt32?;
            }
            set{
                ManagementObject["ActionInProgress"] = value;
            }
        }
        
        public string AlternateContentProviders { 
            get{ 
                return ManagementObject["AlternateContentProviders"] as string;
            }
            set{
                ManagementObject["AlternateContentProviders"] = value;
            }
        }
        
        public string Description { 
            get{ 
                return ManagementObject["Description"] as string;
            }
            set{
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// Byte-array conversion is delegated to SiteServerHelper.ToNullableBytes. The setter
        /// assigns the byte?[] as given, without passing it back through that helper.
        /// </summary>
        public byte?[] ExtendedData { 
            get{ 
                return SiteServerHelper.ToNullableBytes(ManagementObject["ExtendedData"]);
            }
            set{
                ManagementObject["ExtendedData"] = value;
            }
        }
        
        /// <summary>
        /// Holds a size value kept separately from ExtendedData. Nothing here keeps the two in
        /// step, so a caller changing one must set the other itself.
        /// </summary>
        public UInt32? ExtendedDataSize { 
            get{ 
                return ManagementObject["ExtendedDataSize"] as UInt32?;
            }
            set{
                ManagementObject["ExtendedDataSize"] = value;
            }
        }
        
        public UInt32? ForcedDisconnectDelay { 
            get{ 
                return ManagementObject["ForcedDisconnectDelay"] as UInt32?;
            }
            set{
                ManagementObject["ForcedDisconnectDelay"] = value;
            }
        }
        
        /// <summary>
        /// Boolean properties follow the same pattern: `as Boolean?` gives null for a missing value
        /// or one that is not a boxed bool.
        /// </summary>
        public bool? ForcedDisconnectEnabled { 
            get{ 
                return ManagementObject["ForcedDisconnectEnabled"] as Boolean?;
            }
            set{
                ManagementObject["ForcedDisconnectEnabled"] = value;
            }
        }
        
        public UInt32? ForcedDisconnectNumRetries { 
            get{ 
                return ManagementObject["ForcedDisconnectNumRetries"] as UInt32?;
            }
            set{
                ManagementObject["ForcedDisconnectNumRetries"] = value;
            }
        }
        
        /// <summary>
        /// Same pattern as ExtendedData. IconSize is likewise a separate property that is not
        /// updated when Icon changes.
        /// </summary>
        public byte?[] Icon { 
            get{ 
                return SiteServerHelper.ToNullableBytes(ManagementObject["Icon"]);
            }
            set{
                ManagementObject["Icon"] = value;
            }
        }
        
        public UInt32? IconSize { 
            get{ 
                return ManagementObject["IconSize"] as UInt32?;
            }
            set{
                ManagementObject["IconSize"] = value;
            }
        }
        
        public bool? IgnoreAddressSchedule { 
            get{ 
                return ManagementObject["IgnoreAddressSchedule"] as Boolean?;
            }
            set{
                ManagementObject["IgnoreAddressSchedule"] = value;
            }
        }
        
        public string ImageProperty { 
            get{ 
                return ManagementObject["ImageProperty"] as string;
            }
            set{
                ManagementObject["ImageProperty"] = value;
            }
        }
        
        /// <summary>
        /// Same handling as the other byte-array properties. ISVDataSize is not derived from this
        /// array.
        /// </summary>
        public byte?[] ISVData { 
            get{ 
                return SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"]);
            }
            set{
                ManagementObject["ISVData"] = value;
            }
        }
        
        public UInt32? ISVDataSize { 
            get{ 
                return ManagementObject["ISVDataSize"] as UInt32?;
            }
            set{
                ManagementObject["ISVDataSize"] = value;
            }
        }
        
        public bool? IsVersionCompatible { 
            get{ 
                return ManagementObject["IsVersionCompatible"] as Boolean?;
            }
            set{
                ManagementObject["IsVersionCompatible"] = value;
            }
        }
        
        public string Language { 
            get{ 
                return ManagementObject["Language"] as string;
            }
            set{
                ManagementObject["Language"] = value;
            }
        }
        
        /// <summary>
        /// WMI stores datetimes as DMTF strings shaped like yyyymmddHHMMSS.mmmmmm followed by a
        /// sign and a UTC offset in minutes. The getter converts a non-null value with
        /// ManagementDateTimeConverter.ToDateTime. A non-null value that is not a string becomes
        /// null through the `as` cast, and the converter is then called with null. The setter
        /// writes null for an empty DateTime? and otherwise writes the DMTF string produced by
        /// ToDmtfDateTime.
        /// </summary>
        public DateTime? LastRefreshTime { 
            get {
                return (ManagementObject["LastRefreshTime"] != null) ? (DateTime?)ManagementDateTimeConverter.ToDateTime (ManagementObject["LastRefreshTime"] as string) : null; }
            set {
                ManagementObject["LastRefreshTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        /// <summary>
        /// String-array properties are returned as the same array instance the property bag holds.
        /// A null or non-string[] value gives null.
        /// </summary>
        public string[] LocalizedCategoryInstanceNames { 
            get{ 
                return ManagementObject["LocalizedCategoryInstanceNames"] as string[];
            }
            set{
                ManagementObject["LocalizedCategoryInstanceNames"] = value;
            }
        }
        
        public string Manufacturer { 
            get{ 
                return ManagementObject["Manufacturer"] as string;
            }
            set{
                ManagementObject["Manufacturer"] = value;
            }
        }
        
        public string MIFFilename { 
            get{ 
                return ManagementObject["MIFFilename"] as string;
            }
            set{
                ManagementObject["MIFFilename"] = value;
            }
        }
        
        public string MIFName { 
            get{ 
                return ManagementObject["MIFName"] as string;
            }
            set{
                ManagementObject["MIFName"] = value;
            }
        }
        
        public string MIFPublisher { 
            get{ 
                return ManagementObject["MIFPublisher"] as string;
            }
            set{
                ManagementObject["MIFPublisher"] = value;
            }
        }
        
        public string MIFVersion { 
            get{ 
                return ManagementObject["MIFVersion"] as string;
            }
            set{
                ManagementObject["MIFVersion"] = value;
            }
        }
        
        public string Name { 
            get{ 
                return ManagementObject["Name"] as string;
            }
            set{
                ManagementObject["Name"] = value;
            }
        }
        
        public UInt32? NumOfPrograms { 
            get{ 
                return ManagementObject["NumOfPrograms"] as UInt32?;
            }
            set{
                ManagementObject["NumOfPrograms"] = value;
            }
        }
        
        public string PackageID { 
            get{ 
                return ManagementObject["PackageID"] as string;
            }
            set{
                ManagementObject["PackageID"] = value;
            }
        }
        
        public UInt32? PackageSize { 
            get{ 
                return ManagementObject["PackageSize"] as UInt32?;
            }
            set{
                ManagementObject["PackageSize"] = value;
            }
        }
        
        /// <summary>
        /// Read and written as a plain UInt32; no range or allowed-value check is made here.
        /// </summary>
        public UInt32? PackageType { 
            get{ 
                return ManagementObject["PackageType"] as UInt32?;
            }
            set{
                ManagementObject["PackageType"] = value;
            }
        }
        
        /// <summary>
        /// Treated as a single UInt32 here. Any bit meanings are left to the caller and the server.
        /// </summary>
        public UInt32? PkgFlags { 
            get{ 
                return ManagementObject["PkgFlags"] as UInt32?;
            }
            set{
                ManagementObject["PkgFlags"] = value;
            }
        }
        
        public UInt32? PkgSourceFlag { 
            get{ 
                return ManagementObject["PkgSourceFlag"] as UInt32?;
            }
            set{
                ManagementObject["PkgSourceFlag"] = value;
            }
        }
        
        public string PkgSourcePath { 
            get{ 
                return ManagementObject["PkgSourcePath"] as string;
            }
            set{
                ManagementObject["PkgSourcePath"] = value;
            }
        }
        
        public string PreferredAddressType { 
            get{ 
                return ManagementObject["PreferredAddressType"] as string;
            }
            set{
                ManagementObject["PreferredAddressType"] = value;
            }
        }
        
        public UInt32? Priority { 
            get{ 
                return ManagementObject["Priority"] as UInt32?;
            }
            set{
                ManagementObject["Priority"] = value;
            }
        }
        
        public bool? RefreshPkgSourceFlag { 
            get{ 
                return ManagementObject["RefreshPkgSourceFlag"] as Boolean?;
            }
            set{
                ManagementObject["RefreshPkgSourceFlag"] = value;
            }
        }
        
        /// <summary>
        /// Embedded schedule objects come back as an untyped object[]. A caller has to cast the
        /// elements itself, and whatever array is assigned is stored unchanged.
        /// </summary>
        public object[] RefreshSchedule { 
            get{ 
                return ManagementObject["RefreshSchedule"] as object[];
            }
            set{
                ManagementObject["RefreshSchedule"] = value;
            }
        }
        
        public string[] SecuredScopeNames { 
            get{ 
                return ManagementObject["SecuredScopeNames"] as string[];
            }
            set{
                ManagementObject["SecuredScopeNames"] = value;
            }
        }
        
        public string SedoObjectVersion { 
            get{ 
                return ManagementObject["SedoObjectVersion"] as string;
            }
            set{
                ManagementObject["SedoObjectVersion"] = value;
            }
        }
        
        public string ShareName { 
            get{ 
                return ManagementObject["ShareName"] as string;
            }
            set{
                ManagementObject["ShareName"] = value;
            }
        }
        
        public UInt32? ShareType { 
            get{ 
                return ManagementObject["ShareType"] as UInt32?;
            }
            set{
                ManagementObject["ShareType"] = value;
            }
        }
        
        /// <summary>
        /// Same DMTF string conversion as LastRefreshTime, applied to the SourceDate property.
        /// </summary>
        public DateTime? SourceDate { 
            get {
                return (ManagementObject["SourceDate"] != null) ? (DateTime?)ManagementDateTimeConverter.ToDateTime (ManagementObject["SourceDate"] as string) : null; }
            set {
                ManagementObject["SourceDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        public string SourceSite { 
            get{ 
                return ManagementObject["SourceSite"] as string;
            }
            set{
                ManagementObject["SourceSite"] = value;
            }
        }
        
        public UInt32? SourceVersion { 
            get{ 
                return ManagementObject["SourceVersion"] as UInt32?;
            }
            set{
                ManagementObject["SourceVersion"] = value;
            }
        }
        
        public string StoredPkgPath { 
            get{ 
                return ManagementObject["StoredPkgPath"] as string;
            }
            set{
                ManagementObject["StoredPkgPath"] = value;
            }
        }
        
        public UInt32? StoredPkgVersion { 
            get{ 
                return ManagementObject["StoredPkgVersion"] as UInt32?;
            }
            set{
                ManagementObject["StoredPkgVersion"] = value;
            }
        }
        
        public string Version { 
            get{ 
                return ManagementObject["Version"] as string;
            }
            set{
                ManagementObject["Version"] = value;
            }
        }
        
        /// <summary>
        /// Stores the given object without validating it or checking its WMI class, so any
        /// ManagementObject, or null, is accepted.
        /// </summary>
        public SMS_OperatingSystemInstallPackage(ManagementObject obj)
		{
		    ManagementObject = obj;
		}
        
        /// <summary>
        /// siteCode falls back to SiteServerHelper.GetSiteCode(computerName) when empty. The
        /// default "." addresses the local machine, giving a path such as \\.\root\sms\site_ABC for
        /// site code ABC. Connect runs before the query, so an unreachable host or namespace throws
        /// here. The result is a new list that is empty, not null, when nothing matches.
        /// </summary>
        public static IList<SMS_OperatingSystemInstallPackage> GetInstances(string siteCode = "",string computerName = ".", string filter="", int connectTimeout = 20)
        { 
            var retCollection = new List<SMS_OperatingSystemInstallPackage>();
            if(string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_"+ siteCode);
            mgmtScope.Connect();
            var queryString = "select * from SMS_OperatingSystemInstallPackage";
            // The filter is appended verbatim as a WQL where clause. For example, "Name like
            // 'Win%'" gives "select * from SMS_OperatingSystemInstallPackage where Name like
            // 'Win%'". Quoting and syntax are the caller's job.
            if(!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + @" where " + filter;
            }
            var objectQuery = new ObjectQuery(queryString);
            using(var objectSearcher = new ManagementObjectSearcher(mgmtScope, objectQuery))
            {
            // connectTimeout fills the minutes slot of TimeSpan(hours, minutes, seconds), so the
            // default 20 gives a 20-minute timeout. It is set on the searcher's options, not on
            // the scope's Connect call.
            objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout,0);
            // The collection is disposed when enumeration ends. The wrapped objects added to the
            // list are still held by reference after that.
            using(var results = objectSearcher.Get())
            foreach(ManagementObject obj in results)
            { 
                retCollection.Add(new SMS_OperatingSystemInstallPackage(obj));
            }
            }
            return retCollection;
        }
        
        
        
        /// <summary>
        /// Calls the instance method on the wrapped object with its default, empty input
        /// parameters. The result is null if ReturnValue is missing or not a boxed int; a non-null
        /// value is passed through without interpretation.
        /// </summary>
        public int? RefreshPkgSource()
        { 
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RefreshPkgSource");
            System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("RefreshPkgSource", inParams, null);
            return result["ReturnValue"] as int?;
        }
        
        /// <summary>
        /// A static method, so it binds to the class path
        /// "&lt;namespace&gt;:SMS_OperatingSystemInstallPackage" rather than to an instance. Site
        /// code resolution matches GetInstances. The returned wrapper holds the output parameters
        /// object, which stays readable after the ManagementClass is disposed at the end of the
        /// using block.
        /// </summary>
        public static SMS_OperatingSystemInstallPackage.SMS_OperatingSystemInstallPackage_GetNextIDReturnValue GetNextID(string siteCode = "", string computerName = ".")
        { 
            if(string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            using(System.Management.ManagementClass classInstance = new System.Management.ManagementClass(@"\\" + computerName + @"\root\sms\site_"+ siteCode +":SMS_OperatingSystemInstallPackage"))
            { 
                System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("GetNextID");
                System.Management.ManagementBaseObject result = classInstance.InvokeMethod("GetNextID", inParams, null);
                return new SMS_OperatingSystemInstallPackage.SMS_OperatingSystemInstallPackage_GetNextIDReturnValue(result);
            }
        }
        
        
        
        /// <summary>
        /// Class-level counterpart of GetNextID. NextID is copied into the input parameters as
        /// given, so a null argument is sent as a null parameter value rather than rejected here.
        /// </summary>
        public static int? SetNextID(UInt32? NextID, string siteCode = "", string computerName = ".")
        { 
            if(string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            using(System.Management.ManagementClass classInstance = new System.Management.ManagementClass(@"\\" + computerName + @"\root\sms\site_"+ siteCode +":SMS_OperatingSystemInstallPackage"))
            { 
                System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("SetNextID");
                inParams["NextID"] = NextID;
                System.Management.ManagementBaseObject result = classInstance.InvokeMethod("SetNextID", inParams, null);
                return result["ReturnValue"] as int?;
            }
        }
        
        /// <summary>
        /// Instance method with no inputs. It reports only the raw ReturnValue and does not reload
        /// the wrapped object afterwards.
        /// </summary>
        public int? Unlock()
        { 
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Unlock");
            System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("Unlock", inParams, null);
            return result["ReturnValue"] as int?;
        }
        
        /// <summary>
        /// Passes the site code string through as the SourceSite input. This does not update the
        /// cached SourceSite property; re-reading it still shows the old value until the object is
        /// fetched again.
        /// </summary>
        public int? SetSourceSite(string SourceSite)
        { 
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSourceSite");
            inParams["SourceSite"] = SourceSite;
            System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("SetSourceSite", inParams, null);
            return result["ReturnValue"] as int?;
        }
        
        
        
        
        /// <summary>
        /// Both arrays are passed to the server untouched. Their lengths and any pairing between
        /// NALPath and SiteCode entries are not checked on this side.
        /// </summary>
        public int? AddDistributionPoints(string[] NALPath, string[] SiteCode)
        { 
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddDistributionPoints");
            inParams["NALPath"] = NALPath;
            inParams["SiteCode"] = SiteCode;
            System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("AddDistributionPoints", inParams, null);
            return result["ReturnValue"] as int?;
        }
        
        /// <summary>
        /// Like the other instance calls, this uses the wrapped object's own path, so it needs an
        /// object obtained from the server rather than one built locally without a key.
        /// </summary>
        public int? AddChangeNotification()
        { 
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddChangeNotification");
            System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("AddChangeNotification", inParams, null);
            return result["ReturnValue"] as int?;
        }
        
        /// <summary>
        /// Asks the server to reload image properties for this package. The local ImageProperty
        /// value is not re-read afterwards, so callers must fetch the object again to see any
        /// change.
        /// </summary>
        public int? ReloadImageProperties()
        { 
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ReloadImageProperties");
            System.Management.ManagementBaseObject result = ManagementObject.InvokeMethod("ReloadImageProperties", inParams, null);
            return result["ReturnValue"] as int?;
        }
        
        /// <summary>
        /// Class-level call that takes an image path and returns the server's output in a
        /// GetImagePropertiesReturnValue wrapper. Site code resolution and class binding match
        /// GetNextID.
        /// </summary>
        public static SMS_OperatingSystemInstallPackage.SMS_OperatingSystemInstallPackage_GetImagePropertiesReturnValue GetImageProperties(string SourceImagePath, string siteCode = "", string computerName = ".")
        { 
            if(string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            using(System.Management.ManagementClass classInstance = new System.Management.ManagementClass(@"\\" + computerName + @"\root\sms\site_"+ siteCode +":SMS_OperatingSystemInstallPackage"))
            { 
                System.Management.ManagementBaseObject inParams = classInstance.GetMethodParameters("GetImageProperties");
                inParams["SourceImagePath"] = SourceImagePath;
                System.Management.ManagementBaseObject result = classInstance.InvokeMethod("GetImageProperties", inParams, null);
                return new SMS_OperatingSystemInstallPackage.SMS_OperatingSystemInstallPackage_GetImagePropertiesReturnValue(result);
            }
        }
        
        /// <summary>
        /// Typed view over the output parameters of GetNextID. Reads use the same `as` casts as the
        /// outer class, so a missing or differently typed value reads as null.
        /// </summary>
        public class SMS_OperatingSystemInstallPackage_GetNextIDReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            
             /// <summary>
             /// Null when the call supplies no NextID or supplies it as something other than a
             /// boxed UInt32.
             /// </summary>
             public UInt32? NextID {
                get { 
                    return ManagementBaseObject["NextID"] as UInt32?; }
                set {
                    ManagementBaseObject["NextID"] = value; } }
		    public int? ReturnValue {
                get { 
                    return ManagementBaseObject["ReturnValue"] as int?; }
                set {
                    ManagementBaseObject["ReturnValue"] = value; } }
		    
            public SMS_OperatingSystemInstallPackage_GetNextIDReturnValue(System.Management.ManagementBaseObject obj)
		    {
		        ManagementBaseObject = obj;
		    }
        }
        
        /// <summary>
        /// Typed view over the output parameters of GetImageProperties. It exposes the returned
        /// ImageProperty text alongside the call's ReturnValue.
        /// </summary>
        public class SMS_OperatingSystemInstallPackage_GetImagePropertiesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            
             /// <summary>
             /// Holds the returned image property text as given by the server; no parsing is done
             /// here.
             /// </summary>
             public string ImageProperty {
                get { 
                    return ManagementBaseObject["ImageProperty"] as string; }
                set {
                    ManagementBaseObject["ImageProperty"] = value; } }
		    /// <summary>
		    /// Null if ReturnValue is absent or not a boxed int. Callers cannot tell those two
		    /// cases apart through this property.
		    /// </summary>
		    public int? ReturnValue {
                get { 
                    return ManagementBaseObject["ReturnValue"] as int?; }
                set {
                    ManagementBaseObject["ReturnValue"] = value; } }
		    
            public SMS_OperatingSystemInstallPackage_GetImagePropertiesReturnValue(System.Management.ManagementBaseObject obj)
		    {
		        ManagementBaseObject = obj;
		    }
        }
        
        
    }
}
