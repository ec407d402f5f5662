/*
 * Wraps a WMI CIM_LogicalElement object with typed accessors for its five properties. A static
 * GetInstances queries root\cimv2 on a given machine and wraps each result. The class exposes no
 * WMI methods, and it disposes its searcher and result collection once the query loop ends.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_LogicalElement
    {
        public ManagementObject ManagementObject { get; set; }
        public string Caption
        {
            get
            {
                return this.ManagementObject["Caption"] as string;
            }
            set
            {
                this.ManagementObject["Caption"] = value;
            }
        }
        public string Description
        {
            get
            {
                return this.ManagementObject["Description"] as string;
            }
            set
            {
                this.ManagementObject["Description"] = value;
            }
        }
        public DateTime? InstallDate
        {
            get
            {
                // A missing date stays null; a present value is parsed from DMTF text by
                // ManagementDateTimeConverter.
                if (ManagementObject["InstallDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); }
                return null;
            }
            set
            {
                ManagementObject["InstallDate"] = value;
            }
        }
        public string Name
        {
            get
            {
                return this.ManagementObject["Name"] as string;
            }
            set
            {
                this.ManagementObject["Name"] = value;
            }
        }
        public string Status
        {
            get
            {
                return this.ManagementObject["Status"] as string;
            }
            set
            {
                this.ManagementObject["Status"] = value;
            }
        }
        #region Constructor
        public CIM_LogicalElement(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        #endregion
        #region GetInstances
        /// <summary>
        /// Builds "select * from CIM_LogicalElement" and adds " where " plus the raw filter only
        /// when the filter is non-empty. It returns the full list once enumeration ends, or an
        /// empty list when nothing matches.
        /// </summary>
        public static IList<CIM_LogicalElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<CIM_LogicalElement>();
            ManagementScope mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            mgmtScope.Connect();
            var queryString = "select * from CIM_LogicalElement";
            if (!string.IsNullOrEmpty(filter)) queryString += " where " + filter;
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher =  new ManagementObjectSearcher(mgmtScope, objectQuery))
            {
                // new TimeSpan(0, connectTimeout, 0) reads the number as minutes, so the default
                // sets a 20-minute limit on the query.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0); // wait the max time for the WMI query (in case of a slow network connect)
                // The using blocks release the searcher and collection after the loop. The
                // ManagementObject instances already added to the list stay in it and are returned
                // to the caller.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        list.Add(new CIM_LogicalElement(queryObj));
                    }
                }
            }
            return list;
        }
        #endregion        
    }
}
