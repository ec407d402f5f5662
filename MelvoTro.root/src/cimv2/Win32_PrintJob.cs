namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    /// <summary>
    /// Instance object of CIM_Job
    /// <para>Documentation URL: </para>
    /// <para>Version: 5.11.2605.1901</para>
    /// </summary>
    public class Win32_PrintJob
    {
        /// <summary>
        /// Key of CIM_Job
        /// <para>Description: ID assigned to a job</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        #region Properties
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// <para>Description: Short description of an object (a one-line string).</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394582</para>
        /// </summary>
        /// <value></value>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Color printing.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string Color
        {
            get
            {
                return ManagementObject["Color"] as string;
            }
            set
            {
                ManagementObject["Color"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Type of data used to print the job.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394588</para>
        /// </summary>
        /// <value></value>
        public string DataType
        {
            get
            {
                return ManagementObject["DataType"] as string;
            }
            set
            {
                ManagementObject["DataType"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Short textual description (one- or two-line string) of the object.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Name of the document associated with the job. An administrator or user can define this property when submitting or printing a document.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394584</para>
        /// </summary>
        /// <value></value>
        public string Document
        {
            get
            {
                return ManagementObject["Document"] as string;
            }
            set
            {
                ManagementObject["Document"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Name of the driver for the print job.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string DriverName
        {
            get
            {
                return ManagementObject["DriverName"] as string;
            }
            set
            {
                ManagementObject["DriverName"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Elapsed processing time (days, hours, minutes, and seconds) since the print job transitioned into the printing state.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<System.DateTime> ElapsedTime
        {
            get
            {
                if ((ManagementObject["ElapsedTime"] != null))
                {
                    return new System.DateTime(ManagementDateTimeConverter.ToTimeSpan(ManagementObject["ElapsedTime"] as string).Ticks);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["ElapsedTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfTimeInterval(new System.TimeSpan(value.Value.Ticks)) : null;
            }
        }
        
        /// <summary>
        /// <para>Description: This property is used for remote queue management. For example, the administrator can connect to the print server and retrieve this property from the "remote" queue. The value of this property is the name of the host queue that the document is printing on. An administrator can use this property to track the status of the print job on the "remote" print queue. This value is not the name of the printer but the name of the host queue. Also, this value is not populated by Win32_PrintJob, only Win32_PrintQueue.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string HostPrintQueue
        {
            get
            {
                return ManagementObject["HostPrintQueue"] as string;
            }
            set
            {
                ManagementObject["HostPrintQueue"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Date that object was installed. This property does not need a value to indicate that the object is installed.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<System.DateTime> InstallDate
        {
            get
            {
                if ((ManagementObject["InstallDate"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        /// <summary>
        /// <para>Description: Unique ID for each print job initiated on a system. Each ID is designated by the print subsystem; IDs start at 0. There is NO guarantee that JobIDs will start where they left off between reboots.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa392463</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> JobId
        {
            get
            {
                return ManagementObject["JobId"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["JobId"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Current status of the print job.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string JobStatus
        {
            get
            {
                return ManagementObject["JobStatus"] as string;
            }
            set
            {
                ManagementObject["JobStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Label by which the object is known. When subclassed, the property can be overridden to be a key property.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394584</para>
        /// </summary>
        /// <value></value>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Name of the person submitting the print job. This property is populated by GetPrintJobInfo() and can be filtered.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string Notify
        {
            get
            {
                return ManagementObject["Notify"] as string;
            }
            set
            {
                ManagementObject["Notify"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Name of the owner of the print job. It is the user ID, which is validated when a job is printed.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string Owner
        {
            get
            {
                return ManagementObject["Owner"] as string;
            }
            set
            {
                ManagementObject["Owner"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Number of pages that have completed printing.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> PagesPrinted
        {
            get
            {
                return ManagementObject["PagesPrinted"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PagesPrinted"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Length of the paper in tenths of a millimeter. This property returned by GetPrintJobInfo() is useful for setting paper selection for a printer.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> PaperLength
        {
            get
            {
                return ManagementObject["PaperLength"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PaperLength"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Size of the paper used for the print job. This property is used by GetPrintJobInfo().</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string PaperSize
        {
            get
            {
                return ManagementObject["PaperSize"] as string;
            }
            set
            {
                ManagementObject["PaperSize"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Width of the paper in tenths of a millimeter. This property, returned by GetPrintJobInfo(), is useful for setting paper selection for a printer.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> PaperWidth
        {
            get
            {
                return ManagementObject["PaperWidth"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["PaperWidth"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Job-specific printer parameters passed to the driver. This property is used by certain printer applications (for example, PageMaker) to communicate settings to the printer driver.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string Parameters
        {
            get
            {
                return ManagementObject["Parameters"] as string;
            }
            set
            {
                ManagementObject["Parameters"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Software that is used by the printer to prepare the document for printing. The default is winprint. The files for this processor reside in the \Winnt\System32 directory by default.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string PrintProcessor
        {
            get
            {
                return ManagementObject["PrintProcessor"] as string;
            }
            set
            {
                ManagementObject["PrintProcessor"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Priority of the job. Priority can be any value from 0 (the lowest priority) to 99 (the highest priority).</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> Priority
        {
            get
            {
                return ManagementObject["Priority"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Priority"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Size of the print job in bytes (if known). This property is populated by EnumJobInfo().</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> Size
        {
            get
            {
                return ManagementObject["Size"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Size"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: High byte of a 64-bit size of the print job in bytes. This property is populated by EnumJobInfo().</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> SizeHigh
        {
            get
            {
                return ManagementObject["SizeHigh"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SizeHigh"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Time of day, in UCT (Coordinated Universal Time), that the job is allowed to print. You can use it to ensure that large jobs are not printed during normal business hours. Hour, minute, and second values are supported. If there are no restrictions, the value 0 is used.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<System.DateTime> StartTime
        {
            get
            {
                if ((ManagementObject["StartTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["StartTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["StartTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        /// <summary>
        /// <para>Description: String that indicates the current status of the print job, such as Printing, Offline, Paused, Error, Lost, Deleted, and Printed.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public string Status
        {
            get
            {
                return ManagementObject["Status"] as string;
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Status of the print job.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> StatusMask
        {
            get
            {
                return ManagementObject["StatusMask"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["StatusMask"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Time when the job was submitted. This property is populated by EnumJobInfo(). This value is expressed YYYYMMDDHHMMSS.MMMMMMMMMMM in the e Managed Object Format (MOF) date/time format. This is not the standard date/time conversion. Use the OSLocalDateTime property in Win32_OperatingSystem to convert to local time.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<System.DateTime> TimeSubmitted
        {
            get
            {
                if ((ManagementObject["TimeSubmitted"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeSubmitted"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["TimeSubmitted"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        /// <summary>
        /// <para>Description: Number of pages in the print job. By default, the spooler sets this property equal to zero since it does not examine the document to determine this value. However, printer drivers can set the total number of pages. For example, Microsoft Word can examine a document and then set this value.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> TotalPages
        {
            get
            {
                return ManagementObject["TotalPages"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["TotalPages"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Time of day, in Coordinated Universal Time, when the job should stop printing. For example, in this way you can ensure that large jobs do not print during normal business hours. Hour, minute, and second values are supported. If there are no restrictions, a 0 value is used.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa394586</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<System.DateTime> UntilTime
        {
            get
            {
                if ((ManagementObject["UntilTime"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["UntilTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["UntilTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        #endregion
        
        /// <summary>
        /// Construct a Win32_PrintJob object instance.
        /// </summary>
        /// <param name="obj">ManagementObject to construct Win32_PrintJob object.</param>
        public Win32_PrintJob(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// <para>Get a CIM_Job instance collection of the Win32_PrintJob</para>
        /// </summary>
        /// <param name="computerName">Target computer to be connected.</param>
        /// <param name="filter">Filter which can be used to retrieve specified instances.</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns></returns>
        
        #region Methods
        public static IList<Win32_PrintJob> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_PrintJob> listObject = new List<Win32_PrintJob>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_PrintJob";
            if (string.IsNullOrEmpty(filter) == false)
            {
                queryString = (queryString + (" where " + filter));
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject managementObject in results)
                    {
                        listObject.Add(new Win32_PrintJob(managementObject));
                    }
                }
            }
            return listObject;
        }

        /// <summary>
        /// <para>Pause the print job</para>
        /// </summary>
        /// <param name="ReturnValue">
        /// <para>Pause succeeded: 0</para>
        /// </param>
        public System.Nullable<uint> Pause()
        {
            System.Management.ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Pause");
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Pause", inParams, null);
            return outParams.Properties["ReturnValue"].Value as System.Nullable<uint>;
        }
        
        /// <summary>
        /// <para>Restart the print job</para>
        /// </summary>
        /// <param name="ReturnValue">
        /// <para>Restart succeeded: 0</para>
        /// </param>
        public System.Nullable<uint> Resume()
        {
            System.Management.ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Resume");
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Resume", inParams, null);
            return outParams.Properties["ReturnValue"].Value as System.Nullable<uint>;
        }
        #endregion
    }
}
