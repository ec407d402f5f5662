/*
 * Wraps MSNdis_SetPortParameters objects from Root\WMI and calls their WmiSetPortParameters
 * method. GetInstances supplies the instances. The method then builds its input parameters from
 * two other wrappers, invokes the method on the stored ManagementObject, and wraps the returned
 * OutputInfo.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_SetPortParameters
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active 
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string InstanceName 
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public MSNdis_SetPortParameters(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Connects, runs the query with the optional where clause, and wraps each result; the
        /// timeout is in minutes.
        /// </summary>
        public static IList<MSNdis_SetPortParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_SetPortParameters>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_SetPortParameters";
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                retList.Add(new MSNdis_SetPortParameters((ManagementObject)obj));
            }
            return retList;
        }
        public MSNdis_WmiOutputInfo WmiSetPortParameters(MSNdis_WmiMethodHeader MethodHeader, MSNdis_PortAuthParameters PortParameters)
        {
            var mParams = ManagementObject.GetMethodParameters("WmiSetPortParameters");
            // Each wrapper argument contributes its ManagementObject, and a null argument is
            // passed as null.
            mParams["MethodHeader"] = MethodHeader == null ? null : MethodHeader.ManagementObject;
            mParams["PortParameters"] = PortParameters == null ? null : PortParameters.ManagementObject;
            // The third argument is null, so no InvokeMethodOptions are applied.
            var result = ManagementObject.InvokeMethod("WmiSetPortParameters", mParams, null);
            // Null when OutputInfo is null or is not an embedded object, in which case the method
            // returns null.
            var embedded = result["OutputInfo"] as ManagementBaseObject;
            // The conversion uses the local \\.\Root\WMI path regardless of which computer the
            // instance came from.
            return embedded == null ? null : new MSNdis_WmiOutputInfo(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
