/*
 * Base record shared by every connection type, serialized as a data contract and copied or
 * compared by subclasses and callers. Subclasses add their own fields and may pin SyncStatus by
 * overriding its getter. DiscoverySyncStatus turns the current status into display text through
 * reflection, Clone makes a shallow copy, and Equals compares the identity and proxy fields only.
 */
using System;
using System.Data.Common;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto;

[DataContract]
public class ServiceConnectionDto : ICloneable, IEquatable<ServiceConnectionDto>
{
    [DataMember]
    public int ID { get; set; }

    [DataMember]
    public virtual string ConnectionString { get; set; }

    [DataMember]
    public virtual ServiceConnectionType Type { get; set; }

    [DataMember]
    public string ProxyCertificate { get; set; }

    [DataMember]
    public string ProxyComputerName { get; set; }

    [DataMember]
    public string ProxyUserName { get; set; }

    [DataMember]
    public bool Confirmed { get; set; }

    [DataMember]
    public bool IsDeleted { get; set; }

    [DataMember]
    public virtual SyncStatus SyncStatus { get; set; }

    [DataMember]
    public DateTimeOffset? LastSyncStatusChange { get; set; }

    /// <summary>
    /// Left out of serialization because it is derived from SyncStatus on each read.
    /// </summary>
    [IgnoreDataMember]
    public string DiscoverySyncStatus
    {
        get
        {
            // If the status holds a number with no named member, ToString gives digits such as
            // "7", GetMember finds nothing, and those digits are returned as is.
            System.Reflection.MemberInfo[] memInfo = typeof(SyncStatus).GetMember(this.SyncStatus.ToString());
            if (memInfo.Length > 0)
            {
                object[] attributes = memInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), false);
                if (attributes.Length > 0)
                {
                    return ((System.ComponentModel.DataAnnotations.DisplayAttribute)attributes[0]).Name;
                }
                else
                    return this.SyncStatus.ToString();

            }
            else
                return this.SyncStatus.ToString();
        }
    }

    /// <summary>
    /// Created once and handed out to every caller as the same instance.
    /// </summary>
    public static ServiceConnectionDto Empty { get; } = new();

    public object Clone()
    {
        // Copies field by field, so reference-typed values such as strings end up shared with the
        // copy.
        return this.MemberwiseClone();
    }

    public bool Equals(ServiceConnectionDto other)
    {
        // other must not be null because it is dereferenced. SyncStatus and LastSyncStatusChange
        // are left out of the comparison, and strings are compared ordinally.
        return ID == other.ID && string.Equals(ConnectionString, other.ConnectionString) && Type == other.Type && string.Equals(ProxyCertificate, other.ProxyCertificate)
            && string.Equals(ProxyComputerName, other.ProxyComputerName) && string.Equals(ProxyUserName, other.ProxyUserName) && Confirmed == other.Confirmed && IsDeleted == other.IsDeleted;
    }
}
