namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

public interface IObvilixCimSessionOptions
{
    /// <summary>
    /// Encrypt the connection (packet privacy authentication level).
    /// </summary>
    bool PacketPrivacy { get; }
}
