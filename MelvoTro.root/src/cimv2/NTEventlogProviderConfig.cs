/*
 * Wraps one NTEventlogProviderConfig instance from root\cimv2 and maps its LastBootUpTime between
 * the DMTF datetime text WMI stores and a nullable DateTime. GetInstances connects, runs a select
 * with an optional where clause and wraps every result.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;

    public class NTEventlogProviderConfig
    {
        
        public ManagementObject ManagementObject { get; set; }
        
        public DateTime? LastBootUpTime
        {
            get
            {
                // The null check keeps an unset property from reaching the converter; the getter
                // then returns null.
                if ((this.ManagementObject["LastBootUpTime"] != null))
                {
                    // The DMTF form is 14 digits of date and time, a dot, six fractional digits,
                    // then a sign and a minute offset from UTC.
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["LastBootUpTime"] as string));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A null value clears the property; otherwise the DateTime is turned back into
                // DMTF text.
                ManagementObject["LastBootUpTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        public NTEventlogProviderConfig(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<NTEventlogProviderConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<NTEventlogProviderConfig> list = new List<NTEventlogProviderConfig>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            string queryString = "select * from NTEventlogProviderConfig";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended unchanged.
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objQuery = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, objQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (var baseObj in results)
                    {
                        list.Add(new NTEventlogProviderConfig((ManagementObject)baseObj));
                    }
                }
            }
            return list;
        }
    }
}
