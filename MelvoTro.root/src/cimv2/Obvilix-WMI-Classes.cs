/*
 * Wraps WMI classes in the root\cimv2 namespace as typed C# classes, all built the same way. Each
 * class holds a ManagementObject and exposes its properties through getters and setters that index
 * that object by property name. Each class also offers a static GetInstances method. It connects
 * to a machine, runs a WQL select over its class with an optional where clause, and wraps every
 * object returned. No state is shared between the classes or between calls, because each
 * GetInstances call builds its own scope and searcher. Setters change only the wrapped object, so
 * writing back to WMI is left to the caller through the exposed ManagementObject.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// Typed view over one CIM_ProductProductDependency instance. It holds no data of its own, so
    /// every read and write goes straight to the wrapped ManagementObject.
    /// </summary>
    public class CIM_ProductProductDependency
    {
        /// <summary>
        /// The wrapped instance. It is public and settable, so replacing it points every property
        /// below at another object. The constructor does not check for null, and any property
        /// access on a null instance throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string DependentProduct
        {
            get
            {
                // The as cast yields null both when the property has no value and when the indexer
                // hands back something other than a string, so a null here does not tell those two
                // cases apart.
                return (this.ManagementObject["DependentProduct"] as string);
            }
            set
            {
                // Changes only the local copy held by the ManagementObject; nothing reaches WMI
                // until Put is called on that object.
                this.ManagementObject["DependentProduct"] = value;
            }
        }
        public string RequiredProduct
        {
            get
            {
                return (this.ManagementObject["RequiredProduct"] as string);
            }
            set
            {
                this.ManagementObject["RequiredProduct"] = value;
            }
        }
        public uint? TypeOfDependency
        {
            get
            {
                // as uint? unboxes only a boxed uint. A value stored under any other numeric type,
                // such as a boxed int or ushort, comes back as null rather than being converted.
                return (this.ManagementObject["TypeOfDependency"] as uint?);
            }
            set
            {
                // A uint? with no value boxes to null, so assigning null hands null to the indexer
                // rather than zero.
                this.ManagementObject["TypeOfDependency"] = value;
            }
        }

        /// <summary>
        /// Keeps the reference as given, with no copy or validation. GetInstances passes each
        /// searcher result here.
        /// </summary>
        public CIM_ProductProductDependency(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns the CIM_ProductProductDependency instances on the given machine that match
        /// filter, in a new list that is empty, not null, when nothing matches. computerName "."
        /// names the local machine, filter is a bare WQL condition without the where keyword, and
        /// connectTimeout counts minutes. A failed connection or an invalid query surfaces as an
        /// exception from the System.Management calls rather than as an empty list.
        /// </summary>
        public static IList<CIM_ProductProductDependency> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<CIM_ProductProductDependency> result = new List<CIM_ProductProductDependency>();

            // For the default ".", the path becomes \\.\root\cimv2; for a host srv01 it becomes
            // \\srv01\root\cimv2. The name is concatenated as given, with no trimming or escaping.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before the query text is built, so an unreachable host or a refused login
            // throws here, ahead of any search.
            scope.Connect();
            string queryStr = @"select * from CIM_ProductProductDependency";
            // IsNullOrEmpty treats a null filter the same as the empty default, so both run the
            // unfiltered select.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim. filter "TypeOfDependency = 1" gives "select *
                // from CIM_ProductProductDependency where TypeOfDependency = 1". Quoting any
                // string literals inside it is left to the caller.
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 becomes a 20-minute limit. The limit is set on the searcher's options, so
            // it governs the query and not the Connect call above, which has already run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query. foreach casts each object it yields to ManagementObject, and
            // results are added in the order the collection enumerates them.
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new CIM_ProductProductDependency(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32_SIDandAttributes instance in the same way as CIM_ProductProductDependency,
    /// with one uint? property and one untyped property.
    /// </summary>
    public class Win32_SIDandAttributes
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? Attributes
        {
            get
            {
                // Null when Attributes is unset or is not stored as a boxed uint.
                return (this.ManagementObject["Attributes"] as uint?);
            }
            set
            {
                this.ManagementObject["Attributes"] = value;
            }
        }
        /// <summary>
        /// Unlike every other property in this file, SID is passed through as object with no cast.
        /// The caller gets whatever the indexer returns and must test or cast it before use.
        /// </summary>
        public object SID
        {
            get
            {
                return this.ManagementObject["SID"];
            }
            set
            {
                // Any object is accepted at compile time, and no conversion happens before it is
                // stored.
                this.ManagementObject["SID"] = value;
            }
        }

        public Win32_SIDandAttributes(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same query routine as CIM_ProductProductDependency.GetInstances with the class name
        /// swapped. Each call opens its own connection, so fetching several classes from one host
        /// connects once per class.
        /// </summary>
        public static IList<Win32_SIDandAttributes> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_SIDandAttributes> result = new List<Win32_SIDandAttributes>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from Win32_SIDandAttributes";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "Attributes = 7" yields "select * from Win32_SIDandAttributes where
                // Attributes = 7".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout 20 becomes TimeSpan(0, 20, 0), which is twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_SIDandAttributes(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32_CheckCheck instance with two string properties, Check and Location, both
    /// read and written through the wrapped object by name.
    /// </summary>
    public class Win32_CheckCheck
    {
        public ManagementObject ManagementObject { get; set; }
        public string Check
        {
            get
            {
                // The indexer key must match the WMI property name exactly, and a misspelt key is
                // not caught at compile time.
                return (this.ManagementObject["Check"] as string);
            }
            set
            {
                this.ManagementObject["Check"] = value;
            }
        }
        public string Location
        {
            get
            {
                return (this.ManagementObject["Location"] as string);
            }
            set
            {
                this.ManagementObject["Location"] = value;
            }
        }

        public Win32_CheckCheck(ManagementObject obj)
        {
            // Stores the reference only, so changes made through this wrapper are visible to
            // anything else holding the same ManagementObject.
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns the Win32_CheckCheck instances on computerName, narrowed by filter when one is
        /// given.
        /// </summary>
        public static IList<Win32_CheckCheck> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_CheckCheck> result = new List<Win32_CheckCheck>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query is composed, so a bad computerName throws even when
            // the filter would have matched nothing.
            scope.Connect();
            string queryStr = @"select * from Win32_CheckCheck";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "Location = 'x'" yields "select * from Win32_CheckCheck where Location =
                // 'x'".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // When nothing matches, the loop body never runs and the empty list is returned, not
            // null.
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_CheckCheck(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one CIM_CompatibleProduct instance and exposes its three string properties.
    /// </summary>
    public class CIM_CompatibleProduct
    {
        public ManagementObject ManagementObject { get; set; }
        public string CompatibilityDescription
        {
            get
            {
                // Returns null if the value is missing or is not a string; no ToString conversion
                // is attempted.
                return (this.ManagementObject["CompatibilityDescription"] as string);
            }
            set
            {
                this.ManagementObject["CompatibilityDescription"] = value;
            }
        }
        public string CompatibleProduct
        {
            get
            {
                return (this.ManagementObject["CompatibleProduct"] as string);
            }
            set
            {
                // Assigning null passes null straight to the indexer, because the wrapper adds no
                // check of its own.
                this.ManagementObject["CompatibleProduct"] = value;
            }
        }
        public string Product
        {
            get
            {
                return (this.ManagementObject["Product"] as string);
            }
            set
            {
                this.ManagementObject["Product"] = value;
            }
        }

        public CIM_CompatibleProduct(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists CIM_CompatibleProduct instances, with the same steps, defaults and failure
        /// behaviour as the other GetInstances methods here.
        /// </summary>
        public static IList<CIM_CompatibleProduct> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<CIM_CompatibleProduct> result = new List<CIM_CompatibleProduct>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from CIM_CompatibleProduct";
            if (!string.IsNullOrEmpty(filter))
            {
                // With filter "Product = 'x'", the text becomes "select * from
                // CIM_CompatibleProduct where Product = 'x'".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The limit can only be whole minutes, because the int parameter fills the minutes
            // slot; a fraction of a minute cannot be requested.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new CIM_CompatibleProduct(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32_RoamingProfileBackgroundUploadParams instance with two uint? properties and
    /// one byte? property.
    /// </summary>
    public class Win32_RoamingProfileBackgroundUploadParams
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? Interval
        {
            get
            {
                return (this.ManagementObject["Interval"] as uint?);
            }
            set
            {
                this.ManagementObject["Interval"] = value;
            }
        }
        public byte? SchedulingMethod
        {
            get
            {
                // as byte? unboxes only a boxed byte. If the value is held as any wider integer
                // type, the getter returns null rather than a truncated number.
                return (this.ManagementObject["SchedulingMethod"] as byte?);
            }
            set
            {
                // A byte? boxes as a byte, or as null when it has no value, before the indexer
                // stores it.
                this.ManagementObject["SchedulingMethod"] = value;
            }
        }
        public uint? Time
        {
            get
            {
                // Read as uint?, so null means either unset or stored under a different type.
                return (this.ManagementObject["Time"] as uint?);
            }
            set
            {
                this.ManagementObject["Time"] = value;
            }
        }

        public Win32_RoamingProfileBackgroundUploadParams(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries this class on computerName. Each call builds a fresh scope, query and searcher
        /// and keeps none of them afterwards.
        /// </summary>
        public static IList<Win32_RoamingProfileBackgroundUploadParams> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_RoamingProfileBackgroundUploadParams> result = new List<Win32_RoamingProfileBackgroundUploadParams>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from Win32_RoamingProfileBackgroundUploadParams";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "Interval = 60" yields "select * from
                // Win32_RoamingProfileBackgroundUploadParams where Interval = 60".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout 3 gives TimeSpan(0, 3, 0), a three-minute limit on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_RoamingProfileBackgroundUploadParams(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one CIM_ToDirectoryAction instance, whose DestinationDirectory and FileName are both
    /// read and written as strings.
    /// </summary>
    public class CIM_ToDirectoryAction
    {
        public ManagementObject ManagementObject { get; set; }
        public string DestinationDirectory
        {
            get
            {
                return (this.ManagementObject["DestinationDirectory"] as string);
            }
            set
            {
                this.ManagementObject["DestinationDirectory"] = value;
            }
        }
        public string FileName
        {
            get
            {
                // Returned exactly as the indexer holds it; the wrapper does no path joining with
                // DestinationDirectory.
                return (this.ManagementObject["FileName"] as string);
            }
            set
            {
                this.ManagementObject["FileName"] = value;
            }
        }

        public CIM_ToDirectoryAction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same fetch routine as the other classes, returning one wrapper per matching instance.
        /// </summary>
        public static IList<CIM_ToDirectoryAction> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<CIM_ToDirectoryAction> result = new List<CIM_ToDirectoryAction>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from CIM_ToDirectoryAction";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "FileName = 'a.txt'" gives "select * from CIM_ToDirectoryAction where
                // FileName = 'a.txt'".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                // Each wrapper holds the searcher's own object, so edits made through the wrapper
                // change that object.
                result.Add(new CIM_ToDirectoryAction(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one CIM_ActsAsSpare instance with two string properties and one nullable bool.
    /// </summary>
    public class CIM_ActsAsSpare
    {
        public ManagementObject ManagementObject { get; set; }
        public string Group
        {
            get
            {
                return (this.ManagementObject["Group"] as string);
            }
            set
            {
                this.ManagementObject["Group"] = value;
            }
        }
        public bool? HotStandby
        {
            get
            {
                // as bool? turns a missing or non-bool value into null, so callers see three
                // states: true, false and null.
                return (this.ManagementObject["HotStandby"] as bool?);
            }
            set
            {
                // Assigning null passes null to the indexer, not false.
                this.ManagementObject["HotStandby"] = value;
            }
        }
        public string Spare
        {
            get
            {
                return (this.ManagementObject["Spare"] as string);
            }
            set
            {
                this.ManagementObject["Spare"] = value;
            }
        }

        public CIM_ActsAsSpare(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists the CIM_ActsAsSpare instances on computerName that match filter.
        /// </summary>
        public static IList<CIM_ActsAsSpare> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<CIM_ActsAsSpare> result = new List<CIM_ActsAsSpare>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from CIM_ActsAsSpare";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "HotStandby = TRUE" yields "select * from CIM_ActsAsSpare where
                // HotStandby = TRUE".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The default of 20 minutes applies unless the caller passes another value.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new CIM_ActsAsSpare(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32_RoamingProfileSlowLinkParams instance with two uint? properties.
    /// </summary>
    public class Win32_RoamingProfileSlowLinkParams
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ConnectionTransferRate
        {
            get
            {
                return (this.ManagementObject["ConnectionTransferRate"] as uint?);
            }
            set
            {
                this.ManagementObject["ConnectionTransferRate"] = value;
            }
        }
        public uint? TimeOut
        {
            get
            {
                // TimeOut is a property of the wrapped instance and is unrelated to the
                // connectTimeout parameter of GetInstances.
                return (this.ManagementObject["TimeOut"] as uint?);
            }
            set
            {
                this.ManagementObject["TimeOut"] = value;
            }
        }

        public Win32_RoamingProfileSlowLinkParams(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists this class on computerName using the same connect, compose, search and wrap
        /// sequence.
        /// </summary>
        public static IList<Win32_RoamingProfileSlowLinkParams> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_RoamingProfileSlowLinkParams> result = new List<Win32_RoamingProfileSlowLinkParams>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from Win32_RoamingProfileSlowLinkParams";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of the TimeSpan, so 20 means 1200 seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_RoamingProfileSlowLinkParams(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32Reg_SMSGuestVirtualMachine64 instance with three string properties.
    /// </summary>
    public class Win32Reg_SMSGuestVirtualMachine64
    {
        public ManagementObject ManagementObject { get; set; }
        public string InstanceKey
        {
            get
            {
                return (this.ManagementObject["InstanceKey"] as string);
            }
            set
            {
                this.ManagementObject["InstanceKey"] = value;
            }
        }
        public string PhysicalHostName
        {
            get
            {
                return (this.ManagementObject["PhysicalHostName"] as string);
            }
            set
            {
                this.ManagementObject["PhysicalHostName"] = value;
            }
        }
        public string PhysicalHostNameFullyQualified
        {
            get
            {
                // Read independently of PhysicalHostName; the wrapper does not derive one value
                // from the other.
                return (this.ManagementObject["PhysicalHostNameFullyQualified"] as string);
            }
            set
            {
                this.ManagementObject["PhysicalHostNameFullyQualified"] = value;
            }
        }

        public Win32Reg_SMSGuestVirtualMachine64(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Fetches this class from root\cimv2 like every class in this file, because the namespace
        /// is fixed in the path and not taken from a parameter.
        /// </summary>
        public static IList<Win32Reg_SMSGuestVirtualMachine64> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32Reg_SMSGuestVirtualMachine64> result = new List<Win32Reg_SMSGuestVirtualMachine64>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from Win32Reg_SMSGuestVirtualMachine64";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "PhysicalHostName = 'x'" yields "select * from
                // Win32Reg_SMSGuestVirtualMachine64 where PhysicalHostName = 'x'".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32Reg_SMSGuestVirtualMachine64(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one SMS_AI_InstalledSoftwareSetPropertyValue instance. It is the largest wrapper here,
    /// with eight string properties and one bool?.
    /// </summary>
    public class SMS_AI_InstalledSoftwareSetPropertyValue
    {
        public ManagementObject ManagementObject { get; set; }
        public string EntryNameKey
        {
            get
            {
                return (this.ManagementObject["EntryNameKey"] as string);
            }
            set
            {
                this.ManagementObject["EntryNameKey"] = value;
            }
        }
        public bool? IfRegistryCheckPositive
        {
            get
            {
                // Null here means the value is unset or is not a boxed bool; it is not treated as
                // false.
                return (this.ManagementObject["IfRegistryCheckPositive"] as bool?);
            }
            set
            {
                this.ManagementObject["IfRegistryCheckPositive"] = value;
            }
        }
        public string PropertyConverter
        {
            get
            {
                return (this.ManagementObject["PropertyConverter"] as string);
            }
            set
            {
                this.ManagementObject["PropertyConverter"] = value;
            }
        }
        public string PropertyName
        {
            get
            {
                return (this.ManagementObject["PropertyName"] as string);
            }
            set
            {
                this.ManagementObject["PropertyName"] = value;
            }
        }
        public string PropertyValue
        {
            get
            {
                // Returned as a string with no parsing, whatever the value describes.
                return (this.ManagementObject["PropertyValue"] as string);
            }
            set
            {
                this.ManagementObject["PropertyValue"] = value;
            }
        }
        public string SoftwareMatch
        {
            get
            {
                return (this.ManagementObject["SoftwareMatch"] as string);
            }
            set
            {
                this.ManagementObject["SoftwareMatch"] = value;
            }
        }
        public string WhenRegData
        {
            get
            {
                return (this.ManagementObject["WhenRegData"] as string);
            }
            set
            {
                this.ManagementObject["WhenRegData"] = value;
            }
        }
        public string WhenRegRoot
        {
            get
            {
                return (this.ManagementObject["WhenRegRoot"] as string);
            }
            set
            {
                this.ManagementObject["WhenRegRoot"] = value;
            }
        }
        public string WhenRegSubKey
        {
            get
            {
                return (this.ManagementObject["WhenRegSubKey"] as string);
            }
            set
            {
                this.ManagementObject["WhenRegSubKey"] = value;
            }
        }

        public SMS_AI_InstalledSoftwareSetPropertyValue(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists this class on computerName, with the same defaults and the same exceptions on
        /// connect or query failure as the other GetInstances methods.
        /// </summary>
        public static IList<SMS_AI_InstalledSoftwareSetPropertyValue> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<SMS_AI_InstalledSoftwareSetPropertyValue> result = new List<SMS_AI_InstalledSoftwareSetPropertyValue>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from SMS_AI_InstalledSoftwareSetPropertyValue";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "PropertyName = 'x'" gives "select * from
                // SMS_AI_InstalledSoftwareSetPropertyValue where PropertyName = 'x'".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new SMS_AI_InstalledSoftwareSetPropertyValue(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32_OfflineFilesDiskSpaceLimit instance whose two sizes are read and written as
    /// uint?.
    /// </summary>
    public class Win32_OfflineFilesDiskSpaceLimit
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? AutoCacheSizeInMB
        {
            get
            {
                // The number passes through as stored, and no scaling is applied in either
                // direction.
                return (this.ManagementObject["AutoCacheSizeInMB"] as uint?);
            }
            set
            {
                this.ManagementObject["AutoCacheSizeInMB"] = value;
            }
        }
        public uint? TotalSizeInMB
        {
            get
            {
                return (this.ManagementObject["TotalSizeInMB"] as uint?);
            }
            set
            {
                this.ManagementObject["TotalSizeInMB"] = value;
            }
        }

        public Win32_OfflineFilesDiskSpaceLimit(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists this class on computerName; an empty filter returns every instance the search
        /// yields.
        /// </summary>
        public static IList<Win32_OfflineFilesDiskSpaceLimit> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_OfflineFilesDiskSpaceLimit> result = new List<Win32_OfflineFilesDiskSpaceLimit>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from Win32_OfflineFilesDiskSpaceLimit";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // Twenty minutes by default, through TimeSpan(0, 20, 0).
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_OfflineFilesDiskSpaceLimit(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32_SecuritySettingAccess instance. Its seven properties match those of
    /// Win32_LogicalFileAccess and Win32_LogicalShareAccess name for name, but the three classes
    /// share no base type or interface, so code that handles all three must treat each one
    /// separately.
    /// </summary>
    public class Win32_SecuritySettingAccess
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? AccessMask
        {
            get
            {
                // Returned as a raw uint?, with no flag decoding here.
                return (this.ManagementObject["AccessMask"] as uint?);
            }
            set
            {
                this.ManagementObject["AccessMask"] = value;
            }
        }
        public string GuidInheritedObjectType
        {
            get
            {
                // The Guid properties stay strings, and nothing parses them into Guid values.
                return (this.ManagementObject["GuidInheritedObjectType"] as string);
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
                return (this.ManagementObject["GuidObjectType"] as string);
            }
            set
            {
                this.ManagementObject["GuidObjectType"] = value;
            }
        }
        public uint? Inheritance
        {
            get
            {
                return (this.ManagementObject["Inheritance"] as uint?);
            }
            set
            {
                this.ManagementObject["Inheritance"] = value;
            }
        }
        public string SecuritySetting
        {
            get
            {
                return (this.ManagementObject["SecuritySetting"] as string);
            }
            set
            {
                this.ManagementObject["SecuritySetting"] = value;
            }
        }
        public string Trustee
        {
            get
            {
                return (this.ManagementObject["Trustee"] as string);
            }
            set
            {
                this.ManagementObject["Trustee"] = value;
            }
        }
        /// <summary>
        /// Type is read as uint?, so a value stored under another type reads as null.
        /// </summary>
        public uint? Type
        {
            get
            {
                return (this.ManagementObject["Type"] as uint?);
            }
            set
            {
                this.ManagementObject["Type"] = value;
            }
        }

        public Win32_SecuritySettingAccess(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists this class on computerName through the same sequence as the other wrappers.
        /// </summary>
        public static IList<Win32_SecuritySettingAccess> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_SecuritySettingAccess> result = new List<Win32_SecuritySettingAccess>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from Win32_SecuritySettingAccess";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter "Trustee = 'x'" yields "select * from Win32_SecuritySettingAccess where
                // Trustee = 'x'".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_SecuritySettingAccess(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Same members as Win32_SecuritySettingAccess, bound to the Win32_LogicalFileAccess class.
    /// </summary>
    public class Win32_LogicalFileAccess
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? AccessMask
        {
            get
            {
                return (this.ManagementObject["AccessMask"] as uint?);
            }
            set
            {
                this.ManagementObject["AccessMask"] = value;
            }
        }
        public string GuidInheritedObjectType
        {
            get
            {
                return (this.ManagementObject["GuidInheritedObjectType"] as string);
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
                return (this.ManagementObject["GuidObjectType"] as string);
            }
            set
            {
                this.ManagementObject["GuidObjectType"] = value;
            }
        }
        public uint? Inheritance
        {
            get
            {
                return (this.ManagementObject["Inheritance"] as uint?);
            }
            set
            {
                this.ManagementObject["Inheritance"] = value;
            }
        }
        public string SecuritySetting
        {
            get
            {
                return (this.ManagementObject["SecuritySetting"] as string);
            }
            set
            {
                this.ManagementObject["SecuritySetting"] = value;
            }
        }
        public string Trustee
        {
            get
            {
                return (this.ManagementObject["Trustee"] as string);
            }
            set
            {
                this.ManagementObject["Trustee"] = value;
            }
        }
        public uint? Type
        {
            get
            {
                return (this.ManagementObject["Type"] as uint?);
            }
            set
            {
                this.ManagementObject["Type"] = value;
            }
        }

        public Win32_LogicalFileAccess(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns this class's instances on computerName, in a list that is empty rather than null
        /// when none match.
        /// </summary>
        public static IList<Win32_LogicalFileAccess> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_LogicalFileAccess> result = new List<Win32_LogicalFileAccess>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // Only the class name differs from the queries of the other two access wrappers.
            string queryStr = @"select * from Win32_LogicalFileAccess";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_LogicalFileAccess(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Same members as Win32_SecuritySettingAccess, bound to the Win32_LogicalShareAccess class.
    /// </summary>
    public class Win32_LogicalShareAccess
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? AccessMask
        {
            get
            {
                return (this.ManagementObject["AccessMask"] as uint?);
            }
            set
            {
                this.ManagementObject["AccessMask"] = value;
            }
        }
        public string GuidInheritedObjectType
        {
            get
            {
                return (this.ManagementObject["GuidInheritedObjectType"] as string);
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
                return (this.ManagementObject["GuidObjectType"] as string);
            }
            set
            {
                this.ManagementObject["GuidObjectType"] = value;
            }
        }
        public uint? Inheritance
        {
            get
            {
                return (this.ManagementObject["Inheritance"] as uint?);
            }
            set
            {
                this.ManagementObject["Inheritance"] = value;
            }
        }
        public string SecuritySetting
        {
            get
            {
                return (this.ManagementObject["SecuritySetting"] as string);
            }
            set
            {
                this.ManagementObject["SecuritySetting"] = value;
            }
        }
        public string Trustee
        {
            get
            {
                return (this.ManagementObject["Trustee"] as string);
            }
            set
            {
                this.ManagementObject["Trustee"] = value;
            }
        }
        public uint? Type
        {
            get
            {
                return (this.ManagementObject["Type"] as uint?);
            }
            set
            {
                this.ManagementObject["Type"] = value;
            }
        }

        public Win32_LogicalShareAccess(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists this class on computerName; connect and query failures throw instead of producing
        /// an empty list.
        /// </summary>
        public static IList<Win32_LogicalShareAccess> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_LogicalShareAccess> result = new List<Win32_LogicalShareAccess>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // With filter "Trustee = 'x'", the text becomes "select * from
            // Win32_LogicalShareAccess where Trustee = 'x'".
            string queryStr = @"select * from Win32_LogicalShareAccess";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_LogicalShareAccess(item));
            }

            return result;
        }
    }

    /// <summary>
    /// Wraps one Win32_OfflineFilesDirtyInfo instance with two long? counts.
    /// </summary>
    public class Win32_OfflineFilesDirtyInfo
    {
        public ManagementObject ManagementObject { get; set; }
        public long? LocalDirtyByteCount
        {
            get
            {
                // as long? unboxes only a boxed long, so a count boxed as ulong or any other type
                // reads as null.
                return (this.ManagementObject["LocalDirtyByteCount"] as long?);
            }
            set
            {
                // A long? boxes as a long, or as null when it has no value, before the indexer
                // stores it.
                this.ManagementObject["LocalDirtyByteCount"] = value;
            }
        }
        public long? RemoteDirtyByteCount
        {
            get
            {
                return (this.ManagementObject["RemoteDirtyByteCount"] as long?);
            }
            set
            {
                this.ManagementObject["RemoteDirtyByteCount"] = value;
            }
        }

        public Win32_OfflineFilesDirtyInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists this class on computerName through the same connect, compose, search and wrap
        /// sequence.
        /// </summary>
        public static IList<Win32_OfflineFilesDirtyInfo> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            IList<Win32_OfflineFilesDirtyInfo> result = new List<Win32_OfflineFilesDirtyInfo>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryStr = @"select * from Win32_OfflineFilesDirtyInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout 5 gives TimeSpan(0, 5, 0), a five-minute limit on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                result.Add(new Win32_OfflineFilesDirtyInfo(item));
            }

            return result;
        }
    }
}
