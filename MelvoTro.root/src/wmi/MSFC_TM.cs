/*
 * Wraps MSFC_TM objects from Root\WMI and exposes nine tm_ values as nullable unsigned integers.
 * Each getter casts the named value from the held ManagementObject, and each setter writes it
 * back. The wrapper does no range checks and no conversion between the values, so any combination
 * reads and writes exactly as stored. GetInstances, the only query path here, connects to a
 * machine, selects instances with an optional where clause and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    public class MSFC_TM
    {
        public MSFC_TM(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// The class keeps no copy of the values: reading tm_hour after another wrapper sets it on
        /// the same ManagementObject returns the new value.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>tm_hour</c>
        /// </summary>
        public uint? tm_hour
        {
            get
            {
                // Every value here is uint?, so the cast yields null unless the value is boxed as
                // uint; null also covers a property that is unset.
                return ManagementObject["tm_hour"] as uint?;
            }

            set
            {
                // The member names match the WMI property names used in the indexer. A name the
                // object does not have makes the indexer throw ManagementException.
                ManagementObject["tm_hour"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_isdst</c>
        /// </summary>
        public uint? tm_isdst
        {
            get
            {
                return ManagementObject["tm_isdst"] as uint?;
            }

            set
            {
                ManagementObject["tm_isdst"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_mday</c>
        /// </summary>
        public uint? tm_mday
        {
            get
            {
                return ManagementObject["tm_mday"] as uint?;
            }

            set
            {
                ManagementObject["tm_mday"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_min</c>
        /// </summary>
        public uint? tm_min
        {
            get
            {
                return ManagementObject["tm_min"] as uint?;
            }

            set
            {
                ManagementObject["tm_min"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_mon</c>
        /// </summary>
        public uint? tm_mon
        {
            get
            {
                return ManagementObject["tm_mon"] as uint?;
            }

            set
            {
                ManagementObject["tm_mon"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_sec</c>
        /// </summary>
        public uint? tm_sec
        {
            get
            {
                return ManagementObject["tm_sec"] as uint?;
            }

            set
            {
                ManagementObject["tm_sec"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_wday</c>
        /// </summary>
        public uint? tm_wday
        {
            get
            {
                return ManagementObject["tm_wday"] as uint?;
            }

            set
            {
                ManagementObject["tm_wday"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_yday</c>
        /// </summary>
        public uint? tm_yday
        {
            get
            {
                return ManagementObject["tm_yday"] as uint?;
            }

            set
            {
                ManagementObject["tm_yday"] = value;
            }
        }

        /// <summary>
        /// Property <c>tm_year</c>
        /// </summary>
        public uint? tm_year
        {
            get
            {
                return ManagementObject["tm_year"] as uint?;
            }

            set
            {
                ManagementObject["tm_year"] = value;
            }
        }

        public static System.Collections.Generic.IList<MSFC_TM> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSFC_TM>();
            // For computerName "srv" the scope path is \\srv\Root\WMI. Connect must succeed before
            // the searcher runs, and it throws if it cannot.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            var queryString = "select * from MSFC_TM";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
            // With the default connectTimeout of 20 the searcher allows 20 minutes, since the
            // value fills the minutes argument of TimeSpan.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                // No sorting is done; items appear in the order the enumeration returns them.
                list.Add(new MSFC_TM(managementObject));
            }

            return list;
        }
    }
}
