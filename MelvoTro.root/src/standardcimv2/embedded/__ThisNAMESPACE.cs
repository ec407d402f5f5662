/*
 * Wraps __thisNAMESPACE instances from Root\StandardCimv2\embedded and exposes only their
 * SECURITY_DESCRIPTOR property. GetInstances connects, queries with an optional where clause, and
 * wraps each result. Reads of the property go through a conversion helper on CIM_VolatileStorage,
 * while writes store the Byte?[] straight back into ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __thisNAMESPACE
    {
        #region Properties

        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // Reading goes through the shared helper rather than an as-cast, so the result for
                // a null or differently typed value is whatever that helper returns.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject[@"SECURITY_DESCRIPTOR"]);
            }
            set
            {
                // The array is stored as given on the local object and reaches WMI only after Put
                // is called on ManagementObject.
                ManagementObject[@"SECURITY_DESCRIPTOR"] = value;
            }
        }
        #endregion

        #region Constructor

        public __thisNAMESPACE(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        public static IList<__thisNAMESPACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__thisNAMESPACE> instances = new List<__thisNAMESPACE>();

            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();

            // Filter and timeout rules match the other wrappers: the filter is appended after "
            // where ", and the timeout is in minutes.
            string query = @"select * from __thisNAMESPACE";

            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new __thisNAMESPACE(obj));
            }

            return instances;
        }
        #endregion

        #region Methods
        #endregion
    }
}
