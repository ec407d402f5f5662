/*
 * Provides one wrapper class per WMI system class queried from
 * Root\cimv2\Security\MicrosoftVolumeEncryption, eleven in all. Each is built the same way: a
 * public ManagementObject, typed properties that read and write that object's named properties
 * through as casts, a constructor that stores the object, and a static GetInstances that connects,
 * runs select * from the class with an optional where clause and wraps every result. The classes
 * share no state and never call each other; the only outside dependency is __Trustee.SID, which
 * hands its raw value to a helper on CIM_VolatileStorage. Property setters change only the
 * in-memory object, and no class here calls Put.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    /// <summary>
    /// Carries no typed properties, so the wrapped instance's values are read through
    /// ManagementObject by their WMI names.
    /// </summary>
    public class __SecurityRelatedClass
    {
        /// <summary>
        /// Public and settable with no null check here or in the constructor; it is the only way to
        /// reach this instance's values.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public __SecurityRelatedClass(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Connects, builds select * from __SecurityRelatedClass, optionally adds where plus
        /// filter, and wraps each returned object; the GetInstances methods of the other classes in
        /// this file follow the same steps and differ only in the class name and the wrapper type.
        /// </summary>
        public static IList<__SecurityRelatedClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__SecurityRelatedClass>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            // Connect runs before any timeout is set, so an unreachable host or namespace fails
            // here under the connection's own limits, not under connectTimeout.
            scope.Connect();
            var queryString = @"select * from __SecurityRelatedClass";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter is inserted as raw WQL after where, so filter "A = 1" produces select *
                // from __SecurityRelatedClass where A = 1; null and empty both skip the clause.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
            // minutes: the default 20 gives 00:20:00 and 1 gives 00:01:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                // Each wrapper holds the same ManagementObject reference the enumeration produced,
                // so setting a property on a result edits that object.
                results.Add(new __SecurityRelatedClass(wmiObj));
            }
            // No match gives an empty list, never null; exceptions from Connect or Get propagate
            // uncaught to the caller.
            return results;
        }
    }
    
    /// <summary>
    /// Wraps a __Trustee instance; SID, SidLength and SIDString are separate WMI properties mapped
    /// independently, so setting one through this class does not update the others.
    /// </summary>
    public class __Trustee
    {
        public ManagementObject ManagementObject { get; set; }
        public string Domain
        {
            get
            {
                return this.ManagementObject["Domain"] as string;
            }
            set
            {
                this.ManagementObject["Domain"] = value;
            }
        }
        public string Name
        {
            get
            {
                return this.ManagementObject["Name"] as string;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        /// <summary>
        /// The getter hands the raw value to CIM_VolatileStorage.ToNullableByteArray, the only
        /// cross-class call in these wrappers; the setter stores the byte?[] as given, without
        /// passing it back through any conversion.
        /// </summary>
        public byte?[] SID
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SID"]);
            }
            set
            {
                this.ManagementObject["SID"] = value;
            }
        }
        /// <summary>
        /// Read separately from SID; nothing here ties this number to the length of the SID array.
        /// </summary>
        public uint? SidLength
        {
            get
            {
                return this.ManagementObject["SidLength"] as uint?;
            }
            set
            {
                this.ManagementObject["SidLength"] = value;
            }
        }
        public string SIDString
        {
            get
            {
                return this.ManagementObject["SIDString"] as string;
            }
            set
            {
                this.ManagementObject["SIDString"] = value;
            }
        }
        /// <summary>
        /// Read as ulong?, so a value that WMI boxes as any other type, string included, reads as
        /// null rather than throwing.
        /// </summary>
        public ulong? TIME_CREATED
        {
            get
            {
                return this.ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                this.ManagementObject["TIME_CREATED"] = value;
            }
        }
        public __Trustee(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__Trustee> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__Trustee>();
            // computerName is concatenated without checks: "." gives
            // \\.\Root\cimv2\Security\MicrosoftVolumeEncryption for the local machine, and a host
            // name such as server1 gives \\server1\Root\cimv2\Security\MicrosoftVolumeEncryption.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __Trustee";
            if (!string.IsNullOrEmpty(filter))
            {
                // Because filter is spliced in unchanged, string literals inside it need WQL
                // quoting from the caller, as in Name = 'x'.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __Trustee(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Wraps a __NTLMUser9X instance; Flags, Mask and Type are read as int?, so a value WMI boxes
    /// as an unsigned or differently sized integer reads as null instead of being converted.
    /// </summary>
    public class __NTLMUser9X
    {
        public ManagementObject ManagementObject { get; set; }
        public string Authority
        {
            get
            {
                return this.ManagementObject["Authority"] as string;
            }
            set
            {
                this.ManagementObject["Authority"] = value;
            }
        }
        public int? Flags
        {
            get
            {
                return this.ManagementObject["Flags"] as int?;
            }
            set
            {
                this.ManagementObject["Flags"] = value;
            }
        }
        public int? Mask
        {
            get
            {
                return this.ManagementObject["Mask"] as int?;
            }
            set
            {
                this.ManagementObject["Mask"] = value;
            }
        }
        public string Name
        {
            get
            {
                return this.ManagementObject["Name"] as string;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        public int? Type
        {
            get
            {
                return this.ManagementObject["Type"] as int?;
            }
            set
            {
                this.ManagementObject["Type"] = value;
            }
        }
        public __NTLMUser9X(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__NTLMUser9X> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__NTLMUser9X>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __NTLMUser9X";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty string and null are treated the same here: both leave the query as a
                // plain select of every __NTLMUser9X instance.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __NTLMUser9X(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Wraps an __ACE instance; AccessMask, AceFlags and AceType are plain uint? values with no
    /// flag decoding in this class, and Trustee comes back uncast.
    /// </summary>
    public class __ACE
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? AccessMask
        {
            get
            {
                return this.ManagementObject["AccessMask"] as uint?;
            }
            set
            {
                this.ManagementObject["AccessMask"] = value;
            }
        }
        public uint? AceFlags
        {
            get
            {
                return this.ManagementObject["AceFlags"] as uint?;
            }
            set
            {
                this.ManagementObject["AceFlags"] = value;
            }
        }
        public uint? AceType
        {
            get
            {
                return this.ManagementObject["AceType"] as uint?;
            }
            set
            {
                this.ManagementObject["AceType"] = value;
            }
        }
        public string GuidInheritedObjectType
        {
            get
            {
                return this.ManagementObject["GuidInheritedObjectType"] as string;
            }
            set
            {
                this.ManagementObject["GuidInheritedObjectType"] = value;
            }
        }
        public string GuidObjectType
        {
            get
            {
                return this.ManagementObject["GuidObjectType"] as string;
            }
            set
            {
                this.ManagementObject["GuidObjectType"] = value;
            }
        }
        public ulong? TIME_CREATED
        {
            get
            {
                return this.ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                this.ManagementObject["TIME_CREATED"] = value;
            }
        }
        /// <summary>
        /// Returned as object without a cast; this class does not wrap it in __Trustee, so callers
        /// inspect its runtime type before using it.
        /// </summary>
        public object Trustee
        {
            get
            {
                return this.ManagementObject["Trustee"];
            }
            set
            {
                this.ManagementObject["Trustee"] = value;
            }
        }
        public __ACE(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__ACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__ACE>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __ACE";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter may be any WQL condition the namespace accepts, for example AceType = 0;
                // a malformed condition fails when Get runs, not when the query object is built.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is set on the searcher's options before Get, so it governs only this
            // query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __ACE(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Wraps a __SecurityDescriptor instance; DACL and SACL come back as object arrays and Owner
    /// and Group as plain objects, with no conversion to the __ACE or __Trustee wrappers in this
    /// file.
    /// </summary>
    public class __SecurityDescriptor
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ControlFlags
        {
            get
            {
                return this.ManagementObject["ControlFlags"] as uint?;
            }
            set
            {
                this.ManagementObject["ControlFlags"] = value;
            }
        }
        /// <summary>
        /// The as object[] cast succeeds for any array with a reference element type through array
        /// covariance, but a value-type array or a null value reads as null.
        /// </summary>
        public object[] DACL
        {
            get
            {
                return this.ManagementObject["DACL"] as object[];
            }
            set
            {
                this.ManagementObject["DACL"] = value;
            }
        }
        public object Group
        {
            get
            {
                return this.ManagementObject["Group"];
            }
            set
            {
                this.ManagementObject["Group"] = value;
            }
        }
        public object Owner
        {
            get
            {
                return this.ManagementObject["Owner"];
            }
            set
            {
                this.ManagementObject["Owner"] = value;
            }
        }
        public object[] SACL
        {
            get
            {
                return this.ManagementObject["SACL"] as object[];
            }
            set
            {
                this.ManagementObject["SACL"] = value;
            }
        }
        public ulong? TIME_CREATED
        {
            get
            {
                return this.ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                this.ManagementObject["TIME_CREATED"] = value;
            }
        }
        public __SecurityDescriptor(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__SecurityDescriptor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__SecurityDescriptor>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __SecurityDescriptor";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is passed as minutes without a range check; a larger value such as 90
            // becomes 01:30:00 because TimeSpan carries excess minutes into hours.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __SecurityDescriptor(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Like __SecurityRelatedClass, exposes only the raw ManagementObject; its GetInstances differs
    /// only in the class named in the select.
    /// </summary>
    public class __PARAMETERS
    {
        public ManagementObject ManagementObject { get; set; }
        public __PARAMETERS(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__PARAMETERS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__PARAMETERS>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __PARAMETERS";
            if (!string.IsNullOrEmpty(filter))
            {
                // With filter left at its default "", the query is select * from __PARAMETERS.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __PARAMETERS(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Another wrapper with no typed properties; its values are read through ManagementObject by
    /// name, and a name the class lacks makes the indexer throw ManagementException.
    /// </summary>
    public class __SystemClass
    {
        public ManagementObject ManagementObject { get; set; }
        public __SystemClass(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__SystemClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__SystemClass>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __SystemClass";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __SystemClass(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Has a single typed property; the registration classes below declare provider again instead
    /// of inheriting it, so each class maps it separately.
    /// </summary>
    public class __ProviderRegistration
    {
        public ManagementObject ManagementObject { get; set; }
        public string provider
        {
            get
            {
                return this.ManagementObject["provider"] as string;
            }
            set
            {
                this.ManagementObject["provider"] = value;
            }
        }
        public __ProviderRegistration(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__ProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__ProviderRegistration>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __ProviderRegistration";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // foreach casts each collection item to ManagementObject, so an item of any other type
            // would throw InvalidCastException here.
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __ProviderRegistration(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Adds EventQueryList, read as string[], which is null when WMI holds no value or holds a
    /// non-array value.
    /// </summary>
    public class __EventProviderRegistration
    {
        public ManagementObject ManagementObject { get; set; }
        public string[] EventQueryList
        {
            get
            {
                return this.ManagementObject["EventQueryList"] as string[];
            }
            set
            {
                this.ManagementObject["EventQueryList"] = value;
            }
        }
        public string provider
        {
            get
            {
                return this.ManagementObject["provider"] as string;
            }
            set
            {
                this.ManagementObject["provider"] = value;
            }
        }
        public __EventProviderRegistration(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__EventProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__EventProviderRegistration>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __EventProviderRegistration";
            if (!string.IsNullOrEmpty(filter))
            {
                // Passing filter "provider = 'P'" gives select * from __EventProviderRegistration
                // where provider = 'P'; conditions use WMI property names, which here match the C#
                // property names.
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __EventProviderRegistration(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// The Supports* flags are read as bool?, so null means WMI held no value for that flag, not
    /// false; callers that need a default must supply it themselves.
    /// </summary>
    public class __ObjectProviderRegistration
    {
        public ManagementObject ManagementObject { get; set; }
        public int? InteractionType
        {
            get
            {
                return this.ManagementObject["InteractionType"] as int?;
            }
            set
            {
                this.ManagementObject["InteractionType"] = value;
            }
        }
        public string provider
        {
            get
            {
                return this.ManagementObject["provider"] as string;
            }
            set
            {
                this.ManagementObject["provider"] = value;
            }
        }
        public string[] QuerySupportLevels
        {
            get
            {
                return this.ManagementObject["QuerySupportLevels"] as string[];
            }
            set
            {
                this.ManagementObject["QuerySupportLevels"] = value;
            }
        }
        public bool? SupportsBatching
        {
            get
            {
                return this.ManagementObject["SupportsBatching"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsBatching"] = value;
            }
        }
        public bool? SupportsDelete
        {
            get
            {
                return this.ManagementObject["SupportsDelete"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsDelete"] = value;
            }
        }
        public bool? SupportsEnumeration
        {
            get
            {
                return this.ManagementObject["SupportsEnumeration"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsEnumeration"] = value;
            }
        }
        public bool? SupportsGet
        {
            get
            {
                return this.ManagementObject["SupportsGet"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsGet"] = value;
            }
        }
        public bool? SupportsPut
        {
            get
            {
                return this.ManagementObject["SupportsPut"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsPut"] = value;
            }
        }
        public bool? SupportsTransactions
        {
            get
            {
                return this.ManagementObject["SupportsTransactions"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsTransactions"] = value;
            }
        }
        public __ObjectProviderRegistration(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        public static IList<__ObjectProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__ObjectProviderRegistration>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __ObjectProviderRegistration";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __ObjectProviderRegistration(wmiObj));
            }
            return results;
        }
    }
    
    /// <summary>
    /// Wraps a __ClassProviderRegistration instance; it repeats provider, InteractionType,
    /// QuerySupportLevels and the Supports* flags of __ObjectProviderRegistration as its own
    /// mappings and adds CacheRefreshInterval, PerUserSchema, the query lists,
    /// ReSynchroniseOnNamespaceOpen and Version.
    /// </summary>
    public class __ClassProviderRegistration
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The only converted property in this file: the getter parses the stored value with
        /// ManagementDateTimeConverter.ToDateTime, which expects a DMTF datetime string, while the
        /// setter assigns the DateTime? as given with no conversion back to that string form.
        /// </summary>
        public DateTime? CacheRefreshInterval
        {
            get
            {
                // The null check runs before parsing, so an absent interval reads as null instead
                // of reaching the converter.
                if (this.ManagementObject["CacheRefreshInterval"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["CacheRefreshInterval"] as string);
                }
                else
                {
                    return default(DateTime?);
                }
            }
            set
            {
                this.ManagementObject["CacheRefreshInterval"] = value;
            }
        }
        public int? InteractionType
        {
            get
            {
                return this.ManagementObject["InteractionType"] as int?;
            }
            set
            {
                this.ManagementObject["InteractionType"] = value;
            }
        }
        public bool? PerUserSchema
        {
            get
            {
                return this.ManagementObject["PerUserSchema"] as bool?;
            }
            set
            {
                this.ManagementObject["PerUserSchema"] = value;
            }
        }
        public string provider
        {
            get
            {
                return this.ManagementObject["provider"] as string;
            }
            set
            {
                this.ManagementObject["provider"] = value;
            }
        }
        public string[] QuerySupportLevels
        {
            get
            {
                return this.ManagementObject["QuerySupportLevels"] as string[];
            }
            set
            {
                this.ManagementObject["QuerySupportLevels"] = value;
            }
        }
        public string[] ReferencedSetQueries
        {
            get
            {
                return this.ManagementObject["ReferencedSetQueries"] as string[];
            }
            set
            {
                this.ManagementObject["ReferencedSetQueries"] = value;
            }
        }
        public string[] ResultSetQueries
        {
            get
            {
                return this.ManagementObject["ResultSetQueries"] as string[];
            }
            set
            {
                this.ManagementObject["ResultSetQueries"] = value;
            }
        }
        public bool? ReSynchroniseOnNamespaceOpen
        {
            get
            {
                return this.ManagementObject["ReSynchroniseOnNamespaceOpen"] as bool?;
            }
            set
            {
                this.ManagementObject["ReSynchroniseOnNamespaceOpen"] = value;
            }
        }
        public bool? SupportsBatching
        {
            get
            {
                return this.ManagementObject["SupportsBatching"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsBatching"] = value;
            }
        }
        public bool? SupportsDelete
        {
            get
            {
                return this.ManagementObject["SupportsDelete"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsDelete"] = value;
            }
        }
        public bool? SupportsEnumeration
        {
            get
            {
                return this.ManagementObject["SupportsEnumeration"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsEnumeration"] = value;
            }
        }
        public bool? SupportsGet
        {
            get
            {
                return this.ManagementObject["SupportsGet"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsGet"] = value;
            }
        }
        public bool? SupportsPut
        {
            get
            {
                return this.ManagementObject["SupportsPut"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsPut"] = value;
            }
        }
        public bool? SupportsTransactions
        {
            get
            {
                return this.ManagementObject["SupportsTransactions"] as bool?;
            }
            set
            {
                this.ManagementObject["SupportsTransactions"] = value;
            }
        }
        public string[] UnsupportedQueries
        {
            get
            {
                return this.ManagementObject["UnsupportedQueries"] as string[];
            }
            set
            {
                this.ManagementObject["UnsupportedQueries"] = value;
            }
        }
        public uint? Version
        {
            get
            {
                return this.ManagementObject["Version"] as uint?;
            }
            set
            {
                this.ManagementObject["Version"] = value;
            }
        }
        public __ClassProviderRegistration(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Same sequence as the other GetInstances methods: connect, select * from
        /// __ClassProviderRegistration with the optional filter, connectTimeout minutes as the
        /// query limit, then one wrapper per result in enumeration order.
        /// </summary>
        public static IList<__ClassProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<__ClassProviderRegistration>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            var queryString = @"select * from __ClassProviderRegistration";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // With the default connectTimeout of 20, this query may run for up to 20 minutes
            // before the searcher stops waiting.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                results.Add(new __ClassProviderRegistration(wmiObj));
            }
            return results;
        }
    }
}
