/*
 * Wraps one WmiMonitorDescriptorMethods instance from Root\WMI and calls its block-reading method
 * on that instance. GetInstances connects to the chosen machine, queries all instances with an
 * optional WQL condition, and wraps each result. WmiGetMonitorRawEEdidV1Block fills the BlockId
 * input parameter, invokes the method, and returns a wrapper whose two typed properties read the
 * output object.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class WmiMonitorDescriptorMethods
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
        public WmiMonitorDescriptorMethods(ManagementObject obj) => ManagementObject = obj;
        public static IList<WmiMonitorDescriptorMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<WmiMonitorDescriptorMethods>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            var tempQuery = "select * from WmiMonitorDescriptorMethods";
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // connectTimeout is taken as minutes for the search, and the searcher is not disposed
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
                vCol.Add(new WmiMonitorDescriptorMethods(instance));
            }
            return vCol;
        }

        /// <summary>
        /// BlockId is passed exactly as given, with no range check here. Any rejection comes back
        /// from InvokeMethod.
        /// </summary>
        public WmiMonitorDescriptorMethods_WmiGetMonitorRawEEdidV1BlockReturnValue WmiGetMonitorRawEEdidV1Block(byte BlockId)
        {

            var inPar = ManagementObject.GetMethodParameters("WmiGetMonitorRawEEdidV1Block");
            inPar["BlockId"] = BlockId;

            return new WmiMonitorDescriptorMethods_WmiGetMonitorRawEEdidV1BlockReturnValue(ManagementObject.InvokeMethod("WmiGetMonitorRawEEdidV1Block", inPar, null));
        }

        /// <summary>
        /// Unlike a bare output wrapper, this class reads two named outputs from the object
        /// InvokeMethod returned.
        /// </summary>
        public class WmiMonitorDescriptorMethods_WmiGetMonitorRawEEdidV1BlockReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// Uses a direct as byte[] cast instead of the nullable-array helper, so any other
            /// stored type yields null.
            /// </summary>
            public byte[] BlockContent
            {
                get => ManagementBaseObject["BlockContent"] as byte[];
                set => ManagementBaseObject["BlockContent"] = value;
            }

            /// <summary>
            /// Null when the output is missing or is not boxed as a byte.
            /// </summary>
            public byte? BlockType
            {
                get => ManagementBaseObject["BlockType"] as byte?;
                set => ManagementBaseObject["BlockType"] = value;
            }
            public WmiMonitorDescriptorMethods_WmiGetMonitorRawEEdidV1BlockReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;
        }
    }
}
