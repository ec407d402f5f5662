/*
 * Wraps instances of the WMI class MS_SMHBA_FC_PHY from Root\WMI. GetInstances runs one query on
 * the chosen machine and wraps each result. The four properties read or set MaxFrameSize,
 * PhySpeed, PhySupportSpeed and PhyType on the wrapped object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class MS_SMHBA_FC_PHY
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? MaxFrameSize
        {
            get { return ManagementObject["MaxFrameSize"] as uint?; }
            set { ManagementObject["MaxFrameSize"] = value; }
        }
        public uint? PhySpeed
        {
            get { return ManagementObject["PhySpeed"] as uint?; }
            set { ManagementObject["PhySpeed"] = value; }
        }
        public uint? PhySupportSpeed
        {
            get { return ManagementObject["PhySupportSpeed"] as uint?; }
            set { ManagementObject["PhySupportSpeed"] = value; }
        }
        /// <summary>
        /// This is typed byte?, unlike the uint? fields, so it reads as null unless the value is
        /// boxed as a byte.
        /// </summary>
        public byte? PhyType
        {
            get { return ManagementObject["PhyType"] as byte?; }
            set { ManagementObject["PhyType"] = value; }
        }
        public MS_SMHBA_FC_PHY(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MS_SMHBA_FC_PHY> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MS_SMHBA_FC_PHY> collection = new List<MS_SMHBA_FC_PHY>();
            // Connect throws if the machine or namespace cannot be reached, so no list is returned
            // in that case.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MS_SMHBA_FC_PHY";
            if (!string.IsNullOrEmpty(filter))
            {
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                // One wrapper is added per result, in the order the searcher returns them.
                collection.Add(new MS_SMHBA_FC_PHY(queryObj));
            }
            // The list is empty when nothing matches.
            return collection;
        }
    }
}
