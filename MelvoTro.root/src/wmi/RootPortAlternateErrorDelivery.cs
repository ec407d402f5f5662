/*
 * Wraps the WMI class RootPortAlternateErrorDelivery in Root\WMI, so callers can list its
 * instances and call three methods on one of them. Each method takes a bus, a device and a
 * function number as bytes plus an optional segment, and passes them to the named WMI method on
 * the wrapped object. It returns the Status output as a nullable byte, not a ReturnValue. The
 * three methods share the same argument shape and differ only in the method name invoked.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class RootPortAlternateErrorDelivery
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active { get { return ManagementObject["Active"] as bool?; } set { ManagementObject["Active"] = value; } }

        public string InstanceName { get { return ManagementObject["InstanceName"] as string; } set { ManagementObject["InstanceName"] = value; } }

        public RootPortAlternateErrorDelivery(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        public static IList<RootPortAlternateErrorDelivery> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<RootPortAlternateErrorDelivery> ret = new List<RootPortAlternateErrorDelivery>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string strQuery = "select * from RootPortAlternateErrorDelivery";
            if (!string.IsNullOrEmpty(filter)) strQuery += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objQuery);
            // The value counts minutes, so the default 20 allows 20 minutes for the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                ret.Add(new RootPortAlternateErrorDelivery(obj));
            }
            return ret;
        }

        /// <summary>
        /// Bus, Device and Function are non-nullable bytes, so each call always sends a value from
        /// 0 to 255 for them. Segment may be null and is passed on as null.
        /// </summary>
        public byte? EnableAlternateErrorDelivery(byte Bus, byte Device, byte Function, uint? Segment)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("EnableAlternateErrorDelivery");
            inParams["Bus"] = Bus;
            inParams["Device"] = Device;
            inParams["Function"] = Function;
            inParams["Segment"] = Segment;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("EnableAlternateErrorDelivery", inParams, null);
            // The result is the Status field of the output, read as a byte; any other stored type
            // or a missing field gives null.
            return outParams["Status"] as byte?;
        }

        public byte? DisableAlternateErrorDelivery(byte Bus, byte Device, byte Function, uint? Segment)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DisableAlternateErrorDelivery");
            inParams["Bus"] = Bus;
            inParams["Device"] = Device;
            inParams["Function"] = Function;
            inParams["Segment"] = Segment;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("DisableAlternateErrorDelivery", inParams, null);
            return outParams["Status"] as byte?;
        }

        /// <summary>
        /// Re-enabling takes the same four inputs as the enable and disable calls. Nothing here
        /// tracks which call came before, so calls reach WMI in whatever order the caller makes
        /// them.
        /// </summary>
        public byte? ReenableErrorDelivery(byte Bus, byte Device, byte Function, uint? Segment)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ReenableErrorDelivery");
            inParams["Bus"] = Bus;
            inParams["Device"] = Device;
            inParams["Function"] = Function;
            inParams["Segment"] = Segment;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ReenableErrorDelivery", inParams, null);
            return outParams["Status"] as byte?;
        }
    }
}
