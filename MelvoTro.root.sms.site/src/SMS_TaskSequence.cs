using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_TaskSequence
    {
        public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// Format version of the task sequence references list.
    /// </summary>
    public string SchemaVersion
        {
            get { return this.ManagementObject["SchemaVersion"] as string; }
            set { this.ManagementObject["SchemaVersion"] = value; }
        }
    /// <summary>
    /// Steps for a task sequence.
    /// </summary>
    public object[] Steps
        {
            get { return this.ManagementObject["Steps"] as object[]; }
            set { this.ManagementObject["Steps"] = value; }
        }

    public SMS_TaskSequence(ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public class SMS_TaskSequence_SaveToXmlReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// In parameter, used to indicate the format of the task sequence xml. Pass in 4194304 for encrypted format, pass in 0 for plain text format.
            /// </summary>
            public uint? Flags
            {
                get { return this.ManagementBaseObject["Flags"] as uint?; }
                set { this.ManagementBaseObject["Flags"] = value; }
            }
            /// <summary>
            /// Returned when the task sequence package has no reference(s) (packages or programs used by the task sequence). It represents the list of packages and programs referenced by the task sequence. The element order in this array will not be changed.  Please note that you should only rely on the ReturnValue to determine whether this member is set.  The 2 dimentionals array is done intentionally because Management Object Designer has an issue to take one dimentional array for .NET method(it supports .NET property). 
            /// </summary>
            public SMS_TaskSequence_Reference[][] References
            {
                get { return this.ManagementBaseObject["References"] as SMS_TaskSequence_Reference[][]; }
                set { this.ManagementBaseObject["References"] = value; }
            }
            public string ReturnValue
            {
                get { return this.ManagementBaseObject["ReturnValue"] as string; }
                set { this.ManagementBaseObject["ReturnValue"] = value; }
            }

            public SMS_TaskSequence_SaveToXmlReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

    /// <summary>
    /// Gets a collection of all instances of SMS_TaskSequence
    /// </summary>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <param name="filter">A where clause used in the WQL query to limit the amount of instances returned.  Do not include the 'WHERE' keyword.</param>
    /// <param name="connectTimeout">Maximum time, in minutes, to search for instances before the request times out</param>
    /// <returns>Generic list of SMS_TaskSequence objects</returns>
    public static IList<SMS_TaskSequence> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var ret = new List<SMS_TaskSequence>();
        if (String.IsNullOrEmpty(siteCode))
            siteCode = SiteServerHelper.GetSiteCode(computerName);

        var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
        scope.Connect();

        var strQuery = "select * from SMS_TaskSequence";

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
                    ret.Add(new SMS_TaskSequence((ManagementObject) queryObj));
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// Call this method to load a task sequence from xml
    /// </summary>
    /// <param name="Xml">The task sequence in xml format.  If you set the Flags to page file to encrypted, then you must also pass in the encrypted xml here.</param>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <returns>Returns the loaded task sequence object</returns>
    public static SMS_TaskSequence LoadFromXml(string Xml, string siteCode = "", string computerName = ".")
    {
        if (String.IsNullOrEmpty(siteCode))
            siteCode = SiteServerHelper.GetSiteCode(computerName);

        var managementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_TaskSequence");
        ManagementBaseObject inputParameters = managementClass.GetMethodParameters("LoadFromXml");

        // Add the input parameters.
        inputParameters["Xml"] = Xml;

        var outParameters = managementClass.InvokeMethod("LoadFromXml", inputParameters, null);
        var returnObject = outParameters["ReturnValue"] as ManagementBaseObject;
        if (returnObject == null)
            return new SMS_TaskSequence(null);
        return new SMS_TaskSequence(SiteServerHelper.ToInstance(managementClass, returnObject));
    }

    /// <summary>
    /// Call this method to save a task sequence as xml
    /// </summary>
    /// <param name="TaskSequence">The task sequence being saved as xml.  If this object was created by calling LoadFromXml, then the object will preserve the task sequence format that was loaded.  To encode, you must set the flags field to 0x400000.  Otherwise, the task sequence returned will be plain text.</param>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <returns>Returns the System.Management.ManagementBaseObject</returns>
    public static SMS_TaskSequence_SaveToXmlReturnValue SaveToXml(SMS_TaskSequence TaskSequence, string siteCode = "", string computerName = ".")
    {
        if (String.IsNullOrEmpty(siteCode))
            siteCode = SiteServerHelper.GetSiteCode(computerName);

        var managementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_TaskSequence");
        ManagementBaseObject inputParameters = managementClass.GetMethodParameters("SaveToXml");

        // Add the input parameters.
        inputParameters["TaskSequence"] = TaskSequence.ManagementObject;

        var outParameters = managementClass.InvokeMethod("SaveToXml", inputParameters, null);
        return new SMS_TaskSequence_SaveToXmlReturnValue(outParameters);
    }

    /// <summary>
    /// This method is used to decrypt a section of text in an encrypted task sequence. To read a encrypted task sequence, follow the following steps: 1. Call Load or LoadFromXml with the task sequence      in encrypted format 2. Call SaveToXml and set the flags to 0 to get task sequence in plain text format 3. Parse task sequence and identify plain text variables (TS::Variable) with type set to 'HideValueInUI|Encrypted'.      This indicates that the value of the field is encrypted 4. Call LocalSecConfExport to decrypt the encrypted value.
    /// </summary>
    /// <param name="Xml">Encrypted variable.  This is just the value part of the variable.  Same format as how the editor pass encrypted variable to plugin.</param>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <returns>Returns the decrypted xml</returns>
    public static string ExportXml(string Xml, string siteCode = "", string computerName = ".")
    {
        if (String.IsNullOrEmpty(siteCode))
            siteCode = SiteServerHelper.GetSiteCode(computerName);

        var managementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_TaskSequence");
        ManagementBaseObject inputParameters = managementClass.GetMethodParameters("ExportXml");

        // Add the input parameters.
        inputParameters["Xml"] = Xml;

        var outParameters = managementClass.InvokeMethod("ExportXml", inputParameters, null);
        return outParameters["ReturnValue"] as string;
    }
}
}
