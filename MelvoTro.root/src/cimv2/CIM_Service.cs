/*
 * Wraps one WMI CIM_Service instance from root\cimv2 in typed properties and lets a caller start
 * or stop it. GetInstances connects to a computer, runs a WQL select with an optional where clause
 * and wraps each result. StartService and StopService then call the WMI method of the same name on
 * the wrapped object and hand back its return code. Property reads and writes go straight to the
 * wrapped ManagementObject each time, and setters change only that in-memory object.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management;

    #region ENUMs

    #endregion

    /// <summary>
    /// Its only state is the ManagementObject, which every property and both method calls
    /// dereference, so a null object makes them throw NullReferenceException.
    /// </summary>
    public class CIM_Service
    {
        #region WMI Property

        /// <summary>Gets/sets the WMI ManagementObject</summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>Gets/sets WMI property Caption</summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>Gets/sets WMI property CreationClassName</summary>
        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        /// <summary>Gets/sets WMI property Description</summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>Gets/sets WMI property InstallDate</summary>
        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] != null)
                {
                    // This line is only reached when the value is present; the DMTF text is parsed
                    // into a DateTime.
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                return default(DateTime?);
            }
            set { ManagementObject["InstallDate"] = value; }
        }

        /// <summary>Gets/sets WMI property Name</summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>Gets/sets WMI property Started</summary>
        public bool? Started
        {
            // A null result stands for a Started value that is unset or not a boolean.
            get { return ManagementObject["Started"] as bool?; }
            set { ManagementObject["Started"] = value; }
        }

        /// <summary>Gets/sets WMI property StartMode</summary>
        public string StartMode
        {
            get { return ManagementObject["StartMode"] as string; }
            set { ManagementObject["StartMode"] = value; }
        }

        /// <summary>Gets/sets WMI property Status</summary>
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>Gets/sets WMI property SystemCreationClassName</summary>
        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        /// <summary>Gets/sets WMI property SystemName</summary>
        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }
        #endregion

        #region Constructor
        /// <summary>Constructor</summary>
        /// <param name="obj">CIM_Service as ManagementObject</param>
        public CIM_Service(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        /// <summary>Returns all CIM_Service instances from a computer as CIM_Service list </summary>
        /// <param name="computerName">Computer name or ip as System.String</param>
        /// <param name="filter">WQL-Filter as System.String</param>
        /// <param name="connectTimeout">ConnectTimeout as System.Int32</param>
        /// <returns>CIM_Service List</returns>
        public static IList<CIM_Service> GetInstances(string computerName = ".", string filter = "" , int connectTimeout = 20)
        {
            var resultObject = new List<CIM_Service>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Opens the connection before the query so that connection failures surface here as
            // exceptions.
            managementScope.Connect();
            string wql = "select * from CIM_Service";
            if (!String.IsNullOrEmpty(filter))
            {
               // Appends the filter as given: for example, "Started = TRUE" yields select * from
               // CIM_Service where Started = TRUE.
               wql += " where " + filter;
            }
            var objectQuery = new ObjectQuery(wql);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // connectTimeout counts minutes, because TimeSpan takes hours, minutes and seconds;
            // the default 20 means 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var results = searcher.Get();
            foreach (ManagementObject result in results)
            {
                resultObject.Add(new CIM_Service(result));
            }
            return resultObject;
        }

        /// <summary>
        /// Fetches the method's input-parameter object first because InvokeMethod takes it as an
        /// argument; passing null options runs the call with default settings.
        /// </summary>
        public uint? StartService()
        {
            var managementBaseObject = ManagementObject.GetMethodParameters("StartService");
            var result = this.ManagementObject.InvokeMethod("StartService", managementBaseObject, null);
            // The return code is read from the out-parameters and passed back uninterpreted; the
            // result is null when ReturnValue is null or boxed as a type other than uint.
            return result["ReturnValue"] as uint?;
        }

        /// <summary>
        /// Follows the same steps as StartService but invokes StopService, and likewise returns
        /// ReturnValue without interpreting it.
        /// </summary>
        public uint? StopService()
        {
            var managementBaseObject = ManagementObject.GetMethodParameters("StopService");
            var result = this.ManagementObject.InvokeMethod("StopService", managementBaseObject, null);
            return result["ReturnValue"] as uint?;
        }

    }
}
