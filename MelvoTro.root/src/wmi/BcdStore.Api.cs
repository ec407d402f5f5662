/*
 * Wraps the methods of the WMI BcdStore class in the root\WMI namespace of a local or remote
 * machine. Static methods act on the class itself: each builds a ManagementClass for the given
 * computer, fills the in-parameters for one method by name, calls InvokeMethod, and returns either
 * the boolean ReturnValue or a nested wrapper around the out-parameter object. Instance methods
 * instead call through the ManagementObject held by this BcdStore, so a store must first be
 * obtained, for example from OpenStore's Store or from GetInstances.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;

    // BcdStore
    public partial class BcdStore
    {
        /// <summary>
        /// Returns the whole out-parameter object in a wrapper, so the caller reads both
        /// ReturnValue and the opened Store from it.
        /// </summary>
        public static BcdStore_OpenStoreReturnValue OpenStore(string File, string computerName = ".")
        {
            // For the default computerName "." the path is \\.\Root\WMI:BcdStore, the local
            // machine; a host name puts that host in place of the dot.
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            // The parameter names set below must match the WMI method's in-parameters, since
            // GetMethodParameters builds the object from the class definition.
            ManagementBaseObject parameters = instance.GetMethodParameters("OpenStore");

            parameters["File"] = File;

            // The null options argument uses default invocation options; the returned object holds
            // the method's out-parameters.
            var result = instance.InvokeMethod("OpenStore", parameters, null);
            var rvalue = new BcdStore_OpenStoreReturnValue(result);

            return rvalue;
        }

        public static bool? ImportStore(string File, string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("ImportStore");

            parameters["File"] = File;

            var result = instance.InvokeMethod("ImportStore", parameters, null);
            // The as cast yields null when ReturnValue is absent or not a boolean, so callers must
            // treat null separately from false.
            var rvalue = result["ReturnValue"] as bool?;

            return rvalue;
        }

        /// <summary>
        /// Flags is nullable and is stored as given, so a null Flags is passed to the method as a
        /// null parameter.
        /// </summary>
        public static bool? ImportStoreWithFlags(string File, uint? Flags, string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("ImportStoreWithFlags");

            parameters["File"] = File;
            parameters["Flags"] = Flags;

            var result = instance.InvokeMethod("ImportStoreWithFlags", parameters, null);
            var rvalue = result["ReturnValue"] as bool?;

            return rvalue;
        }

        public static bool? ExportStore(string File, string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("ExportStore");

            parameters["File"] = File;

            var result = instance.InvokeMethod("ExportStore", parameters, null);
            var rvalue = result["ReturnValue"] as bool?;

            return rvalue;
        }

        public static BcdStore_CreateStoreReturnValue CreateStore(string File, string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("CreateStore");

            parameters["File"] = File;

            var result = instance.InvokeMethod("CreateStore", parameters, null);
            var rvalue = new BcdStore_CreateStoreReturnValue(result);

            return rvalue;
        }

        /// <summary>
        /// The method takes no inputs, but the empty parameter object is still fetched and passed
        /// to InvokeMethod.
        /// </summary>
        public static bool? DeleteSystemStore(string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("DeleteSystemStore");

            var result = instance.InvokeMethod("DeleteSystemStore", parameters, null);
            var rvalue = result["ReturnValue"] as bool?;

            return rvalue;
        }

        /// <summary>
        /// The wrapper exposes the Disk string and ReturnValue from the out-parameters.
        /// </summary>
        public static BcdStore_GetSystemDiskReturnValue GetSystemDisk(string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("GetSystemDisk");

            var result = instance.InvokeMethod("GetSystemDisk", parameters, null);
            var rvalue = new BcdStore_GetSystemDiskReturnValue(result);

            return rvalue;
        }

        /// <summary>
        /// Same pattern as GetSystemDisk, read back through the Partition property of the wrapper.
        /// </summary>
        public static BcdStore_GetSystemPartitionReturnValue GetSystemPartition(string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("GetSystemPartition");

            var result = instance.InvokeMethod("GetSystemPartition", parameters, null);
            var rvalue = new BcdStore_GetSystemPartitionReturnValue(result);

            return rvalue;
        }

        public static bool? SetSystemStoreDevice(string Partition, string computerName = ".")
        {
            var instance = new ManagementClass("\\\\" + computerName + "\\Root\\WMI:" + "BcdStore");
            ManagementBaseObject parameters = instance.GetMethodParameters("SetSystemStoreDevice");

            parameters["Partition"] = Partition;

            var result = instance.InvokeMethod("SetSystemStoreDevice", parameters, null);
            var rvalue = result["ReturnValue"] as bool?;

            return rvalue;
        }

        /// <summary>
        /// Instance methods need ManagementObject to be set; they invoke on that bound store object
        /// rather than on the class.
        /// </summary>
        public BcdStore_EnumerateObjectsReturnValue EnumerateObjects(uint? Type)
        {
            ManagementBaseObject parameters = ManagementObject.GetMethodParameters("EnumerateObjects");

            parameters["Type"] = Type;

            var result = ManagementObject.InvokeMethod("EnumerateObjects", parameters, null);
            var rvalue = new BcdStore_EnumerateObjectsReturnValue(result);

            return rvalue;
        }

        public BcdStore_OpenObjectReturnValue OpenObject(string Id)
        {
            ManagementBaseObject parameters = ManagementObject.GetMethodParameters("OpenObject");

            parameters["Id"] = Id;

            var result = ManagementObject.InvokeMethod("OpenObject", parameters, null);
            var rvalue = new BcdStore_OpenObjectReturnValue(result);

            return rvalue;
        }

        public BcdStore_CreateObjectReturnValue CreateObject(string Id, uint? Type)
        {
            ManagementBaseObject parameters = ManagementObject.GetMethodParameters("CreateObject");

            parameters["Id"] = Id;
            parameters["Type"] = Type;

            var result = ManagementObject.InvokeMethod("CreateObject", parameters, null);
            var rvalue = new BcdStore_CreateObjectReturnValue(result);

            return rvalue;
        }

        public bool? DeleteObject(string Id)
        {
            ManagementBaseObject parameters = ManagementObject.GetMethodParameters("DeleteObject");

            parameters["Id"] = Id;

            var result = ManagementObject.InvokeMethod("DeleteObject", parameters, null);
            var rvalue = result["ReturnValue"] as bool?;

            return rvalue;
        }

        /// <summary>
        /// The wrapper's Object property gives the copied entry; Flags, SourceId and
        /// SourceStoreFile are forwarded unchanged.
        /// </summary>
        public BcdStore_CopyObjectReturnValue CopyObject(uint? Flags, string SourceId, string SourceStoreFile)
        {
            ManagementBaseObject parameters = ManagementObject.GetMethodParameters("CopyObject");

            parameters["Flags"] = Flags;
            parameters["SourceId"] = SourceId;
            parameters["SourceStoreFile"] = SourceStoreFile;

            var result = ManagementObject.InvokeMethod("CopyObject", parameters, null);
            var rvalue = new BcdStore_CopyObjectReturnValue(result);

            return rvalue;
        }

        /// <summary>
        /// Unlike CopyObject it returns only the boolean result, with no object for what was
        /// copied.
        /// </summary>
        public bool? CopyObjects(uint? Flags, string SourceStoreFile, uint? Type)
        {
            ManagementBaseObject parameters = ManagementObject.GetMethodParameters("CopyObjects");

            parameters["Flags"] = Flags;
            parameters["SourceStoreFile"] = SourceStoreFile;
            parameters["Type"] = Type;

            var result = ManagementObject.InvokeMethod("CopyObjects", parameters, null);
            var rvalue = result["ReturnValue"] as bool?;

            return rvalue;
        }
    }
}
