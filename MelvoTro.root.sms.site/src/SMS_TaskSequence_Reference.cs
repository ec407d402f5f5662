using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_TaskSequence_Reference
    {
        public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// Package of the reference. If it's a program, this specifies the package referenced by the program.
    /// </summary>
    public string Package
        {
            get { return this.ManagementObject["Package"] as string; }
            set { this.ManagementObject["Package"] = value; }
        }
    /// <summary>
    /// Program of the reference. If it's a program, this specifies the program. If it's a package, this is String.Empty
    /// </summary>
    public string Program
        {
            get { return this.ManagementObject["Program"] as string; }
            set { this.ManagementObject["Program"] = value; }
        }
    /// <summary>
    /// Type of the reference item, 8: Package, 512: Program 
    /// </summary>
    public uint? Type
        {
            get { return this.ManagementObject["Type"] as uint?; }
            set { this.ManagementObject["Type"] = value; }
        }

    public SMS_TaskSequence_Reference(ManagementObject obj)
        {
            ManagementObject = obj;
        }

    /// <summary>
    /// Gets a collection of all instances of SMS_TaskSequence_Reference
    /// </summary>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <param name="filter">A where clause used in the WQL query to limit the amount of instances returned.  Do not include the 'WHERE' keyword.</param>
    /// <param name="connectTimeout">Maximum time, in minutes, to search for instances before the request times out</param>
    /// <returns>Generic list of SMS_TaskSequence_Reference objects</returns>
    public static IList<SMS_TaskSequence_Reference> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var ret = new List<SMS_TaskSequence_Reference>();
        if (String.IsNullOrEmpty(siteCode))
            siteCode = SiteServerHelper.GetSiteCode(computerName);

        var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
        scope.Connect();

        var strQuery = "select * from SMS_TaskSequence_Reference";

        if (!String.IsNullOrEmpty(filter))
            strQuery += " where " + filter;

        var query = new ObjectQuery(strQuery);

        using (var searcher = new ManagementObjectSearcher(scope, query))
        {
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            using (var results = searcher.Get())
            {
                foreach (var queryObj in results)
                {
                    ret.Add(new SMS_TaskSequence_Reference((ManagementObject) queryObj));
                }
            }
        }

        return ret;
    }
}
}
