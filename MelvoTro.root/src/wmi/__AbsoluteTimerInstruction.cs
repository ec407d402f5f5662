/*
 * Wraps WMI __AbsoluteTimerInstruction objects queried from Root\WMI and converts the event time
 * between the WMI DMTF datetime string and System.DateTime. The other properties are plain
 * nullable casts over the held ManagementObject. GetInstances connects, selects the class with an
 * optional where clause, and wraps every result.
 */
namespace MelvoTro.root.wmi
{
    public class __AbsoluteTimerInstruction
    {

        /// <summary>
        /// The only state; each property reads or writes this object's values by name.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.DateTime? EventDateTime
        {
            get
            {
                // The null check means an unset EventDateTime returns null instead of reaching the
                // converter.
                if (ManagementObject["EventDateTime"] != null)
                {
                    // ManagementDateTimeConverter.ToDateTime parses the DMTF datetime string form
                    // that WMI uses for datetime properties.
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["EventDateTime"] as string); 
                }
                return null;
            }
            set
            {
                 // A null value clears the property; otherwise ToDmtfDateTime formats the DateTime
                 // back into a DMTF string before it is stored.
                 ManagementObject["EventDateTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; 
            }
        }
        public bool? SkipIfPassed
        {
            get
            {
                // Null when SkipIfPassed is unset or not boxed as bool.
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
                return ManagementObject["TimerId"] as string; 
            }
            set
            {
                 ManagementObject["TimerId"] = value; 
            }
        }
        
        public __AbsoluteTimerInstruction(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<__AbsoluteTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__AbsoluteTimerInstruction> ret = new System.Collections.Generic.List<__AbsoluteTimerInstruction>();
            // "." produces \\.\Root\WMI, the local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = @"select * from __AbsoluteTimerInstruction";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty filter omits the where clause; otherwise the text is appended unchanged
                // as WQL.
                query += " where " + filter;
            }

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout is counted in minutes, so the default gives 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                ret.Add(new __AbsoluteTimerInstruction(obj));
            }
            return ret;
        }
        
    }
}
