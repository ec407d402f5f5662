/*
 * Wraps WMI boot-configuration element instances from the root\WMI namespace in typed classes, one
 * class per WMI class name used in its query. Each wrapper holds one ManagementObject and exposes
 * its WMI properties as C# properties that read and write that object's Properties collection by
 * name. The static GetInstances of each class connects to the namespace, runs "select * from
 * <class>" with an optional where clause, and wraps every returned ManagementObject in a new
 * wrapper. No state is shared between the classes or between calls. Each query opens its own
 * scope, and each wrapper only references the object it was given.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // This class was auto-generated.
    public class BcdElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            // Every typed property reads through this object, so while it is null any property
            // access throws NullReferenceException.
            get;
            set;
        }
        
        #region Properties

        public System.String ObjectId
        {
            get
            {
                // The `as` cast returns null both when the WMI value is missing and when it holds
                // something other than a string, so a null result does not tell the two cases
                // apart.
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                // Writes only the in-memory property of the wrapped object. Nothing in this class
                // sends the change back to the WMI server.
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                // `as System.UInt32?` unboxes only an exact uint. For example, a boxed uint 5
                // comes back as 5, but a boxed int 5 or a ulong 5 comes back as null, because `as`
                // does no numeric conversion.
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdElement(ManagementObject obj)
        {
            // Stores the reference without a null check. The wrapper shares the instance, so
            // property writes made through it are visible to any other holder of the same
            // ManagementObject.
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdElement</returns>
        public static IList<BcdElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdElement> items = new List<BcdElement>();
            // Builds the namespace path from the computer name. The default "." gives
            // \\.\Root\WMI, the local machine, and "server1" gives \\server1\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connects before the query is built, so an unreachable host or a denied namespace
            // throws here. No exception is caught, so it reaches the caller.
            scope.Connect();
            string query = "select * from BcdElement";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as a WQL where clause. For example, "Type = 5"
                // yields "select * from BcdElement where Type = 5". A null or empty filter leaves
                // the query unrestricted.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 gives a 20-minute limit. It applies to the search, not to the
                // Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the result collection and the searcher once enumeration
                // ends. The wrapped ManagementObjects stay referenced by the list.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        items.Add(new BcdElement(managementObject));
                    }
                }
            }
            // Returned as IList. When nothing matches, the list is empty rather than null.
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdObjectElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.String Id
        {
            get
            {
                // Id is read the same way as ObjectId below but from its own WMI property. A
                // non-string value yields null.
                return this.ManagementObject.Properties["Id"].Value as System.String;
            }
            set
            {
                // Assigning here changes only the local copy held by the wrapped ManagementObject.
                this.ManagementObject.Properties["Id"].Value = value;
            }
        }
        
        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdObjectElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdObjectElement</returns>
        public static IList<BcdObjectElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdObjectElement> items = new List<BcdObjectElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Each call opens and connects a fresh scope, so repeated calls repeat the connection
            // cost. No scope is cached between calls.
            scope.Connect();
            string query = "select * from BcdObjectElement";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter must be valid WQL over this class's properties. A malformed clause is
                // not checked here and surfaces as an exception from the search.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // connectTimeout = 0 gives TimeSpan.Zero. A negative value gives a negative
                // TimeSpan, and this line does not reject it.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        // Results are wrapped in the order the collection enumerates them, and no
                        // sorting is applied.
                        items.Add(new BcdObjectElement(managementObject));
                    }
                }
            }
            // The caller gets a plain List that it may modify freely. Removing items does not
            // affect WMI.
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdDeviceElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.Object Device
        {
            get
            {
                // Returned without a cast, so the caller gets whatever runtime object WMI stored
                // and must test its type before using it.
                return ManagementObject.Properties["Device"].Value;
            }
            set
            {
                // Accepts any object. Whether WMI accepts that value is checked by the management
                // library, not here.
                this.ManagementObject.Properties["Device"].Value = value;
            }
        }
        
        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdDeviceElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdDeviceElement</returns>
        public static IList<BcdDeviceElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdDeviceElement> items = new List<BcdDeviceElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Nothing here keeps the scope open after the method returns. The scope object is
            // simply dropped when it goes out of use.
            scope.Connect();
            // The class name in this string is the only thing tying query results to this wrapper.
            // Returned objects are wrapped without checking their class.
            string query = "select * from BcdDeviceElement";
            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        // Each ManagementObject from the enumeration is handed straight to the
                        // constructor, which stores it without copying.
                        items.Add(new BcdDeviceElement(managementObject));
                    }
                }
            }
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdUnknownElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.UInt32? ActualType
        {
            get
            {
                // ActualType is read from its own WMI property, separately from Type below.
                // Nothing here keeps the two consistent.
                return this.ManagementObject.Properties["ActualType"].Value as System.UInt32?;
            }
            set
            {
                // A null from the nullable setter is passed through to the WMI property unchanged.
                this.ManagementObject.Properties["ActualType"].Value = value;
            }
        }
        
        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdUnknownElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdUnknownElement</returns>
        public static IList<BcdUnknownElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdUnknownElement> items = new List<BcdUnknownElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // As in the other wrappers, a failed Connect throws before any result is produced, so
            // the caller never receives a partial list.
            scope.Connect();
            string query = "select * from BcdUnknownElement";
            if (!String.IsNullOrEmpty(filter))
            {
                // The where text is concatenated with a single leading space. For example, filter
                // "ActualType = 2" produces "... from BcdUnknownElement where ActualType = 2".
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // Minutes are converted via TimeSpan(0, connectTimeout, 0). For example, 90
                // becomes 1 hour 30 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        items.Add(new BcdUnknownElement(managementObject));
                    }
                }
            }
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdStringElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        /// <summary>
        /// A member named String sits beside the System.String type, so this class spells the type
        /// as System.String everywhere to keep the two apart.
        /// </summary>
        public System.String String
        {
            get
            {
                // A non-string WMI value yields null rather than an exception.
                return this.ManagementObject.Properties["String"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["String"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdStringElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdStringElement</returns>
        public static IList<BcdStringElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdStringElement> items = new List<BcdStringElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = "select * from BcdStringElement";
            // Written as System.String.IsNullOrEmpty, fully qualified, which sidesteps any clash
            // with the String property of this class.
            if (!System.String.IsNullOrEmpty(filter))
            {
                // A filter of only whitespace is not empty, so it is still appended, producing a
                // query ending in "where " plus those spaces.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        // One wrapper is created per result. Duplicate objects from WMI would
                        // simply give duplicate wrappers.
                        items.Add(new BcdStringElement(managementObject));
                    }
                }
            }
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdBooleanElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.Boolean? Boolean
        {
            get
            {
                // Yields true or false when WMI holds a boxed bool. It yields null when the value
                // is missing or of any other type.
                return this.ManagementObject.Properties["Boolean"].Value as System.Boolean?;
            }
            set
            {
                // Assigning null stores null into the local property value.
                this.ManagementObject.Properties["Boolean"].Value = value;
            }
        }
        
        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdBooleanElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdBooleanElement</returns>
        public static IList<BcdBooleanElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdBooleanElement> items = new List<BcdBooleanElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect uses default ManagementScope options, so credentials come from the calling
            // process.
            scope.Connect();
            string query = "select * from BcdBooleanElement";
            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The timeout is set before Get, because the searcher reads its options when the
                // query runs.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        // The list grows as results are enumerated. If enumeration throws
                        // part-way, the method throws and the partial list is discarded.
                        items.Add(new BcdBooleanElement(managementObject));
                    }
                }
            }
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdIntegerElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.UInt64? Integer
        {
            get
            {
                // Unboxes only an exact ulong. For example, a boxed ulong 4096 returns 4096, while
                // a boxed uint 4096 returns null.
                return this.ManagementObject.Properties["Integer"].Value as System.UInt64?;
            }
            set
            {
                // A UInt64? assigned here is boxed as ulong, or stored as null when it has no
                // value.
                this.ManagementObject.Properties["Integer"].Value = value;
            }
        }
        
        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdIntegerElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdIntegerElement</returns>
        public static IList<BcdIntegerElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdIntegerElement> items = new List<BcdIntegerElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Scope and query are rebuilt on every call. Keep the class name in the query in step
            // with this wrapper type if either is renamed.
            scope.Connect();
            string query = "select * from BcdIntegerElement";
            if (!String.IsNullOrEmpty(filter))
            {
                // A null filter takes the same path as an empty one, because IsNullOrEmpty covers
                // both.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        items.Add(new BcdIntegerElement(managementObject));
                    }
                }
            }
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdObjectListElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.String[] Ids
        {
            get
            {
                // Any value that is not a string array, including null, yields null. An empty
                // array comes back as an empty array, not null.
                return this.ManagementObject.Properties["Ids"].Value as System.String[];
            }
            set
            {
                // The array is assigned as given. No element is validated here.
                this.ManagementObject.Properties["Ids"].Value = value;
            }
        }
        
        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdObjectListElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdObjectListElement</returns>
        public static IList<BcdObjectListElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdObjectListElement> items = new List<BcdObjectListElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // A failed Connect ends the call before the searcher is created, so no using block has
            // anything to dispose.
            scope.Connect();
            string query = "select * from BcdObjectListElement";
            if (!String.IsNullOrEmpty(filter))
            {
                // Filter text is inserted without quoting or escaping, so string literals inside
                // it must already be in WQL form.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        // The list ends up holding one wrapper per enumerated result.
                        items.Add(new BcdObjectListElement(managementObject));
                    }
                }
            }
            return items;
        }
    }

    // This class was auto-generated.
    public class BcdIntegerListElement
    {
        
        // Item type where this resource is located
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        
        #region Properties

        public System.UInt64?[] Integers
        {
            get
            {
                // Unlike the other properties, the raw value is passed to ToNullableULongArray in
                // the cimv2 namespace, and the getter returns whatever that helper produces.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableULongArray(this.ManagementObject.Properties["Integers"].Value);
            }
            set
            {
                // The setter stores the UInt64?[] exactly as given. It does not apply the
                // conversion the getter uses.
                this.ManagementObject.Properties["Integers"].Value = value;
            }
        }
        
        public System.String ObjectId
        {
            get
            {
                return this.ManagementObject.Properties["ObjectId"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["ObjectId"].Value = value;
            }
        }
        
        public System.String StoreFilePath
        {
            get
            {
                return this.ManagementObject.Properties["StoreFilePath"].Value as System.String;
            }
            set
            {
                this.ManagementObject.Properties["StoreFilePath"].Value = value;
            }
        }
        
        public System.UInt32? Type
        {
            get
            {
                return this.ManagementObject.Properties["Type"].Value as System.UInt32?;
            }
            set
            {
                this.ManagementObject.Properties["Type"].Value = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Create object instance from an existing ManagementObject
        /// </summary>
        /// <param name="obj">Existing ManagementObject</param>
        public BcdIntegerListElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Get object instances from the server
        /// </summary>
        /// <param name="computerName">The name of the computer</param>
        /// <param name="filter">The WMI filter to restrict the query result</param>
        /// <param name="connectTimeout">The query timeout in minutes</param>
        /// <returns>IList of BcdIntegerListElement</returns>
        public static IList<BcdIntegerListElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdIntegerListElement> items = new List<BcdIntegerListElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection errors propagate from here, and no retry is attempted.
            scope.Connect();
            string query = "select * from BcdIntegerListElement";
            if (!String.IsNullOrEmpty(filter))
            {
                // With no filter the query is "select * from BcdIntegerListElement", which returns
                // every instance the namespace has.
                query += " where " + filter;
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The default of 20 minutes applies unless the caller passes another count of
                // minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject managementObject in results)
                    {
                        items.Add(new BcdIntegerListElement(managementObject));
                    }
                }
            }
            // Always returns a new list instance. It is empty when no instance matched.
            return items;
        }
    }
}
