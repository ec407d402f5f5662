using System.Runtime.Serialization;

namespace Obvilix.Core.Common.Eventing.Events;

/// <summary>
/// Represents the severity of a notification.
/// </summary>
[DataContract]
public enum RmsUiNotificationType
{
    /// <summary>
    /// An informational notification.
    /// </summary>
    [EnumMember]
    Information,

    /// <summary>
    /// A warning notification.
    /// </summary>
    [EnumMember]
    Warning,

    /// <summary>
    /// An error notification.
    /// </summary>
    [EnumMember]
    Error
}
