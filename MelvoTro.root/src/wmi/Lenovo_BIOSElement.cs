/*
 * Wraps WMI objects of one BIOS-element class from Root\WMI with no typed properties, so callers
 * read values through ManagementObject directly; GetInstances finds and wraps every instance.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class Lenovo_BIOSElement
    ///</summary>
    public class Lenovo_BIOSElement {
        
        public ManagementObject ManagementObject { get; set; }

        public Lenovo_BIOSElement(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        public static IList<Lenovo_BIOSElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<Lenovo_BIOSElement>();

            // The default computerName "." yields the local path \\.\Root\WMI, and Connect runs
            // before the query, so connection errors surface here.
            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            string query = "select * from Lenovo_BIOSElement";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            var moSearcher = new ManagementObjectSearcher(ms, objectQuery);
            // connectTimeout is read as minutes by this TimeSpan overload; for example, 5 gives a
            // 5-minute search timeout.
            moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject moPdt in moSearcher.Get())
            {
                r.Add(new Lenovo_BIOSElement(moPdt));
            }
            
            return r;
        }
    }
}
