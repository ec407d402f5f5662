/*
 * Wraps UWF_Overlay instances from Root\StandardCimv2\embedded, exposing five properties and three
 * WMI methods on the wrapped ManagementObject. The two threshold setters pass a single size
 * argument and return the method's ReturnValue. GetOverlayFiles passes a volume and returns the
 * whole output object inside a nested wrapper. On each read, that nested wrapper turns the
 * embedded OverlayFiles array into UWF_OverlayFile objects via CIM_VolatileStorage.ToInstance.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class UWF_Overlay
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// As with the other numeric properties, null means either no value or a value not boxed as
        /// uint.
        /// </summary>
        public System.Nullable<uint> AvailableSpace { get { return ManagementObject["AvailableSpace"] as System.Nullable<uint>; } set { ManagementObject["AvailableSpace"] = value; } }
        public System.Nullable<uint> CriticalOverlayThreshold { get { return ManagementObject["CriticalOverlayThreshold"] as System.Nullable<uint>; } set { ManagementObject["CriticalOverlayThreshold"] = value; } }
        public string Id { get { return ManagementObject["Id"] as string; } set { ManagementObject["Id"] = value; } }
        public System.Nullable<uint> OverlayConsumption { get { return ManagementObject["OverlayConsumption"] as System.Nullable<uint>; } set { ManagementObject["OverlayConsumption"] = value; } }
        public System.Nullable<uint> WarningOverlayThreshold { get { return ManagementObject["WarningOverlayThreshold"] as System.Nullable<uint>; } set { ManagementObject["WarningOverlayThreshold"] = value; } }

        public UWF_Overlay(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<UWF_Overlay> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<UWF_Overlay>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\StandardCimv2\embedded");
            scope.Connect();
            var queryStr = "select * from UWF_Overlay";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var query = new ObjectQuery(queryStr);
            using (var searcher = new ManagementObjectSearcher(scope,query))
            {
                // The value is in minutes, not seconds: 20 gives a twenty-minute search limit.
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var collection = searcher.Get())
                    foreach (ManagementObject wmiObj in collection)
                        result.Add(new UWF_Overlay(wmiObj));
            }
            return result;
        }

        /// <summary>
        /// The size is written into the input parameter named "size"; a null argument sends a null
        /// value. The call does not update WarningOverlayThreshold on this wrapper, which still
        /// holds the previously loaded value.
        /// </summary>
        public System.Nullable<uint> SetWarningThreshold(System.Nullable<uint> size)
        {
            var inParams = ManagementObject.GetMethodParameters("SetWarningThreshold");
            inParams["size"] = size;
            var outParams = ManagementObject.InvokeMethod("SetWarningThreshold", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Same as SetWarningThreshold, but for the critical threshold method. The local
        /// CriticalOverlayThreshold likewise keeps its old value.
        /// </summary>
        public System.Nullable<uint> SetCriticalThreshold(System.Nullable<uint> size)
        {
            var inParams = ManagementObject.GetMethodParameters("SetCriticalThreshold");
            inParams["size"] = size;
            var outParams = ManagementObject.InvokeMethod("SetCriticalThreshold", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Holds the output parameter object of GetOverlayFiles, so the return code and the file
        /// array from one call stay together.
        /// </summary>
        public class UWF_Overlay_GetOverlayFilesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Each read builds new UWF_OverlayFile wrappers in array order, and null stays null.
            /// Every element goes through CIM_VolatileStorage.ToInstance with a path fixed to the
            /// local machine's namespace ("."). The setter maps back by taking each wrapper's
            /// ManagementObject.
            /// </summary>
            public UWF_OverlayFile[] OverlayFiles { get { var embedded = ManagementBaseObject["OverlayFiles"] as ManagementBaseObject[]; return embedded == null ? null : Array.ConvertAll(embedded, e => new UWF_OverlayFile(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\StandardCimv2\embedded", e))); } set { ManagementBaseObject["OverlayFiles"] = value == null ? null : Array.ConvertAll(value, v => v.ManagementObject); } }
            /// <summary>
            /// Null if the call's output has no ReturnValue boxed as uint.
            /// </summary>
            public System.Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }

            public UWF_Overlay_GetOverlayFilesReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Volume is passed unchanged as the "Volume" input. The output is wrapped without checking
        /// ReturnValue, so callers should read ReturnValue before relying on OverlayFiles.
        /// </summary>
        public UWF_Overlay_GetOverlayFilesReturnValue GetOverlayFiles(string Volume)
        {
            var inParams = ManagementObject.GetMethodParameters("GetOverlayFiles");
            inParams["Volume"] = Volume;
            return new UWF_Overlay_GetOverlayFilesReturnValue(ManagementObject.InvokeMethod("GetOverlayFiles", inParams, null));
        }

    }
}
