/*
 * Wraps UWF_Filter instances from Root\StandardCimv2\embedded. Five properties are read through
 * the wrapped ManagementObject, and seven parameterless WMI methods are invoked on it.
 * GetInstances supplies the wrapped objects. Each method fetches that method's input parameter
 * object, invokes the method by name on the same instance and returns its ReturnValue. Every
 * method call therefore needs ManagementObject set to an instance WMI can invoke methods on, such
 * as one returned by GetInstances.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class UWF_Filter
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Booleans use the same `as` pattern: null when WMI has no value or the value is not a
        /// boxed bool. CurrentEnabled and NextEnabled are separate properties, so a caller checking
        /// state after Enable or Disable must choose which one to read.
        /// </summary>
        public System.Nullable<bool> CurrentEnabled { get { return ManagementObject["CurrentEnabled"] as System.Nullable<bool>; } set { ManagementObject["CurrentEnabled"] = value; } }
        public System.Nullable<bool> HORMEnabled { get { return ManagementObject["HORMEnabled"] as System.Nullable<bool>; } set { ManagementObject["HORMEnabled"] = value; } }
        public string Id { get { return ManagementObject["Id"] as string; } set { ManagementObject["Id"] = value; } }
        public System.Nullable<bool> NextEnabled { get { return ManagementObject["NextEnabled"] as System.Nullable<bool>; } set { ManagementObject["NextEnabled"] = value; } }
        public System.Nullable<bool> ShutdownPending { get { return ManagementObject["ShutdownPending"] as System.Nullable<bool>; } set { ManagementObject["ShutdownPending"] = value; } }

        public UWF_Filter(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same query path as the other wrappers: connect, select with an optional
        /// where clause, and wrap every result. connectTimeout is in minutes.
        /// </summary>
        public static IList<UWF_Filter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<UWF_Filter>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from UWF_Filter";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            using (var searcher = new ManagementObjectSearcher(scope,query))
            {
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var collection = searcher.Get())
                    foreach (ManagementObject wmiObj in collection)
                        result.Add(new UWF_Filter(wmiObj));
            }
            return result;
        }

        /// <summary>
        /// The input object is fetched even though no arguments are set, because InvokeMethod takes
        /// it as the parameter bag. ReturnValue is read with an `as uint?` cast, so a missing or
        /// differently typed code comes back as null.
        /// </summary>
        public System.Nullable<uint> Enable()
        {
            var inParams = ManagementObject.GetMethodParameters("Enable");
            // The third argument passes no InvokeMethodOptions, so the call uses the library
            // defaults and blocks until WMI replies.
            var outParams = ManagementObject.InvokeMethod("Enable", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Uses the same call pattern as Enable, against the Disable method of this instance.
        /// </summary>
        public System.Nullable<uint> Disable()
        {
            var inParams = ManagementObject.GetMethodParameters("Disable");
            var outParams = ManagementObject.InvokeMethod("Disable", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// The wrapper does not re-read the object after the call, so HORMEnabled keeps the value
        /// last loaded until the instance is fetched again.
        /// </summary>
        public System.Nullable<uint> EnableHORM()
        {
            var inParams = ManagementObject.GetMethodParameters("EnableHORM");
            var outParams = ManagementObject.InvokeMethod("EnableHORM", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Mirrors EnableHORM for the DisableHORM method.
        /// </summary>
        public System.Nullable<uint> DisableHORM()
        {
            var inParams = ManagementObject.GetMethodParameters("DisableHORM");
            var outParams = ManagementObject.InvokeMethod("DisableHORM", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Invokes ResetSettings with no arguments; only the return code reaches the caller.
        /// </summary>
        public System.Nullable<uint> ResetSettings()
        {
            var inParams = ManagementObject.GetMethodParameters("ResetSettings");
            var outParams = ManagementObject.InvokeMethod("ResetSettings", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// A return code comes back only if the WMI call itself completes; a failed invocation
        /// throws a ManagementException instead.
        /// </summary>
        public System.Nullable<uint> ShutdownSystem()
        {
            var inParams = ManagementObject.GetMethodParameters("ShutdownSystem");
            var outParams = ManagementObject.InvokeMethod("ShutdownSystem", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Uses the same pattern for RestartSystem.
        /// </summary>
        public System.Nullable<uint> RestartSystem()
        {
            var inParams = ManagementObject.GetMethodParameters("RestartSystem");
            var outParams = ManagementObject.InvokeMethod("RestartSystem", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

    }
}
