/*
 * Wraps provider-registration records from the WMI namespace Root\StandardCimv2\embedded as typed
 * .NET objects, with one wrapper class per WMI class. Each wrapper holds the ManagementObject it
 * was built from. Every property getter reads a named WMI property from that object and casts it,
 * and every setter writes the value back into the same object. Each class has a static
 * GetInstances that connects to the namespace, runs a select over its WMI class with an optional
 * where clause, and wraps each result. Setters change only the in-memory ManagementObject, and
 * nothing in these classes calls Put to commit the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    /// <summary>
    /// Wrapper around one __ProviderRegistration instance. All of its state lives in
    /// ManagementObject, so two wrappers built over the same object see each other's writes.
    /// </summary>
    public class __ProviderRegistration
    {
        #region Properties

        /// <summary>
        /// The backing object for every property below. The constructor sets it. If it is replaced,
        /// later reads and writes go to the new object, and if it is null every property accessor
        /// throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public string provider
        {
            // The as-cast yields null both when the WMI value is null and when it holds something
            // other than a string, so a caller cannot tell those two cases apart.
            get
            {
                return ManagementObject[@"provider"] as string;
            }
            // Writes only into the local ManagementObject. The change reaches WMI only if a caller
            // later calls Put on that object.
            set
            {
                ManagementObject[@"provider"] = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Stores the reference it is given as is. It does not check the object's WMI class or
        /// whether it is null, so any mismatch shows up only when a property is read.
        /// </summary>
        public __ProviderRegistration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Returns every matching instance in the order the searcher yields them. An empty result
        /// gives an empty list, never null. The connectTimeout value becomes the searcher's
        /// timeout, counted in minutes.
        /// </summary>
        public static IList<__ProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__ProviderRegistration> instances = new List<__ProviderRegistration>();

            // With the default computerName "." the path is \\.\Root\StandardCimv2\embedded, which
            // is the local machine. A host name such as SRV01 gives
            // \\SRV01\Root\StandardCimv2\embedded instead.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            // Connecting first means a bad host, bad credentials or a missing namespace fail here
            // with an exception, before the query string is built or run.
            scope.Connect();

            string query = @"select * from __ProviderRegistration";

            // The filter is WQL text that is appended verbatim after " where ". For example, the
            // filter provider = 'P' yields select * from __ProviderRegistration where provider =
            // 'P'. A null or empty filter skips the clause and returns all instances.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout fills the
            // minutes slot. The default of 20 becomes 00:20:00, and 0 gives a zero timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result is passed straight to the constructor, so the wrappers hold the very
            // ManagementObject instances the searcher returned.
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new __ProviderRegistration(obj));
            }

            return instances;
        }
        #endregion
    }

    /// <summary>
    /// Follows the same wrapper pattern as __ProviderRegistration and adds EventQueryList. Its
    /// GetInstances differs only in the WMI class named in the query.
    /// </summary>
    public class __EventProviderRegistration
    {
        #region Properties

        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public string[] EventQueryList
        {
            get
            {
                // Returns null when the property is unset or when its value is not a string array,
                // so a null result does not prove the property is absent.
                return ManagementObject[@"EventQueryList"] as string[];
            }
            set
            {
                // Assigning null stores null on the local object. An array replaces the whole
                // value; there is no per-element update.
                ManagementObject[@"EventQueryList"] = value;
            }
        }

        public string provider
        {
            get
            {
                return ManagementObject[@"provider"] as string;
            }
            set
            {
                ManagementObject[@"provider"] = value;
            }
        }
        #endregion

        #region Constructor

        public __EventProviderRegistration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Runs the same steps as __ProviderRegistration.GetInstances: connect, then select from
        /// __EventProviderRegistration with an optional where clause, then wrap each result.
        /// </summary>
        public static IList<__EventProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__EventProviderRegistration> instances = new List<__EventProviderRegistration>();

            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();

            string query = @"select * from __EventProviderRegistration";

            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // As in the other classes, the timeout is in minutes, so the default is twenty
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new __EventProviderRegistration(obj));
            }

            return instances;
        }
        #endregion
    }

    /// <summary>
    /// Wrapper for __ObjectProviderRegistration. Besides provider, it exposes InteractionType, the
    /// query support levels and a set of nullable capability flags, each read and written directly
    /// on ManagementObject.
    /// </summary>
    public class __ObjectProviderRegistration
    {
        #region Properties

        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public System.Nullable<Int32> InteractionType
        {
            get
            {
                // An as-cast to int? succeeds only when the boxed value is exactly an Int32 or
                // null. A value boxed as any other integer type reads back as null rather than
                // being converted.
                return ManagementObject[@"InteractionType"] as System.Nullable<Int32>;
            }
            set
            {
                // A null value is stored as null, and a non-null value is boxed as Int32 before it
                // is stored.
                ManagementObject[@"InteractionType"] = value;
            }
        }

        public string provider
        {
            get
            {
                return ManagementObject[@"provider"] as string;
            }
            set
            {
                ManagementObject[@"provider"] = value;
            }
        }

        public string[] QuerySupportLevels
        {
            get
            {
                return ManagementObject[@"QuerySupportLevels"] as string[];
            }
            set
            {
                ManagementObject[@"QuerySupportLevels"] = value;
            }
        }

        public System.Nullable<bool> SupportsBatching
        {
            get
            {
                // The Supports flags are tri-state. Null means the property is unset or is not a
                // Boolean, which is distinct from false. Test them with == true, because .Value
                // throws on null.
                return ManagementObject[@"SupportsBatching"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsBatching"] = value;
            }
        }

        public System.Nullable<bool> SupportsDelete
        {
            get
            {
                return ManagementObject[@"SupportsDelete"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsDelete"] = value;
            }
        }

        public System.Nullable<bool> SupportsEnumeration
        {
            get
            {
                return ManagementObject[@"SupportsEnumeration"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsEnumeration"] = value;
            }
        }

        public System.Nullable<bool> SupportsGet
        {
            get
            {
                return ManagementObject[@"SupportsGet"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsGet"] = value;
            }
        }

        public System.Nullable<bool> SupportsPut
        {
            get
            {
                return ManagementObject[@"SupportsPut"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsPut"] = value;
            }
        }

        public System.Nullable<bool> SupportsTransactions
        {
            get
            {
                return ManagementObject[@"SupportsTransactions"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsTransactions"] = value;
            }
        }
        #endregion

        #region Constructor

        public __ObjectProviderRegistration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Same flow as the other GetInstances methods, querying __ObjectProviderRegistration. Both
        /// the filter and the timeout follow the same rules.
        /// </summary>
        public static IList<__ObjectProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__ObjectProviderRegistration> instances = new List<__ObjectProviderRegistration>();

            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();

            string query = @"select * from __ObjectProviderRegistration";

            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Runs once per returned instance, so a query that matches nothing leaves the list
            // empty.
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new __ObjectProviderRegistration(obj));
            }

            return instances;
        }
        #endregion
    }

    /// <summary>
    /// The largest wrapper here. It carries the object-provider flags plus caching, per-user
    /// schema, query-list properties and a Version number, all backed by one ManagementObject.
    /// </summary>
    public class __ClassProviderRegistration
    {
        #region Properties

        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public System.Nullable<DateTime> CacheRefreshInterval
        {
            get
            {
                // The WMI value is a DMTF datetime string, so a non-null value is parsed with
                // ManagementDateTimeConverter.ToDateTime. A null property returns null without
                // ever reaching the converter.
                if (ManagementObject[@"CacheRefreshInterval"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject[@"CacheRefreshInterval"] as string);
                }
                else
                    return null;
            }
            set
            {
                ManagementObject[@"CacheRefreshInterval"] = value;
            }
        }

        public System.Nullable<Int32> InteractionType
        {
            get
            {
                return ManagementObject[@"InteractionType"] as System.Nullable<Int32>;
            }
            set
            {
                ManagementObject[@"InteractionType"] = value;
            }
        }

        public System.Nullable<bool> PerUserSchema
        {
            get
            {
                return ManagementObject[@"PerUserSchema"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"PerUserSchema"] = value;
            }
        }

        public string provider
        {
            get
            {
                return ManagementObject[@"provider"] as string;
            }
            set
            {
                ManagementObject[@"provider"] = value;
            }
        }

        public string[] QuerySupportLevels
        {
            get
            {
                return ManagementObject[@"QuerySupportLevels"] as string[];
            }
            set
            {
                ManagementObject[@"QuerySupportLevels"] = value;
            }
        }

        /// <summary>
        /// Like the other array properties, this returns null when the property is unset or holds
        /// another type. The caller gets whatever array the indexer returns.
        /// </summary>
        public string[] ReferencedSetQueries
        {
            get
            {
                return ManagementObject[@"ReferencedSetQueries"] as string[];
            }
            set
            {
                ManagementObject[@"ReferencedSetQueries"] = value;
            }
        }

        public string[] ResultSetQueries
        {
            get
            {
                return ManagementObject[@"ResultSetQueries"] as string[];
            }
            set
            {
                ManagementObject[@"ResultSetQueries"] = value;
            }
        }

        public System.Nullable<bool> ReSynchroniseOnNamespaceOpen
        {
            get
            {
                return ManagementObject[@"ReSynchroniseOnNamespaceOpen"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"ReSynchroniseOnNamespaceOpen"] = value;
            }
        }

        public System.Nullable<bool> SupportsBatching
        {
            get
            {
                // Tri-state like the other flags: null, false and true are three distinct answers.
                return ManagementObject[@"SupportsBatching"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsBatching"] = value;
            }
        }

        public System.Nullable<bool> SupportsDelete
        {
            get
            {
                return ManagementObject[@"SupportsDelete"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsDelete"] = value;
            }
        }

        public System.Nullable<bool> SupportsEnumeration
        {
            get
            {
                return ManagementObject[@"SupportsEnumeration"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsEnumeration"] = value;
            }
        }

        public System.Nullable<bool> SupportsGet
        {
            get
            {
                return ManagementObject[@"SupportsGet"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsGet"] = value;
            }
        }

        public System.Nullable<bool> SupportsPut
        {
            get
            {
                return ManagementObject[@"SupportsPut"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsPut"] = value;
            }
        }

        public System.Nullable<bool> SupportsTransactions
        {
            get
            {
                return ManagementObject[@"SupportsTransactions"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsTransactions"] = value;
            }
        }

        public string[] UnsupportedQueries
        {
            get
            {
                return ManagementObject[@"UnsupportedQueries"] as string[];
            }
            set
            {
                ManagementObject[@"UnsupportedQueries"] = value;
            }
        }

        public System.Nullable<UInt32> Version
        {
            get
            {
                // An as-cast to uint? gives null unless the value is boxed as exactly UInt32. For
                // example, a value boxed as Int32 reads as null.
                return ManagementObject[@"Version"] as System.Nullable<UInt32>;
            }
            set
            {
                // A non-null value is boxed as UInt32, matching the type the getter expects.
                ManagementObject[@"Version"] = value;
            }
        }
        #endregion

        #region Constructor

        public __ClassProviderRegistration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Queries __ClassProviderRegistration with the same connection, filter and minute-based
        /// timeout rules as the other classes.
        /// </summary>
        public static IList<__ClassProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__ClassProviderRegistration> instances = new List<__ClassProviderRegistration>();

            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();

            string query = @"select * from __ClassProviderRegistration";

            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new __ClassProviderRegistration(obj));
            }

            return instances;
        }
        #endregion
    }

    /// <summary>
    /// Exposes the same properties as __ObjectProviderRegistration, one for one. Its GetInstances
    /// differs only in the queried class.
    /// </summary>
    public class __InstanceProviderRegistration
    {
        #region Properties

        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public System.Nullable<Int32> InteractionType
        {
            get
            {
                // Reads back null unless the value is boxed as exactly Int32, the same rule as in
                // the other wrappers.
                return ManagementObject[@"InteractionType"] as System.Nullable<Int32>;
            }
            set
            {
                ManagementObject[@"InteractionType"] = value;
            }
        }

        public string provider
        {
            get
            {
                return ManagementObject[@"provider"] as string;
            }
            set
            {
                ManagementObject[@"provider"] = value;
            }
        }

        public string[] QuerySupportLevels
        {
            get
            {
                return ManagementObject[@"QuerySupportLevels"] as string[];
            }
            set
            {
                ManagementObject[@"QuerySupportLevels"] = value;
            }
        }

        public System.Nullable<bool> SupportsBatching
        {
            get
            {
                return ManagementObject[@"SupportsBatching"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsBatching"] = value;
            }
        }

        public System.Nullable<bool> SupportsDelete
        {
            get
            {
                return ManagementObject[@"SupportsDelete"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsDelete"] = value;
            }
        }

        public System.Nullable<bool> SupportsEnumeration
        {
            get
            {
                return ManagementObject[@"SupportsEnumeration"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsEnumeration"] = value;
            }
        }

        public System.Nullable<bool> SupportsGet
        {
            get
            {
                return ManagementObject[@"SupportsGet"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsGet"] = value;
            }
        }

        public System.Nullable<bool> SupportsPut
        {
            get
            {
                return ManagementObject[@"SupportsPut"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsPut"] = value;
            }
        }

        public System.Nullable<bool> SupportsTransactions
        {
            get
            {
                return ManagementObject[@"SupportsTransactions"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject[@"SupportsTransactions"] = value;
            }
        }
        #endregion

        #region Constructor

        public __InstanceProviderRegistration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Connects to the same embedded namespace and wraps every __InstanceProviderRegistration
        /// that matches the optional filter.
        /// </summary>
        public static IList<__InstanceProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__InstanceProviderRegistration> instances = new List<__InstanceProviderRegistration>();

            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();

            string query = @"select * from __InstanceProviderRegistration";

            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each wrapper keeps the searcher's object. The searcher itself is not wrapped in a
            // using block here.
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new __InstanceProviderRegistration(obj));
            }

            return instances;
        }
        #endregion
    }
}
