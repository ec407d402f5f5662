/*
 * Wraps WMI __IntervalTimerInstruction objects from Root\WMI, exposing the interval, skip flag and
 * timer id as nullable typed properties over the held ManagementObject. GetInstances connects to a
 * machine, selects the class with an optional where clause, and wraps every object returned.
 * Setters change only that wrapped object, because nothing here calls Put.
 */
namespace MelvoTro.root.wmi
{
    public class __IntervalTimerInstruction
    {

        /// <summary>
        /// Every property dereferences this object, which the constructor stores without a null
        /// check.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? IntervalBetweenEvents
        {
            get
            {
                // The interval comes back as the raw uint with no unit conversion; a value boxed
                // as another type gives null.
                return ManagementObject["IntervalBetweenEvents"] as uint?; 
            }
            set
            {
                 ManagementObject["IntervalBetweenEvents"] = value; 
            }
        }
        public bool? SkipIfPassed
        {
            get
            {
                // Null when SkipIfPassed is missing or not a bool.
                return ManagementObject["SkipIfPassed"] as bool?; 
            }
            set
            {
                 ManagementObject["SkipIfPassed"] = value; 
            }
        }
        public string TimerId
        {
            get
            {
                // The as cast gives null when TimerId is unset or not a string.
                return ManagementObject["TimerId"] as string; 
            }
            set
            {
                 ManagementObject["TimerId"] = value; 
            }
        }
        
        public __IntervalTimerInstruction(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<__IntervalTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__IntervalTimerInstruction> ret = new System.Collections.Generic.List<__IntervalTimerInstruction>();
            // The default "." gives \\.\Root\WMI, the local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = @"select * from __IntervalTimerInstruction";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter becomes the where clause unchanged, e.g. "TimerId = 'x'" keeps only
                // that timer.
                query += " where " + filter;
            }

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout is minutes, so the default search timeout is 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                ret.Add(new __IntervalTimerInstruction(obj));
            }
            // Returns an empty list, not null, when nothing matches.
            return ret;
        }
        
    }
}
