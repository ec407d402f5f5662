/*
 * Holds one computer's product identity as a serializable plugin result: vendor, name, version,
 * SKU number, identifying number and UUID.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

[DataContract]
public class SMS_G_SYSTEM_Computer_System_Product : IObvilixPluginResult
{
    [DataMember]
    public string Caption { get; set; }

    [DataMember]
    public string Description { get; set; }

    [DataMember]
    public uint? GroupID { get; set; }

    [DataMember]
    public string IdentifyingNumber { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public uint? ResourceID { get; set; }

    [DataMember]
    public uint? RevisionID { get; set; }

    [DataMember]
    public string SkuNumber { get; set; }

    [DataMember]
    public DateTime? TimeStamp { get; set; }

    /// <summary>
    /// UUID is a string rather than a Guid. Whatever text arrives passes through unparsed, and no
    /// format is enforced.
    /// </summary>
    [DataMember]
    public string UUID { get; set; }

    [DataMember]
    public string Vendor { get; set; }

    [DataMember]
    public string Version { get; set; }
}
