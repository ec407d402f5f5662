/*
 * Holds one session setting, a packet privacy flag that is false unless set.
 */
namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public class ObvilixCimSessionOptions : IObvilixCimSessionOptions
{
    public bool PacketPrivacy {get;set;}
}
