/*
 * Wraps MSNdis_SetLinkParameters objects from Root\WMI, exposing Active and InstanceName and a
 * call to the WmiSetLinkParameters method. GetInstances supplies the wrapped objects. The method
 * then takes link-parameter and method-header wrappers, unwraps them into WMI input parameters,
 * invokes the method on the held object and wraps the OutputInfo result as an
 * MSNdis_WmiOutputInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
public class MSNdis_SetLinkParameters
{
    public ManagementObject ManagementObject { get; set; }
    public bool? Active
    {
        get
        {
            return ManagementObject["Active"] as bool?;
        }
        set
        {
            ManagementObject["Active"] = value;
        }
    }
    public string InstanceName
    {
        get
        {
            return ManagementObject["InstanceName"] as string;
        }
        set
        {
            ManagementObject["InstanceName"] = value;
        }
    }
    public MSNdis_SetLinkParameters(ManagementObject obj)
    {
        ManagementObject = obj;
    }
    // Enumerates all the instances of the WMI class.
    public static IList<MSNdis_SetLinkParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var instances = new List<MSNdis_SetLinkParameters>();
        var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
        scope.Connect();
        var queryString = "select * from MSNdis_SetLinkParameters";
        if (!string.IsNullOrEmpty(filter))
            queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        foreach (ManagementObject obj in searcher.Get())
        {
            instances.Add(new MSNdis_SetLinkParameters(obj));
        }
        return instances;
    }
    public MSNdis_WmiOutputInfo WmiSetLinkParameters(MSNdis_LinkParameters LinkParameters, MSNdis_WmiMethodHeader MethodHeader)
    {
        var inParams = ManagementObject.GetMethodParameters("WmiSetLinkParameters");
        // Each input wrapper is unwrapped to its ManagementObject. A null wrapper becomes a null
        // parameter value, so either argument may be omitted at this level.
        inParams["LinkParameters"] = LinkParameters == null ? null : LinkParameters.ManagementObject;
        inParams["MethodHeader"] = MethodHeader == null ? null : MethodHeader.ManagementObject;
        // The invocation targets the held instance, so the wrapper must come from a live query. A
        // failing call throws to the caller.
        var result = ManagementObject.InvokeMethod("WmiSetLinkParameters", inParams, null);
        var embedded = result["OutputInfo"] as ManagementBaseObject;
        // A null or non-object OutputInfo yields null. Otherwise the embedded object is passed
        // with the local Root\WMI path to CIM_VolatileStorage.ToInstance and wrapped.
        return embedded == null ? null : new MSNdis_WmiOutputInfo(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
    }
}
}
