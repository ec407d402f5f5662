/*
 * Wraps one WmiMonitorBrightnessMethods instance from Root\WMI and invokes its four WMI methods on
 * that instance. GetInstances queries the chosen machine and wraps each result, which gives the
 * wrappers a live object to call methods on. Each method wrapper first fetches the method's
 * input-parameter object, fills it by name, and passes it to InvokeMethod on the same
 * ManagementObject. The call's output object is wrapped unchanged in a small nested class.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class WmiMonitorBrightnessMethods
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        public WmiMonitorBrightnessMethods(ManagementObject obj) => ManagementObject = obj;
        public static IList<WmiMonitorBrightnessMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<WmiMonitorBrightnessMethods>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            var tempQuery = "select * from WmiMonitorBrightnessMethods";
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // The searcher timeout is connectTimeout minutes, and the searcher is not disposed
            // explicitly.
            var searcher = new ManagementObjectSearcher(scope, query)
            {
                Options =
                {
                    Timeout = new System.TimeSpan(0, connectTimeout, 0),
                },
            };
            foreach (ManagementObject instance in searcher.Get())
            {
                vCol.Add(new WmiMonitorBrightnessMethods(instance));
            }
            return vCol;
        }

        /// <summary>
        /// GetMethodParameters must run before the values are set, because it supplies the
        /// parameter object they are written into. A null Timeout is stored as null and sent as it
        /// is.
        /// </summary>
        public WmiMonitorBrightnessMethods_WmiSetBrightnessReturnValue WmiSetBrightness(byte Brightness, uint? Timeout)
        {

            var inPar = ManagementObject.GetMethodParameters("WmiSetBrightness");
            inPar["Brightness"] = Brightness;
            inPar["Timeout"] = Timeout;

            // Passing null options makes InvokeMethod use its defaults. The returned output object
            // is wrapped without being checked.
            return new WmiMonitorBrightnessMethods_WmiSetBrightnessReturnValue(ManagementObject.InvokeMethod("WmiSetBrightness", inPar, null));
        }

        /// <summary>
        /// Exposes no typed fields, so outputs must be read through the ManagementBaseObject
        /// indexer.
        /// </summary>
        public class WmiMonitorBrightnessMethods_WmiSetBrightnessReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public WmiMonitorBrightnessMethods_WmiSetBrightnessReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }

        public WmiMonitorBrightnessMethods_WmiRevertToPolicyBrightnessReturnValue WmiRevertToPolicyBrightness()
        {

            // The parameter object is still fetched and passed, even though no values are set on
            // it.
            var inPar = ManagementObject.GetMethodParameters("WmiRevertToPolicyBrightness");

            return new WmiMonitorBrightnessMethods_WmiRevertToPolicyBrightnessReturnValue(ManagementObject.InvokeMethod("WmiRevertToPolicyBrightness", inPar, null));
        }

        public class WmiMonitorBrightnessMethods_WmiRevertToPolicyBrightnessReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public WmiMonitorBrightnessMethods_WmiRevertToPolicyBrightnessReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }

        public WmiMonitorBrightnessMethods_WmiSetALSBrightnessStateReturnValue WmiSetALSBrightnessState(bool? State)
        {

            var inPar = ManagementObject.GetMethodParameters("WmiSetALSBrightnessState");
            // A null State is written as null rather than defaulting to false.
            inPar["State"] = State;

            return new WmiMonitorBrightnessMethods_WmiSetALSBrightnessStateReturnValue(ManagementObject.InvokeMethod("WmiSetALSBrightnessState", inPar, null));
        }

        public class WmiMonitorBrightnessMethods_WmiSetALSBrightnessStateReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public WmiMonitorBrightnessMethods_WmiSetALSBrightnessStateReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }

        public WmiMonitorBrightnessMethods_WmiSetALSBrightnessReturnValue WmiSetALSBrightness(byte Brightness)
        {

            var inPar = ManagementObject.GetMethodParameters("WmiSetALSBrightness");
            // Brightness is a non-nullable byte, so it is always set to some value from 0 to 255.
            // No further range check happens here.
            inPar["Brightness"] = Brightness;

            return new WmiMonitorBrightnessMethods_WmiSetALSBrightnessReturnValue(ManagementObject.InvokeMethod("WmiSetALSBrightness", inPar, null));
        }

        public class WmiMonitorBrightnessMethods_WmiSetALSBrightnessReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public WmiMonitorBrightnessMethods_WmiSetALSBrightnessReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
    }
}
