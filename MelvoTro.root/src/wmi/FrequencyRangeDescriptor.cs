/*
 * Wraps one instance of the FrequencyRangeDescriptor WMI class from the root\WMI namespace and
 * exposes each of its properties as a nullable typed accessor over the stored ManagementObject.
 * GetInstances connects to a machine's root\WMI namespace, runs a select query for the class with
 * an optional where clause, and wraps each returned object in the order the searcher yields it.
 * Every getter and setter indexes ManagementObject by property name, so the constructor (or a
 * later assignment) must supply that object before any accessor is used.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class FrequencyRangeDescriptor
    {
        /// <summary>
        /// Holds the WMI object that each accessor reads and writes. It is public and settable, so
        /// replacing it redirects all later accessor calls to the new object, and a null value
        /// makes every accessor throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public uint? ActiveHeight
        {
            get
            {
                // The 'as uint?' cast yields null both when WMI reports no value and when the
                // value is boxed as some other type, so null alone does not mean the property is
                // absent.
                return ManagementObject["ActiveHeight"] as uint?;
            }
            
            set
            {
                // Assigning changes only the local copy of the object; nothing in this class calls
                // Put, so these setters on their own do not write the value back to WMI.
                ManagementObject["ActiveHeight"] = value;
            }
        }
        
        public uint? ActiveWidth
        {
            get
            {
                return ManagementObject["ActiveWidth"] as uint?;
            }
            
            set
            {
                ManagementObject["ActiveWidth"] = value;
            }
        }
        
        public uint? ConstraintType
        {
            get
            {
                return ManagementObject["ConstraintType"] as uint?;
            }
            
            set
            {
                ManagementObject["ConstraintType"] = value;
            }
        }
        
        /// <summary>
        /// Each sync limit is carried as a separate numerator and denominator; the class exposes
        /// the raw parts and computes no ratio from them.
        /// </summary>
        public uint? MaxHSyncDenominator
        {
            get
            {
                return ManagementObject["MaxHSyncDenominator"] as uint?;
            }
            
            set
            {
                ManagementObject["MaxHSyncDenominator"] = value;
            }
        }
        
        public uint? MaxHSyncNumerator
        {
            get
            {
                return ManagementObject["MaxHSyncNumerator"] as uint?;
            }
            
            set
            {
                ManagementObject["MaxHSyncNumerator"] = value;
            }
        }
        
        public uint? MaxPixelRate
        {
            get
            {
                return ManagementObject["MaxPixelRate"] as uint?;
            }
            
            set
            {
                ManagementObject["MaxPixelRate"] = value;
            }
        }
        
        public uint? MaxVSyncDenominator
        {
            get
            {
                return ManagementObject["MaxVSyncDenominator"] as uint?;
            }
            
            set
            {
                ManagementObject["MaxVSyncDenominator"] = value;
            }
        }
        
        public uint? MaxVSyncNumerator
        {
            get
            {
                return ManagementObject["MaxVSyncNumerator"] as uint?;
            }
            
            set
            {
                ManagementObject["MaxVSyncNumerator"] = value;
            }
        }
        
        public uint? MinHSyncDenominator
        {
            get
            {
                return ManagementObject["MinHSyncDenominator"] as uint?;
            }
            
            set
            {
                ManagementObject["MinHSyncDenominator"] = value;
            }
        }
        
        public uint? MinHSyncNumerator
        {
            get
            {
                return ManagementObject["MinHSyncNumerator"] as uint?;
            }
            
            set
            {
                ManagementObject["MinHSyncNumerator"] = value;
            }
        }
        
        public uint? MinVSyncDenominator
        {
            get
            {
                return ManagementObject["MinVSyncDenominator"] as uint?;
            }
            
            set
            {
                ManagementObject["MinVSyncDenominator"] = value;
            }
        }
        
        public uint? MinVSyncNumerator
        {
            get
            {
                return ManagementObject["MinVSyncNumerator"] as uint?;
            }
            
            set
            {
                ManagementObject["MinVSyncNumerator"] = value;
            }
        }
        
        public byte? Origin
        {
            get
            {
                // Origin is read as byte?, so a value boxed as any wider integer type comes back
                // as null rather than being narrowed.
                return ManagementObject["Origin"] as byte?;
            }
            
            set
            {
                ManagementObject["Origin"] = value;
            }
        }
        
        /// <summary>
        /// The object is stored without any check; a null argument is accepted here and fails only
        /// on the first property access.
        /// </summary>
        public FrequencyRangeDescriptor(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the FrequencyRangeDescriptor WMI class.
        public static IList<FrequencyRangeDescriptor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query that matches nothing returns an empty list rather than
            // null.
            IList<FrequencyRangeDescriptor> sublassInstances = new List<FrequencyRangeDescriptor>();
            
            // The default computer name "." addresses the local machine; any other name goes
            // between the leading backslashes, so "srv1" gives \\srv1\Root\WMI.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connecting explicitly makes connection and access failures throw here, before the
            // query is built or run.
            scope.Connect();
            // A null or empty filter leaves the query unfiltered; otherwise the text is appended
            // verbatim after " where ", so "ActiveWidth = 1920" yields "select * from
            // FrequencyRangeDescriptor where ActiveWidth = 1920" and must be valid WQL.
            ObjectQuery q = new ObjectQuery("select * from FrequencyRangeDescriptor" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout is read as
            // minutes: the default 20 gives a 20-minute query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new FrequencyRangeDescriptor(wmiObj));
            }
            
            return sublassInstances;
        }
    }
}
