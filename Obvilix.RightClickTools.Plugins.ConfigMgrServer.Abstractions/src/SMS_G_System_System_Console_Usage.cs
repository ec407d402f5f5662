/*
 * Summarizes console use for one computer as a plugin result: top console user, user count, total
 * console time, and security log start date and span.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

[DataContract]
public class SMS_G_System_System_Console_Usage : IObvilixPluginResult
{
    [DataMember]
    public uint? GroupID { get; set; }

    [DataMember]
    public uint? ResourceID { get; set; }

    [DataMember]
    public uint? RevisionID { get; set; }

    [DataMember]
    public DateTime? SecurityLogStartDate { get; set; }

    [DataMember]
    public DateTime? TimeStamp { get; set; }

    [DataMember]
    public string TopConsoleUser { get; set; }

    /// <summary>
    /// Both time totals are bare uint? values whose type states no unit.
    /// </summary>
    [DataMember]
    public uint? TotalConsoleTime { get; set; }

    [DataMember]
    public uint? TotalConsoleUsers { get; set; }

    [DataMember]
    public uint? TotalSecurityLogTime { get; set; }
}
