/*
 * Wraps WMI __TimerInstruction objects from Root\WMI, exposing the skip flag and timer id as
 * nullable typed properties read and written through the held ManagementObject. GetInstances
 * connects to a machine, selects the class with an optional where clause, and wraps each result.
 * The searcher and result collection are disposed once the list is filled.
 */
namespace MelvoTro.root.wmi
{
    public class __TimerInstruction
    {

        /// <summary>
        /// Properties read and write through this reference, so it must be non-null before use.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public bool? SkipIfPassed
        {
            get
            {
                // Null results both from an unset value and from one not boxed as bool.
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
        
        public __TimerInstruction(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<__TimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__TimerInstruction> ret = new System.Collections.Generic.List<__TimerInstruction>();
            // "." as computerName yields \\.\Root\WMI.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = @"select * from __TimerInstruction";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended after " where " verbatim as WQL.
                query += " where " + filter;
            }

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) reads connectTimeout as minutes, 20 by default.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The using block disposes the result collection after enumeration, even if
                // wrapping an object throws.
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        ret.Add(new __TimerInstruction(obj));
                    }
                }
            }
            // An empty list is returned when no instances match.
            return ret;
        }
        
    }
}
