/*
 * Lists instances of the WMI class MS_SMHBA_SCSIENTRY from Root\WMI and wraps each one. LUID is
 * returned through the byte-array converter on CIM_VolatileStorage. PortLun and ScsiId are handed
 * back as plain object values, because their stored form is not cast here.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MS_SMHBA_SCSIENTRY
    {
        public ManagementObject ManagementObject { get; set; }

        public byte?[] LUID { get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["LUID"]); } set { ManagementObject["LUID"] = value; } }

        /// <summary>
        /// Callers receive the untyped value and must check its type before use; a null passes
        /// through unchanged.
        /// </summary>
        public object PortLun { get { return ManagementObject["PortLun"]; } set { ManagementObject["PortLun"] = value; } }

        public object ScsiId { get { return ManagementObject["ScsiId"]; } set { ManagementObject["ScsiId"] = value; } }

        public MS_SMHBA_SCSIENTRY(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<MS_SMHBA_SCSIENTRY> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MS_SMHBA_SCSIENTRY> ret = new List<MS_SMHBA_SCSIENTRY>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from MS_SMHBA_SCSIENTRY";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Results are added in the order the searcher yields them; no sorting or
            // de-duplication is applied.
            foreach (ManagementObject obj in searcher.Get())
            {
                ret.Add(new MS_SMHBA_SCSIENTRY(obj));
            }
            return ret;
        }
    }
}
