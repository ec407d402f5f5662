/*
 * Lists instances of the WMI class MSKeyboard from Root\WMI on the local or a named machine and
 * wraps each one found. The class has no typed properties, so callers read values through
 * ManagementObject directly.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSKeyboard
    {
        public ManagementObject ManagementObject { get; set; }

        public MSKeyboard(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<MSKeyboard> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSKeyboard> ret = new List<MSKeyboard>();
            // A computerName of "." targets the local machine. The name is placed unchanged into
            // the path \\name\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from MSKeyboard";
            // A null or empty filter leaves a plain select of every instance; any other text is
            // appended verbatim after where.
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                ret.Add(new MSKeyboard(obj));
            }
            return ret;
        }
    }
}
