/*
 * Typed wrappers over WMI system classes in the Root\Microsoft\Windows\Storage namespace. Each
 * class holds one ManagementObject and turns its named properties into get/set accessors that go
 * through the object's string indexer. Reads convert with 'as', so an unset value or a value boxed
 * as another type comes back as null instead of throwing. Writes change only the in-memory object,
 * since nothing here calls Put. Each class's static GetInstances connects to the namespace on a
 * given machine, runs a select-all WQL query for that class with an optional where clause, and
 * wraps every object returned.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;
    
    // __ObjectProviderRegistration
    public class __ObjectProviderRegistration
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            // The wrapped object is public and settable. Every accessor dereferences it on each
            // call, so it must be non-null before any property is used. Replacing it sends all
            // later reads and writes to the new object.
            get;
            set;
        }
        
        /// <summary>
        /// With Nullable&lt;Int32&gt; as the 'as' target, the result is null both when the property
        /// is unset and when the indexer returns a box of a different numeric type. A null here
        /// therefore does not by itself prove the property is empty.
        /// </summary>
        public System.Nullable<Int32> InteractionType {
            get {
                return (ManagementObject["InteractionType"] as System.Nullable<Int32>);
            }
            set {
                // Assigning the nullable boxes either null or the plain Int32, so setting null
                // clears the property on the local object.
                ManagementObject["InteractionType"] = value;
            }
        }
        
        public string provider {
            get {
                return (ManagementObject["provider"] as string);
            }
            set {
                ManagementObject["provider"] = value;
            }
        }
        
        /// <summary>
        /// Yields null when the property holds no value or holds something other than a string
        /// array.
        /// </summary>
        public string[] QuerySupportLevels {
            get {
                return (ManagementObject["QuerySupportLevels"] as string[]);
            }
            set {
                ManagementObject["QuerySupportLevels"] = value;
            }
        }
        
        /// <summary>
        /// The Supports* flags below share one pattern: a boxed Boolean comes back as true or
        /// false, and any other content reads as null. Callers that need a definite answer must
        /// decide how to treat null.
        /// </summary>
        public System.Nullable<Boolean> SupportsBatching {
            get {
                return (ManagementObject["SupportsBatching"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsBatching"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsDelete {
            get {
                return (ManagementObject["SupportsDelete"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsDelete"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsEnumeration {
            get {
                return (ManagementObject["SupportsEnumeration"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsEnumeration"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsGet {
            get {
                return (ManagementObject["SupportsGet"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsGet"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsPut {
            get {
                return (ManagementObject["SupportsPut"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsPut"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsTransactions {
            get {
                return (ManagementObject["SupportsTransactions"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsTransactions"] = value;
            }
        }
        
        /// <summary>
        /// Stores the reference as given, with no null check and no check that obj is an instance
        /// of this class. A mismatch only shows up when an accessor touches a property the object
        /// lacks.
        /// </summary>
        public __ObjectProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__ObjectProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // The list is created before any WMI work, but it is returned only on success. If the
            // connection or query throws, the exception reaches the caller and no partial list is
            // returned.
            List<__ObjectProviderRegistration> result = new List<__ObjectProviderRegistration>();
            // Builds the scope path from the machine name. The default "." addresses the local
            // machine, giving \\.\Root\Microsoft\Windows\Storage, while "srv1" gives
            // \\srv1\Root\Microsoft\Windows\Storage.
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            // Connecting before the searcher exists makes failures such as an unreachable host, a
            // missing namespace or denied access surface here as exceptions, which are not caught.
            s.Connect();

            string fullFilter = "select * from __ObjectProviderRegistration";
            // The filter text is appended verbatim after " where ", so it must already be a valid
            // WQL condition. For example, "SupportsGet = TRUE" yields "select * from
            // __ObjectProviderRegistration where SupportsGet = TRUE". A null or empty filter
            // leaves the unfiltered query.
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout is
            // counted in minutes: the default 20 means 20 minutes. The value limits the search
            // only, not the Connect call above.
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each returned object is wrapped as the collection is enumerated. A query with no
            // matches yields an empty list, never null.
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __ObjectProviderRegistration(mo));
            return result;
        }

    };

    // __ClassProviderRegistration
    public class __ClassProviderRegistration
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Exposes a DMTF time interval as a DateTime by treating DateTime.MinValue as zero. The
        /// getter adds the parsed TimeSpan to MinValue, and the setter subtracts MinValue to
        /// recover it.
        /// </summary>
        public System.Nullable<System.DateTime> CacheRefreshInterval {
            get {
                // The null check has to come first because the string cast and the parser below
                // would fail on a missing value.
                if((ManagementObject["CacheRefreshInterval"] != null))
                {
                    // The explicit (string) cast throws if the property holds a non-string value,
                    // unlike the 'as' casts elsewhere. For example, an interval of 90 minutes
                    // parses to a TimeSpan of 1:30:00 and is returned as DateTime.MinValue plus 90
                    // minutes.
                    return DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(((string)(ManagementObject["CacheRefreshInterval"]))));
                }
                else
                {
                    // An unset interval maps to a null DateTime rather than to MinValue, so zero
                    // and missing stay distinguishable.
                    return default(System.Nullable<System.DateTime>);
                }
            }
            set {
                // Reverses the getter. MinValue plus 90 minutes minus MinValue gives 1:30:00,
                // which is formatted as a DMTF interval string. Null clears the property. Any
                // DateTime is accepted, and only its distance from MinValue is kept.
                ManagementObject["CacheRefreshInterval"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfTimeInterval(value.Value - DateTime.MinValue) : null;
            }
        }
        
        /// <summary>
        /// Same nullable-Int32 read as the other registration wrappers, so a value boxed as another
        /// numeric type reads as null.
        /// </summary>
        public System.Nullable<Int32> InteractionType {
            get {
                return (ManagementObject["InteractionType"] as System.Nullable<Int32>);
            }
            set {
                ManagementObject["InteractionType"] = value;
            }
        }
        
        /// <summary>
        /// PerUserSchema and ReSynchroniseOnNamespaceOpen appear only on this registration class
        /// among the wrappers here; both follow the Boolean pattern.
        /// </summary>
        public System.Nullable<Boolean> PerUserSchema {
            get {
                return (ManagementObject["PerUserSchema"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["PerUserSchema"] = value;
            }
        }
        
        public string provider {
            get {
                return (ManagementObject["provider"] as string);
            }
            set {
                ManagementObject["provider"] = value;
            }
        }
        
        public string[] QuerySupportLevels {
            get {
                return (ManagementObject["QuerySupportLevels"] as string[]);
            }
            set {
                ManagementObject["QuerySupportLevels"] = value;
            }
        }
        
        /// <summary>
        /// The three query-list properties below (ReferencedSetQueries, ResultSetQueries,
        /// UnsupportedQueries) each read as null unless the stored value is a string array.
        /// </summary>
        public string[] ReferencedSetQueries {
            get {
                return (ManagementObject["ReferencedSetQueries"] as string[]);
            }
            set {
                ManagementObject["ReferencedSetQueries"] = value;
            }
        }
        
        public string[] ResultSetQueries {
            get {
                return (ManagementObject["ResultSetQueries"] as string[]);
            }
            set {
                ManagementObject["ResultSetQueries"] = value;
            }
        }
        
        public System.Nullable<Boolean> ReSynchroniseOnNamespaceOpen {
            get {
                return (ManagementObject["ReSynchroniseOnNamespaceOpen"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["ReSynchroniseOnNamespaceOpen"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsBatching {
            get {
                return (ManagementObject["SupportsBatching"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsBatching"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsDelete {
            get {
                return (ManagementObject["SupportsDelete"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsDelete"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsEnumeration {
            get {
                return (ManagementObject["SupportsEnumeration"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsEnumeration"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsGet {
            get {
                return (ManagementObject["SupportsGet"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsGet"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsPut {
            get {
                return (ManagementObject["SupportsPut"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsPut"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsTransactions {
            get {
                return (ManagementObject["SupportsTransactions"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsTransactions"] = value;
            }
        }

        public string[] UnsupportedQueries {
            get {
                return (ManagementObject["UnsupportedQueries"] as string[]);
            }
            set {
                ManagementObject["UnsupportedQueries"] = value;
            }
        }
        
        /// <summary>
        /// Read as an unsigned 32-bit value, so a Version boxed as a signed integer would read as
        /// null.
        /// </summary>
        public System.Nullable<UInt32> Version {
            get {
                return (ManagementObject["Version"] as System.Nullable<UInt32>);
            }
            set {
                ManagementObject["Version"] = value;
            }
        }
        
        /// <summary>
        /// No validation takes place, as with every wrapper constructor here. Instances normally
        /// come from GetInstances, but any ManagementObject can be passed.
        /// </summary>
        public __ClassProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__ClassProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__ClassProviderRegistration> result = new List<__ClassProviderRegistration>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // The query names this registration class, and WQL select * also returns instances of
            // its subclasses, all wrapped as this type.
            string fullFilter = "select * from __ClassProviderRegistration";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            // connectTimeout is again a minute count applied to the query.
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __ClassProviderRegistration(mo));
            return result;
        }

    };
    
    // __InstanceProviderRegistration
    public class __InstanceProviderRegistration
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// This class carries the same delivery and capability flags as the object provider
        /// registration, read through the same nullable casts.
        /// </summary>
        public System.Nullable<Int32> InteractionType {
            get {
                return (ManagementObject["InteractionType"] as System.Nullable<Int32>);
            }
            set {
                ManagementObject["InteractionType"] = value;
            }
        }
        
        /// <summary>
        /// The provider value is returned exactly as stored; nothing here resolves or validates the
        /// provider it names.
        /// </summary>
        public string provider {
            get {
                return (ManagementObject["provider"] as string);
            }
            set {
                ManagementObject["provider"] = value;
            }
        }
        
        public string[] QuerySupportLevels {
            get {
                return (ManagementObject["QuerySupportLevels"] as string[]);
            }
            set {
                ManagementObject["QuerySupportLevels"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsBatching {
            get {
                return (ManagementObject["SupportsBatching"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsBatching"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsDelete {
            get {
                return (ManagementObject["SupportsDelete"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsDelete"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsEnumeration {
            get {
                return (ManagementObject["SupportsEnumeration"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsEnumeration"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsGet {
            get {
                return (ManagementObject["SupportsGet"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsGet"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsPut {
            get {
                return (ManagementObject["SupportsPut"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsPut"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsTransactions {
            get {
                return (ManagementObject["SupportsTransactions"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsTransactions"] = value;
            }
        }
        
        /// <summary>
        /// Stores the object without checks; every accessor reads and writes through this
        /// reference.
        /// </summary>
        public __InstanceProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__InstanceProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__InstanceProviderRegistration> result = new List<__InstanceProviderRegistration>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Only the class name in the query differs from the other GetInstances methods, so the
            // filter syntax and timeout behave the same.
            string fullFilter = "select * from __InstanceProviderRegistration";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            // The default of 20 gives a 20-minute search limit; passing 0 produces a zero
            // TimeSpan.
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __InstanceProviderRegistration(mo));
            return result;
        }

    };
    
    // __MethodProviderRegistration
    public class __MethodProviderRegistration
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// provider is the only typed property on this registration. Any other property must be
        /// read through ManagementObject directly.
        /// </summary>
        public string provider {
            get {
                return (ManagementObject["provider"] as string);
            }
            set {
                ManagementObject["provider"] = value;
            }
        }
        
        public __MethodProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__MethodProviderRegistration> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__MethodProviderRegistration> result = new List<__MethodProviderRegistration>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            // Opens a new scope on every call. Nothing is cached between calls, so repeated
            // enumeration reconnects each time.
            s.Connect();

            string fullFilter = "select * from __MethodProviderRegistration";
            // A filter with only whitespace is not empty, so it still appends " where " followed
            // by whitespace to the query.
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The loop runs the query when the collection is enumerated; it is not re-run later
            // from the stored objects.
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __MethodProviderRegistration(mo));
            return result;
        }

    };
    
    // __PropertyProviderRegistration
    public class __PropertyProviderRegistration
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        public string provider {
            get {
                return (ManagementObject["provider"] as string);
            }
            set {
                ManagementObject["provider"] = value;
            }
        }
        
        /// <summary>
        /// Property registrations expose only the get and put capability flags, each null unless
        /// stored as a Boolean.
        /// </summary>
        public System.Nullable<Boolean> SupportsGet {
            get {
                return (ManagementObject["SupportsGet"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsGet"] = value;
            }
        }
        
        public System.Nullable<Boolean> SupportsPut {
            get {
                return (ManagementObject["SupportsPut"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SupportsPut"] = value;
            }
        }
        
        /// <summary>
        /// The constructor only stores the reference; a wrapper around a different class still
        /// builds, but its reads return null or fail at the indexer.
        /// </summary>
        public __PropertyProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__PropertyProviderRegistration> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__PropertyProviderRegistration> result = new List<__PropertyProviderRegistration>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Example: filter "provider = 'p'" gives "select * from __PropertyProviderRegistration
            // where provider = 'p'". Quotes inside the filter are passed through unescaped.
            string fullFilter = "select * from __PropertyProviderRegistration";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __PropertyProviderRegistration(mo));
            return result;
        }

    };
    
    // __EventConsumerProviderRegistration
    public class __EventConsumerProviderRegistration
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Multi-valued list of consumer class names; null when unset or when the value is not a
        /// string array.
        /// </summary>
        public string[] ConsumerClassNames {
            get {
                return (ManagementObject["ConsumerClassNames"] as string[]);
            }
            set {
                ManagementObject["ConsumerClassNames"] = value;
            }
        }
        
        public string provider {
            get {
                return (ManagementObject["provider"] as string);
            }
            set {
                ManagementObject["provider"] = value;
            }
        }
        
        /// <summary>
        /// Stores the reference only; no copy of the object is made here.
        /// </summary>
        public __EventConsumerProviderRegistration(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__EventConsumerProviderRegistration> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__EventConsumerProviderRegistration> result = new List<__EventConsumerProviderRegistration>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            string fullFilter = "select * from __EventConsumerProviderRegistration";
            // The caller's filter is not checked for valid WQL; malformed text surfaces as an
            // exception when the query runs below.
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // An empty match yields an empty list, which lets callers iterate without a null
            // check.
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __EventConsumerProviderRegistration(mo));
            return result;
        }

    };
    
    // __NAMESPACE
    public class __NAMESPACE
    {
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Holds the child namespace's name as stored on the instance, not a full path.
        /// </summary>
        public string Name {
            get {
                return (ManagementObject["Name"] as string);
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// Wraps the object without checks, like the other constructors.
        /// </summary>
        public __NAMESPACE(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__NAMESPACE> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__NAMESPACE> result = new List<__NAMESPACE>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Selecting __NAMESPACE within this scope returns the namespaces directly beneath
            // Root\Microsoft\Windows\Storage, not deeper descendants.
            string fullFilter = "select * from __NAMESPACE";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __NAMESPACE(mo));
            return result;
        }

    };
    
    // __IndicationRelated
    public class __IndicationRelated
    {
        // Property delegates
        public ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// This wrapper has no typed properties, so every value must be read through
        /// ManagementObject's indexer.
        /// </summary>
        public __IndicationRelated(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__IndicationRelated> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__IndicationRelated> result = new List<__IndicationRelated>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Because select * includes subclass instances, the results may be objects of derived
            // classes, all wrapped as this base type.
            string fullFilter = "select * from __IndicationRelated";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __IndicationRelated(mo));
            return result;
        }

    };
    
    // __FilterToConsumerBinding
    public class __FilterToConsumerBinding
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Consumer and Filter are read as plain strings with no parsing, so any reference they
        /// hold is returned as raw text.
        /// </summary>
        public string Consumer {
            get {
                return (ManagementObject["Consumer"] as string);
            }
            set {
                ManagementObject["Consumer"] = value;
            }
        }
        
        /// <summary>
        /// The getter passes the raw value to the shared helper from the cimv2 wrappers to get the
        /// Nullable&lt;byte&gt; array. The setter stores the given array directly without going
        /// through that helper.
        /// </summary>
        public System.Nullable<byte>[] CreatorSID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
            }
            set {
                ManagementObject["CreatorSID"] = value;
            }
        }
        
        /// <summary>
        /// The binding flags below all use the nullable-Boolean read, so a value of another type
        /// reads as null.
        /// </summary>
        public System.Nullable<Boolean> DeliverSynchronously {
            get {
                return (ManagementObject["DeliverSynchronously"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["DeliverSynchronously"] = value;
            }
        }
        
        /// <summary>
        /// Read only as an unsigned 32-bit integer; a differently boxed number reads as null.
        /// </summary>
        public System.Nullable<UInt32> DeliveryQoS {
            get {
                return (ManagementObject["DeliveryQoS"] as System.Nullable<UInt32>);
            }
            set {
                ManagementObject["DeliveryQoS"] = value;
            }
        }
        
        public string Filter {
            get {
                return (ManagementObject["Filter"] as string);
            }
            set {
                ManagementObject["Filter"] = value;
            }
        }
        
        public System.Nullable<Boolean> MaintainSecurityContext {
            get {
                return (ManagementObject["MaintainSecurityContext"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["MaintainSecurityContext"] = value;
            }
        }
        
        public System.Nullable<Boolean> SlowDownProviders {
            get {
                return (ManagementObject["SlowDownProviders"] as System.Nullable<Boolean>);
            }
            set {
                ManagementObject["SlowDownProviders"] = value;
            }
        }
        
        /// <summary>
        /// Stores the reference; all accessors above act on it.
        /// </summary>
        public __FilterToConsumerBinding(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__FilterToConsumerBinding> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__FilterToConsumerBinding> result = new List<__FilterToConsumerBinding>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Bindings are listed from this namespace only; the scope path fixes where the search
            // runs.
            string fullFilter = "select * from __FilterToConsumerBinding";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __FilterToConsumerBinding(mo));
            return result;
        }

    };
    
    // __EventConsumer
    public class __EventConsumer
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Uses the same cimv2 helper as the binding and filter wrappers, so all three turn
        /// CreatorSID into a byte array the same way.
        /// </summary>
        public System.Nullable<byte>[] CreatorSID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
            }
            set {
                ManagementObject["CreatorSID"] = value;
            }
        }
        
        /// <summary>
        /// MachineName is returned as a string as stored; it is independent of the computerName
        /// used to connect.
        /// </summary>
        public string MachineName {
            get {
                return (ManagementObject["MachineName"] as string);
            }
            set {
                ManagementObject["MachineName"] = value;
            }
        }
        
        /// <summary>
        /// Null when unset or not boxed as UInt32; no default queue size is substituted.
        /// </summary>
        public System.Nullable<UInt32> MaximumQueueSize {
            get {
                return (ManagementObject["MaximumQueueSize"] as System.Nullable<UInt32>);
            }
            set {
                ManagementObject["MaximumQueueSize"] = value;
            }
        }
        
        /// <summary>
        /// No validation; a derived consumer instance from GetInstances is stored as is.
        /// </summary>
        public __EventConsumer(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__EventConsumer> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__EventConsumer> result = new List<__EventConsumer>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Selecting the base consumer class also returns instances of all its derived classes,
            // and each one is wrapped as __EventConsumer. Only the properties above are typed.
            string fullFilter = "select * from __EventConsumer";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __EventConsumer(mo));
            return result;
        }

    };
    
    // __AggregateEvent
    public class __AggregateEvent
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Null unless the stored count is boxed as UInt32.
        /// </summary>
        public System.Nullable<UInt32> NumberOfEvents {
            get {
                return (ManagementObject["NumberOfEvents"] as System.Nullable<UInt32>);
            }
            set {
                ManagementObject["NumberOfEvents"] = value;
            }
        }
        
        /// <summary>
        /// Returned and stored with no conversion, so whatever the indexer holds passes through
        /// unchanged. Callers must test its runtime type themselves.
        /// </summary>
        public object Representative {
            get {
                return ManagementObject["Representative"];
            }
            set {
                ManagementObject["Representative"] = value;
            }
        }
        
        /// <summary>
        /// Stores the reference only.
        /// </summary>
        public __AggregateEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__AggregateEvent> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__AggregateEvent> result = new List<__AggregateEvent>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // The where clause, if any, is added after the class name exactly as passed.
            string fullFilter = "select * from __AggregateEvent";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __AggregateEvent(mo));
            return result;
        }

    };
    
    // __TimerNextFiring
    public class __TimerNextFiring
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Null unless the value is boxed as a signed 64-bit integer. No conversion to a DateTime
        /// is attempted.
        /// </summary>
        public System.Nullable<Int64> NextEvent64BitTime {
            get {
                return (ManagementObject["NextEvent64BitTime"] as System.Nullable<Int64>);
            }
            set {
                ManagementObject["NextEvent64BitTime"] = value;
            }
        }
        
        /// <summary>
        /// TimerId is returned as a plain string.
        /// </summary>
        public string TimerId {
            get {
                return (ManagementObject["TimerId"] as string);
            }
            set {
                ManagementObject["TimerId"] = value;
            }
        }
        
        /// <summary>
        /// Stores the given object as is, with no check of its class.
        /// </summary>
        public __TimerNextFiring(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__TimerNextFiring> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__TimerNextFiring> result = new List<__TimerNextFiring>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Returns only what this namespace holds for this class; an empty result gives an
            // empty list.
            string fullFilter = "select * from __TimerNextFiring";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __TimerNextFiring(mo));
            return result;
        }

    };
    
    // __EventFilter
    public class __EventFilter
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Same helper-based conversion as the other CreatorSID properties; setting stores the
        /// array as given.
        /// </summary>
        public System.Nullable<byte>[] CreatorSID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
            }
            set {
                ManagementObject["CreatorSID"] = value;
            }
        }
        
        public string EventAccess {
            get {
                return (ManagementObject["EventAccess"] as string);
            }
            set {
                ManagementObject["EventAccess"] = value;
            }
        }
        
        /// <summary>
        /// A namespace name held as text. It does not change the scope GetInstances connects to,
        /// which is always Root\Microsoft\Windows\Storage.
        /// </summary>
        public string EventNamespace {
            get {
                return (ManagementObject["EventNamespace"] as string);
            }
            set {
                ManagementObject["EventNamespace"] = value;
            }
        }
        
        public string Name {
            get {
                return (ManagementObject["Name"] as string);
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// Query and QueryLanguage are plain strings. Nothing here checks that the query text
        /// parses in the stated language.
        /// </summary>
        public string Query {
            get {
                return (ManagementObject["Query"] as string);
            }
            set {
                ManagementObject["Query"] = value;
            }
        }
        
        public string QueryLanguage {
            get {
                return (ManagementObject["QueryLanguage"] as string);
            }
            set {
                ManagementObject["QueryLanguage"] = value;
            }
        }
        
        /// <summary>
        /// Stores the reference without checks.
        /// </summary>
        public __EventFilter(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__EventFilter> GetInstances(string computerName = ".", string filter = "",
            int connectTimeout = 20)
        {
            List<__EventFilter> result = new List<__EventFilter>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Filters on properties such as Name go in the filter argument, for example "Name =
            // 'f1'", producing "select * from __EventFilter where Name = 'f1'".
            string fullFilter = "select * from __EventFilter";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
            ManagementObjectSearcher mos = new ManagementObjectSearcher(s,q);
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mo in mos.Get())
                result.Add(new __EventFilter(mo));
            return result;
        }

    };
    
    // __Event
    public class __Event
    {
        
        // Property delegates
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// Converted by the shared cimv2 helper on read; the setter writes the nullable-byte array
        /// back unconverted.
        /// </summary>
        public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        /// <summary>
        /// Null unless the value is boxed as UInt64, so a signed box would read as null.
        /// </summary>
        public System.Nullable<UInt64> TIME_CREATED {
            get {
                return (ManagementObject["TIME_CREATED"] as System.Nullable<UInt64>);
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        
	    /// <summary>
	    /// Stores the given object; accessors fail if it is null.
	    /// </summary>
	    public __Event(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerator function for retrieving the collection of all instances of the class.
        public static IList<__Event> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__Event> result = new List<__Event>();
            ManagementScope s = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
            s.Connect();

            // Like the other wrappers, this lists whatever the namespace returns for this class
            // through the same connect, query and wrap path.
            string fullFilter = "select * from __Event";
            if (!String.IsNullOrEmpty(filter)) fullFilter += " where " + filter;

            ObjectQuery q = new ObjectQuery(fullFilter);
	        ManagementObjectSearcher mos = new ManagementObjectSearcher(s, q);
            // The timeout counts minutes, so the default of 20 limits the query to 20 minutes.
            mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
	        foreach (ManagementObject mo in mos.Get())
                result.Add(new __Event(mo));
            return result;
        }
    };
}
