/*
 * Wraps instances of WMI system classes from the Root\cimv2\Security\MicrosoftVolumeEncryption
 * namespace as typed C# objects. Each class holds one ManagementObject, and its properties read
 * and write that object's indexer under a fixed property name. Nothing is cached, so every read
 * goes to the wrapped object. Each class has a static GetInstances that connects a ManagementScope
 * to the named machine, builds a WQL select over that class with an optional where clause, runs a
 * ManagementObjectSearcher and wraps each returned object. The classes share no state, and every
 * byte?[] getter sends its raw value through a helper on CIM_VolatileStorage.
 */
namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption {
    #pragma warning disable // disable all warnings

    using System;
    using System.Management;


    /// <summary>
    /// Representation of the CIM class __InstanceProviderRegistration
    /// </summary>
    public class __InstanceProviderRegistration {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The getter uses an `as int?` cast, so it yields null both when the property has no value
        /// and when the value is boxed as another type. For example, a boxed uint read this way
        /// gives null, not a converted number. A null result therefore does not prove the property
        /// is unset.
        /// </summary>
        public int? InteractionType {
            get {
                return ManagementObject["InteractionType"] as int?;
            }
            set {
                ManagementObject["InteractionType"] = value;
            }
        }

        /// <summary>
        /// `as string` gives null for an unset value and for a non-string value alike. The setter
        /// only changes the local copy held by the indexer; writing the change back to WMI takes a
        /// separate Put on ManagementObject.
        /// </summary>
        public string provider {
            get {
                return ManagementObject["provider"] as string;
            }
            set {
                ManagementObject["provider"] = value;
            }
        }

        /// <summary>
        /// The cast succeeds only when the stored value is itself a string[]. An unset property or
        /// an array of another element type reads as null, so check for null before iterating.
        /// </summary>
        public string[] QuerySupportLevels {
            get {
                return ManagementObject["QuerySupportLevels"] as string[];
            }
            set {
                ManagementObject["QuerySupportLevels"] = value;
            }
        }

        /// <summary>
        /// The three-state result means a test such as `SupportsBatching == true` treats both false
        /// and null as not supported, while `!= false` treats null as supported. Pick the
        /// comparison deliberately.
        /// </summary>
        public bool? SupportsBatching {
            get {
                return ManagementObject["SupportsBatching"] as bool?;
            }
            set {
                ManagementObject["SupportsBatching"] = value;
            }
        }

        public bool? SupportsDelete {
            get {
                return ManagementObject["SupportsDelete"] as bool?;
            }
            set {
                ManagementObject["SupportsDelete"] = value;
            }
        }

        public bool? SupportsEnumeration {
            get {
                return ManagementObject["SupportsEnumeration"] as bool?;
            }
            set {
                ManagementObject["SupportsEnumeration"] = value;
            }
        }

        public bool? SupportsGet {
            get {
                return ManagementObject["SupportsGet"] as bool?;
            }
            set {
                ManagementObject["SupportsGet"] = value;
            }
        }

        public bool? SupportsPut {
            get {
                return ManagementObject["SupportsPut"] as bool?;
            }
            set {
                ManagementObject["SupportsPut"] = value;
            }
        }

        /// <summary>
        /// Assigning null passes null straight to the indexer. Assigning true or false boxes the
        /// bool, so a later read through `as bool?` returns the same value.
        /// </summary>
        public bool? SupportsTransactions {
            get {
                return ManagementObject["SupportsTransactions"] as bool?;
            }
            set {
                ManagementObject["SupportsTransactions"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __InstanceProviderRegistration class.
        /// </summary>
        /// <param name="obj"></param>
        public __InstanceProviderRegistration(System.Management.ManagementObject obj) {
            // obj is stored without a null check. A null obj makes the first property read or
            // write throw NullReferenceException. ManagementObject has a public setter, so a
            // wrapper can be re-pointed later, and every getter then reads the new object.
            ManagementObject = obj;
        }

        /// <summary>
        /// Provides information about instance provider registrations. An instance provider is a provider that creates, modifies, deletes, or supplies instances to Windows Management services such as WMI.
        /// </summary>
        public static System.Collections.Generic.IList<__InstanceProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // The list starts empty and is returned even when nothing matches, so a successful
            // call yields an empty list rather than null.
            System.Collections.Generic.List<__InstanceProviderRegistration> result = new System.Collections.Generic.List<__InstanceProviderRegistration>();
            // The path is built by plain concatenation. The default "." gives
            // \\.\Root\cimv2\Security\MicrosoftVolumeEncryption, which addresses the local
            // machine, and "HOST" gives \\HOST\Root\cimv2\Security\MicrosoftVolumeEncryption.
            // computerName is inserted unchanged, so it should be a bare machine name without
            // leading backslashes.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            // Connecting here makes a bad machine name or a missing namespace throw before any
            // query text is built. The searcher below then reuses this connected scope.
            scope.Connect();
            // `select *` requests every property, so each wrapper getter finds its value in the
            // returned object.
            string query = "select * from __InstanceProviderRegistration";
            // null and "" both skip the where clause, so the default call returns every instance
            // of the class.
            if (!string.IsNullOrEmpty(filter)) {
                // The filter is appended verbatim after " where ". For example, "SupportsGet =
                // TRUE" gives "select * from __InstanceProviderRegistration where SupportsGet =
                // TRUE". The filter must be a complete WQL condition with no leading "where", and
                // the caller must quote any string literals inside it.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            // The searcher only binds the scope and the query; no work reaches WMI until Get is
            // called.
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout counts
            // minutes: the default 20 becomes 20 minutes. The value is set on the searcher's
            // options after Connect has already run, so it governs the query, not the connection.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get runs the query. foreach casts each element of the returned collection to
            // ManagementObject.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                // Each result is wrapped one to one, in the order the collection yields them.
                result.Add(new __InstanceProviderRegistration(obj));
            }

            // The concrete List is returned as IList. Adding or removing entries changes only this
            // list, not anything in WMI.
            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __MethodProviderRegistration
    /// </summary>
    public class __MethodProviderRegistration {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This is the class's only typed property. It reads as null when the registration carries
        /// no provider value or a non-string one.
        /// </summary>
        public string provider {
            get {
                return ManagementObject["provider"] as string;
            }
            set {
                ManagementObject["provider"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __MethodProviderRegistration class.
        /// </summary>
        /// <param name="obj"></param>
        public __MethodProviderRegistration(System.Management.ManagementObject obj) {
            // The wrapper keeps the caller's reference, so a write through provider is visible to
            // any other code holding the same ManagementObject.
            ManagementObject = obj;
        }

        /// <summary>
        /// Provides information about various methodological provider registrations.
        /// </summary>
        public static System.Collections.Generic.IList<__MethodProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__MethodProviderRegistration> result = new System.Collections.Generic.List<__MethodProviderRegistration>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            // This follows the same connect-then-query sequence as the instance-provider lookup,
            // against the same namespace path.
            scope.Connect();
            string query = "select * from __MethodProviderRegistration";
            if (!string.IsNullOrEmpty(filter)) {
                // For example, the filter "provider IS NOT NULL" gives "select * from
                // __MethodProviderRegistration where provider IS NOT NULL".
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout 5 becomes a TimeSpan of 5 minutes, that is 300 seconds.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __MethodProviderRegistration(obj));
            }

            // A successful call returns a list, empty when no registrations match.
            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __PropertyProviderRegistration
    /// </summary>
    public class __PropertyProviderRegistration {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string provider {
            get {
                return ManagementObject["provider"] as string;
            }
            set {
                ManagementObject["provider"] = value;
            }
        }

        /// <summary>
        /// SupportsGet and SupportsPut are read independently. Either one can be null while the
        /// other holds a value, so each needs its own null handling.
        /// </summary>
        public bool? SupportsGet {
            get {
                return ManagementObject["SupportsGet"] as bool?;
            }
            set {
                ManagementObject["SupportsGet"] = value;
            }
        }

        /// <summary>
        /// As with SupportsGet, a write here only changes the in-memory object until a Put commits
        /// it.
        /// </summary>
        public bool? SupportsPut {
            get {
                return ManagementObject["SupportsPut"] as bool?;
            }
            set {
                ManagementObject["SupportsPut"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __PropertyProviderRegistration class.
        /// </summary>
        /// <param name="obj"></param>
        public __PropertyProviderRegistration(System.Management.ManagementObject obj) {
            // The constructor accepts any ManagementObject and does not check the object's class.
            // Wrapping an object of another class makes these getters return null for properties
            // that object lacks.
            ManagementObject = obj;
        }

        /// <summary>
        /// Provides information about the various property provider registrations.
        /// </summary>
        public static System.Collections.Generic.IList<__PropertyProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__PropertyProviderRegistration> result = new System.Collections.Generic.List<__PropertyProviderRegistration>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // Only the class name in the from clause differs from the other lookups. A filter such
            // as "SupportsPut = FALSE" narrows the results to registrations whose SupportsPut is
            // false.
            string query = "select * from __PropertyProviderRegistration";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout 1 becomes 60 seconds, the smallest non-zero timeout this whole-minute
            // parameter can express.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __PropertyProviderRegistration(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __EventConsumerProviderRegistration
    /// </summary>
    public class __EventConsumerProviderRegistration {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The setter hands the array reference to the indexer as is. The getter returns null when
        /// the property is unset or holds an array of another type.
        /// </summary>
        public string[] ConsumerClassNames {
            get {
                return ManagementObject["ConsumerClassNames"] as string[];
            }
            set {
                ManagementObject["ConsumerClassNames"] = value;
            }
        }

        /// <summary>
        /// `as string` gives null for an unset value as well as for a non-string one.
        /// </summary>
        public string provider {
            get {
                return ManagementObject["provider"] as string;
            }
            set {
                ManagementObject["provider"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __EventConsumerProviderRegistration class.
        /// </summary>
        /// <param name="obj"></param>
        public __EventConsumerProviderRegistration(System.Management.ManagementObject obj) {
            // The constructor only stores the reference; no WMI call happens until a property is
            // read or written.
            ManagementObject = obj;
        }

        /// <summary>
        /// Provides information about such providers.
        /// </summary>
        public static System.Collections.Generic.IList<__EventConsumerProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__EventConsumerProviderRegistration> result = new System.Collections.Generic.List<__EventConsumerProviderRegistration>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // The WQL text names the class; the namespace comes from the scope built above, not
            // from the query.
            string query = "select * from __EventConsumerProviderRegistration";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // When the query matches nothing, the loop body never runs and the empty list from the
            // first step is returned.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __EventConsumerProviderRegistration(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __thisNAMESPACE
    /// </summary>
    public class __thisNAMESPACE {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The raw value goes to CIM_VolatileStorage.ToNullableByteArray instead of an `as` cast. A
        /// value boxed as byte[] would read as null through `as byte?[]`, because byte[] and
        /// byte?[] are unrelated array types.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                // The setter does not go back through the helper; the byte?[] is handed to the
                // indexer unchanged.
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __thisNAMESPACE class.
        /// </summary>
        /// <param name="obj"></param>
        public __thisNAMESPACE(System.Management.ManagementObject obj) {
            // One wrapper per object; GetInstances creates a new wrapper for each search result.
            ManagementObject = obj;
        }

        /// <summary>
        /// Used for local and component classes, and provides the security descriptor for the namespace containing the class.
        /// </summary>
        public static System.Collections.Generic.IList<__thisNAMESPACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__thisNAMESPACE> result = new System.Collections.Generic.List<__thisNAMESPACE>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // For example, the filter "SECURITY_DESCRIPTOR IS NOT NULL" gives "select * from
            // __thisNAMESPACE where SECURITY_DESCRIPTOR IS NOT NULL".
            string query = "select * from __thisNAMESPACE";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout 0 becomes a zero TimeSpan on the searcher's options.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __thisNAMESPACE(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __NAMESPACE
    /// </summary>
    public class __NAMESPACE {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Name reads as null when the instance has no string value for it. Writing it changes only
        /// the local object until a Put.
        /// </summary>
        public string Name {
            get {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __NAMESPACE class.
        /// </summary>
        /// <param name="obj"></param>
        public __NAMESPACE(System.Management.ManagementObject obj) {
            // No validation happens here; a null obj surfaces as NullReferenceException on the
            // first access to Name.
            ManagementObject = obj;
        }

        /// <summary>
        /// Represents this namespace when accessed parenthetically from the outside namespace. This class holds the security descriptor for its own namespace.
        /// </summary>
        public static System.Collections.Generic.IList<__NAMESPACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__NAMESPACE> result = new System.Collections.Generic.List<__NAMESPACE>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // A pattern filter works as well: "Name LIKE 'S%'" gives "select * from __NAMESPACE
            // where Name LIKE 'S%'".
            string query = "select * from __NAMESPACE";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Each ManagementObject from the collection gets its own wrapper, so the list has as
            // many entries as the search returned.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __NAMESPACE(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __IndicationRelated
    /// </summary>
    public class __IndicationRelated {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Initializes a new instance of the __IndicationRelated class.
        /// </summary>
        /// <param name="obj"></param>
        public __IndicationRelated(System.Management.ManagementObject obj) {
            // This class has no typed properties. Callers read values through the ManagementObject
            // indexer directly, for example `wrapper.ManagementObject["SomeName"]`.
            ManagementObject = obj;
        }

        /// <summary>
        /// Base class for all association classes that relate Indications and Consumers.
        /// </summary>
        public static System.Collections.Generic.IList<__IndicationRelated> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__IndicationRelated> result = new System.Collections.Generic.List<__IndicationRelated>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // This is the same query sequence as the other classes, with only the class name in
            // the from clause differing.
            string query = "select * from __IndicationRelated";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The timeout is whole minutes taken from connectTimeout, applied to this search only.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __IndicationRelated(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __FilterToConsumerBinding
    /// </summary>
    public class __FilterToConsumerBinding {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Consumer and Filter below are both read as plain strings. Neither getter resolves or
        /// checks the object the text refers to.
        /// </summary>
        public string Consumer {
            get {
                return ManagementObject["Consumer"] as string;
            }
            set {
                ManagementObject["Consumer"] = value;
            }
        }

        /// <summary>
        /// The bytes pass through the same CIM_VolatileStorage helper as the other byte?[] getters.
        /// The setter skips it and stores the byte?[] as given.
        /// </summary>
        public byte?[] CreatorSID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
            }
            set {
                ManagementObject["CreatorSID"] = value;
            }
        }

        /// <summary>
        /// This reads as null when unset, so code that tests only `== true` treats an unset value
        /// like false.
        /// </summary>
        public bool? DeliverSynchronously {
            get {
                return ManagementObject["DeliverSynchronously"] as bool?;
            }
            set {
                ManagementObject["DeliverSynchronously"] = value;
            }
        }

        /// <summary>
        /// The `as uint?` cast returns null for a value boxed as int or any other type, so a signed
        /// value never converts silently.
        /// </summary>
        public uint? DeliveryQoS {
            get {
                return ManagementObject["DeliveryQoS"] as uint?;
            }
            set {
                ManagementObject["DeliveryQoS"] = value;
            }
        }

        public string Filter {
            get {
                return ManagementObject["Filter"] as string;
            }
            set {
                ManagementObject["Filter"] = value;
            }
        }

        public bool? MaintainSecurityContext {
            get {
                return ManagementObject["MaintainSecurityContext"] as bool?;
            }
            set {
                ManagementObject["MaintainSecurityContext"] = value;
            }
        }

        public bool? SlowDownProviders {
            get {
                return ManagementObject["SlowDownProviders"] as bool?;
            }
            set {
                ManagementObject["SlowDownProviders"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __FilterToConsumerBinding class.
        /// </summary>
        /// <param name="obj"></param>
        public __FilterToConsumerBinding(System.Management.ManagementObject obj) {
            // The wrapper and its creator share the same ManagementObject; the constructor makes
            // no copy.
            ManagementObject = obj;
        }

        /// <summary>
        /// Links an __EventFilter to an event consumer, and represents the subscription to a WMI generated event.
        /// </summary>
        public static System.Collections.Generic.IList<__FilterToConsumerBinding> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__FilterToConsumerBinding> result = new System.Collections.Generic.List<__FilterToConsumerBinding>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // For example, the filter "DeliverSynchronously = TRUE" gives "select * from
            // __FilterToConsumerBinding where DeliverSynchronously = TRUE".
            string query = "select * from __FilterToConsumerBinding";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout is converted to minutes here; the default of 20 allows the search up
            // to 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __FilterToConsumerBinding(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __EventConsumer
    /// </summary>
    public class __EventConsumer {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The getter uses the shared byte?[] helper. A null or missing value is whatever that
        /// helper makes of it, not a cast result.
        /// </summary>
        public byte?[] CreatorSID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
            }
            set {
                ManagementObject["CreatorSID"] = value;
            }
        }

        /// <summary>
        /// MachineName is returned exactly as WMI stores it, or null when it is not a string.
        /// </summary>
        public string MachineName {
            get {
                return ManagementObject["MachineName"] as string;
            }
            set {
                ManagementObject["MachineName"] = value;
            }
        }

        /// <summary>
        /// As with other uint? properties, a value boxed as int or long reads as null, not a
        /// converted number.
        /// </summary>
        public uint? MaximumQueueSize {
            get {
                return ManagementObject["MaximumQueueSize"] as uint?;
            }
            set {
                ManagementObject["MaximumQueueSize"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __EventConsumer class.
        /// </summary>
        /// <param name="obj"></param>
        public __EventConsumer(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Represents a possible receiver for high-level events produced by clients.
        /// </summary>
        public static System.Collections.Generic.IList<__EventConsumer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__EventConsumer> result = new System.Collections.Generic.List<__EventConsumer>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // The default empty filter leaves this as "select * from __EventConsumer".
            string query = "select * from __EventConsumer";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // The collection from Get is enumerated once, and each element is wrapped on the spot.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __EventConsumer(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __AggregateEvent
    /// </summary>
    public class __AggregateEvent {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The count reads as null when unset or boxed as a type other than uint. Zero is a real
        /// value, distinct from null.
        /// </summary>
        public uint? NumberOfEvents {
            get {
                return ManagementObject["NumberOfEvents"] as uint?;
            }
            set {
                ManagementObject["NumberOfEvents"] = value;
            }
        }

        /// <summary>
        /// The raw indexer value is returned uncast. Callers must test and cast it themselves, and
        /// it is null when the property has no value.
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
        /// Initializes a new instance of the __AggregateEvent class.
        /// </summary>
        /// <param name="obj"></param>
        public __AggregateEvent(System.Management.ManagementObject obj) {
            // No copy is made; the wrapper shares the caller's ManagementObject.
            ManagementObject = obj;
        }

        /// <summary>
        /// Event that encompasses a number of internal Windows Management events that occur within a specific time period.
        /// </summary>
        public static System.Collections.Generic.IList<__AggregateEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__AggregateEvent> result = new System.Collections.Generic.List<__AggregateEvent>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // A numeric filter needs no quotes: "NumberOfEvents > 10" gives "select * from
            // __AggregateEvent where NumberOfEvents > 10".
            string query = "select * from __AggregateEvent";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The minutes-based timeout, 20 by default, bounds this search.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __AggregateEvent(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __TimerNextFiring
    /// </summary>
    public class __TimerNextFiring {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// `as long?` yields a value only when the stored value is boxed as long. A ulong, int or
        /// string value reads as null.
        /// </summary>
        public long? NextEvent64BitTime {
            get {
                return ManagementObject["NextEvent64BitTime"] as long?;
            }
            set {
                ManagementObject["NextEvent64BitTime"] = value;
            }
        }

        /// <summary>
        /// TimerId reads as null when absent, so code that keys results by it must handle null.
        /// </summary>
        public string TimerId {
            get {
                return ManagementObject["TimerId"] as string;
            }
            set {
                ManagementObject["TimerId"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __TimerNextFiring class.
        /// </summary>
        /// <param name="obj"></param>
        public __TimerNextFiring(System.Management.ManagementObject obj) {
            // The constructor stores obj as is; GetInstances is the usual source of these objects.
            ManagementObject = obj;
        }

        /// <summary>
        /// Used to describe the next time a timer will generate an event.
        /// </summary>
        public static System.Collections.Generic.IList<__TimerNextFiring> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__TimerNextFiring> result = new System.Collections.Generic.List<__TimerNextFiring>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // The from clause names the class; where and how many rows come back depends on the
            // scope and filter alone.
            string query = "select * from __TimerNextFiring";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Each search result becomes one wrapper, in collection order.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __TimerNextFiring(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __EventFilter
    /// </summary>
    public class __EventFilter {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The bytes come back through the shared helper; the setter writes the byte?[] as given,
        /// with no helper call.
        /// </summary>
        public byte?[] CreatorSID {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]);
            }
            set {
                ManagementObject["CreatorSID"] = value;
            }
        }

        /// <summary>
        /// EventAccess and EventNamespace are plain string reads and are null when unset.
        /// </summary>
        public string EventAccess {
            get {
                return ManagementObject["EventAccess"] as string;
            }
            set {
                ManagementObject["EventAccess"] = value;
            }
        }

        public string EventNamespace {
            get {
                return ManagementObject["EventNamespace"] as string;
            }
            set {
                ManagementObject["EventNamespace"] = value;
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

        /// <summary>
        /// Reading Query returns its text only; nothing here parses or runs it.
        /// </summary>
        public string Query {
            get {
                return ManagementObject["Query"] as string;
            }
            set {
                ManagementObject["Query"] = value;
            }
        }

        /// <summary>
        /// QueryLanguage is read independently of Query, so either can be null while the other has
        /// a value.
        /// </summary>
        public string QueryLanguage {
            get {
                return ManagementObject["QueryLanguage"] as string;
            }
            set {
                ManagementObject["QueryLanguage"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __EventFilter class.
        /// </summary>
        /// <param name="obj"></param>
        public __EventFilter(System.Management.ManagementObject obj) {
            // The constructor has no null check; every getter below dereferences ManagementObject
            // directly.
            ManagementObject = obj;
        }

        /// <summary>
        /// Contains an event query, and represents a logical WMI event source.
        /// </summary>
        public static System.Collections.Generic.IList<__EventFilter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__EventFilter> result = new System.Collections.Generic.List<__EventFilter>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            string query = "select * from __EventFilter";
            if (!string.IsNullOrEmpty(filter)) {
                // String literals in the filter need quotes: "QueryLanguage = 'WQL'" gives "select
                // * from __EventFilter where QueryLanguage = 'WQL'".
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // This search gets the same whole-minute timeout as the other classes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __EventFilter(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __Event
    /// </summary>
    public class __Event {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The byte?[] read goes through the CIM_VolatileStorage helper rather than an `as` cast.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// `as ulong?` gives null for any value not boxed as ulong, including long or string
        /// values.
        /// </summary>
        public ulong? TIME_CREATED {
            get {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __Event class.
        /// </summary>
        /// <param name="obj"></param>
        public __Event(System.Management.ManagementObject obj) {
            // The constructor wraps the caller's reference without copying it.
            ManagementObject = obj;
        }

        /// <summary>
        /// Provides a WMI generated event..
        /// </summary>
        public static System.Collections.Generic.IList<__Event> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__Event> result = new System.Collections.Generic.List<__Event>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // The same query building is used here, with the class name in the from clause.
            string query = "select * from __Event";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // If Get returns nothing, the loop does not run and an empty list is returned.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __Event(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __NamespaceOperationEvent
    /// </summary>
    public class __NamespaceOperationEvent {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public byte?[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// TargetNamespace is returned uncast, as whatever object the indexer holds, or null.
        /// </summary>
        public object TargetNamespace {
            get {
                return ManagementObject["TargetNamespace"];
            }
            set {
                ManagementObject["TargetNamespace"] = value;
            }
        }

        /// <summary>
        /// TIME_CREATED reads as null unless the stored value is boxed as ulong.
        /// </summary>
        public ulong? TIME_CREATED {
            get {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __NamespaceOperationEvent class.
        /// </summary>
        /// <param name="obj"></param>
        public __NamespaceOperationEvent(System.Management.ManagementObject obj) {
            // This holds a shared reference; setters here change the object other holders see.
            ManagementObject = obj;
        }

        /// <summary>
        /// Describes an event indicating that a Windows Management namespace has been changed.
        /// </summary>
        public static System.Collections.Generic.IList<__NamespaceOperationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__NamespaceOperationEvent> result = new System.Collections.Generic.List<__NamespaceOperationEvent>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // For example, "TIME_CREATED > 0" gives "select * from __NamespaceOperationEvent where
            // TIME_CREATED > 0".
            string query = "select * from __NamespaceOperationEvent";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __NamespaceOperationEvent(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __NamespaceModificationEvent
    /// </summary>
    public class __NamespaceModificationEvent {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// PreviousNamespace and TargetNamespace are both raw indexer values. Compare them only
        /// after casting each to the type the library returned.
        /// </summary>
        public object PreviousNamespace {
            get {
                return ManagementObject["PreviousNamespace"];
            }
            set {
                ManagementObject["PreviousNamespace"] = value;
            }
        }

        /// <summary>
        /// This uses the same helper-based byte?[] read as the other SECURITY_DESCRIPTOR getters.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        public object TargetNamespace {
            get {
                return ManagementObject["TargetNamespace"];
            }
            set {
                ManagementObject["TargetNamespace"] = value;
            }
        }

        public ulong? TIME_CREATED {
            get {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __NamespaceModificationEvent class.
        /// </summary>
        /// <param name="obj"></param>
        public __NamespaceModificationEvent(System.Management.ManagementObject obj) {
            // The constructor only stores the reference; all property access is lazy through the
            // indexer.
            ManagementObject = obj;
        }

        /// <summary>
        /// Describes an event indicating that a Windows Management namespace has been modified.
        /// </summary>
        public static System.Collections.Generic.IList<__NamespaceModificationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__NamespaceModificationEvent> result = new System.Collections.Generic.List<__NamespaceModificationEvent>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // Only the class name changes from the other lookups; the filter is appended the same
            // way.
            string query = "select * from __NamespaceModificationEvent";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout 0 sets a zero TimeSpan, and 20 sets twenty minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __NamespaceModificationEvent(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __NamespaceDeletionEvent
    /// </summary>
    public class __NamespaceDeletionEvent {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The byte?[] getter relies on the shared helper, and the setter bypasses it.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// The uncast object is null when unset; callers cast it to the type they expect.
        /// </summary>
        public object TargetNamespace {
            get {
                return ManagementObject["TargetNamespace"];
            }
            set {
                ManagementObject["TargetNamespace"] = value;
            }
        }

        /// <summary>
        /// Like the other ulong? reads, this is null unless the boxed value is exactly a ulong.
        /// </summary>
        public ulong? TIME_CREATED {
            get {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __NamespaceDeletionEvent class.
        /// </summary>
        /// <param name="obj"></param>
        public __NamespaceDeletionEvent(System.Management.ManagementObject obj) {
            // The constructor stores the reference unchecked; a null obj throws only at first
            // property use.
            ManagementObject = obj;
        }

        /// <summary>
        /// Describes an event indicating that a Windows Management namespace has been deleted.
        /// </summary>
        public static System.Collections.Generic.IList<__NamespaceDeletionEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__NamespaceDeletionEvent> result = new System.Collections.Generic.List<__NamespaceDeletionEvent>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // With an empty filter the query is "select * from __NamespaceDeletionEvent".
            string query = "select * from __NamespaceDeletionEvent";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Results are wrapped one to one, in collection order.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __NamespaceDeletionEvent(obj));
            }

            return result;
        }
    }
    /// <summary>
    /// Representation of the CIM class __NamespaceCreationEvent
    /// </summary>
    public class __NamespaceCreationEvent {
        /// <summary>
        /// Represents the WMI object
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This read goes through the CIM_VolatileStorage helper; the setter stores the array as
        /// given.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// The raw value comes back uncast and is null when absent.
        /// </summary>
        public object TargetNamespace {
            get {
                return ManagementObject["TargetNamespace"];
            }
            set {
                ManagementObject["TargetNamespace"] = value;
            }
        }

        /// <summary>
        /// The `as ulong?` cast gives null for any value not boxed as ulong.
        /// </summary>
        public ulong? TIME_CREATED {
            get {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the __NamespaceCreationEvent class.
        /// </summary>
        /// <param name="obj"></param>
        public __NamespaceCreationEvent(System.Management.ManagementObject obj) {
            // The wrapper shares obj with its creator; no copy is made.
            ManagementObject = obj;
        }

        /// <summary>
        /// Describes an event indicating that a Windows Management namespace has been added.
        /// </summary>
        public static System.Collections.Generic.IList<__NamespaceCreationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<__NamespaceCreationEvent> result = new System.Collections.Generic.List<__NamespaceCreationEvent>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\cimv2\Security\MicrosoftVolumeEncryption");
            scope.Connect();
            // A filter such as "TIME_CREATED > 0" is appended after " where " to this text.
            string query = "select * from __NamespaceCreationEvent";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Each returned ManagementObject is wrapped in collection order, and the list is
            // returned even when it is empty.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                result.Add(new __NamespaceCreationEvent(obj));
            }

            return result;
        }
    }
}
