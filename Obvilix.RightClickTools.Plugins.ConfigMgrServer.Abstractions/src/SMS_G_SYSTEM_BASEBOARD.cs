using Obvilix.Core.Plugins.Base.Abstractions;

using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Details inventory information about Installed system baseboard details.
    /// </summary>
    [DataContract]
    public class SMS_G_SYSTEM_BASEBOARD : IObvilixPluginResult
    {
        /// <summary>
        ///     Indicates a container for the caption of the object. A caption is a short textual description (one-line string) of the object.
        /// </summary>
        [DataMember]
        public string Caption { get; set; }

        /// <summary>
        ///     Indicates an array of additional options that can affect the configuration. It is also possible to describe additional switch or jumper settings.
        /// </summary>
        [DataMember]
        public string ConfigOptions { get; set; }

        /// <summary>
        ///     Indicates a container for the description of the object.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        ///     Indicates the identifier that is used to group a set of Win32 objects.
        /// </summary>
        [DataMember]
        public uint? GroupID { get; set; }

        /// <summary>
        ///     True if board is a hosting board.
        ///     False if board might require a hosting board or other kind of bus extender.
        /// </summary>
        [DataMember]
        public uint? HostingBoard { get; set; }

        /// <summary>
        ///     True if board can be replaced while the system is running and powered on.
        /// </summary>
        [DataMember]
        public uint? HotSwappable { get; set; }

        /// <summary>
        ///     Indicates the date and time from which the object is installed. Virtually all SCCM instances have a GMT-0 time zone.
        /// </summary>
        [DataMember]
        public DateTime? InstallDate { get; set; }

        /// <summary>
        ///     Indicates the board manufacturer's name.
        /// </summary>
        [DataMember]
        public string Manufacturer { get; set; }

        /// <summary>
        ///     Indicates the board manufacturer's model name.
        /// </summary>
        [DataMember]
        public string Model { get; set; }

        /// <summary>
        ///     Indicates the label by which the object is known. When subclassed, this property can be overridden to be a key property.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Indicates the board manufacturer's serial number.
        /// </summary>
        [DataMember]
        public string OtherIdentifyingInfo { get; set; }

        /// <summary>
        ///     Indicates the board manufacturer's part number.
        /// </summary>
        [DataMember]
        public string PartNumber { get; set; }

        /// <summary>
        ///     Indicates a container for the current power state of the device. This value is read-only.
        /// </summary>
        [DataMember]
        public uint? PoweredOn { get; set; }

        /// <summary>
        ///     Indicates the board manufacturer's product identifier.
        /// </summary>
        [DataMember]
        public string Product { get; set; }

        /// <summary>
        ///     True if board can be removed from the slot.
        /// </summary>
        [DataMember]
        public uint? Removable { get; set; }

        /// <summary>
        ///     True if a part is replaceable.
        /// </summary>
        [DataMember]
        public uint? Replaceable { get; set; }

        /// <summary>
        ///     Indicates the requirements that are necessary to configure the board.
        /// </summary>
        [DataMember]
        public string RequirementsDescription { get; set; }

        /// <summary>
        ///     True if a daughter card is required on board.
        /// </summary>
        [DataMember]
        public uint? RequiresDaughterBoard { get; set; }

        /// <summary>
        ///     Indicates the identifier for tracking changes to the record.
        /// </summary>
        [DataMember]
        public uint? ResourceID { get; set; }

        /// <summary>
        ///     Indicates the identifier for tracking versions of the data definition. The definition data includes descriptions of all of the properties in the CIM_System class, as well as the key qualifiers.
        /// </summary>
        [DataMember]
        public uint? RevisionID { get; set; }

        /// <summary>
        ///     Indicates the board manufacturer's serial number.
        /// </summary>
        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        ///     Indicates the product SKU for the installed software.
        /// </summary>
        [DataMember]
        public string Sku { get; set; }

        /// <summary>
        ///     Indicates the type or step number of slot. It is an integer data type.
        /// </summary>
        [DataMember]
        public string SlotLayout { get; set; }

        /// <summary>
        ///     Indicates that the board uses any special requirements.
        /// </summary>
        [DataMember]
        public uint? SpecialRequirements { get; set; }

        /// <summary>
        ///     Indicates a container for the current status of an object.
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        ///     A comma-separated list of physical tag behind which the baseboard is located. Contains "System Planar", in case that the designation cannot be matched to a tag.
        /// </summary>
        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        ///     Indicates the date and time when the object was last updated. Virtually all SCCM instances have a GMT-0 time zone.
        /// </summary>
        [DataMember]
        public DateTime? TimeStamp { get; set; }

        /// <summary>
        ///     Indicates the version of the physical component. This property is usually the version of the printed circuit board (PCB)-level. The manufacturer sets the minor revision version, which cannot be separated from the physical.
        /// </summary>
        [DataMember]
        public string Version { get; set; }
    }
}
