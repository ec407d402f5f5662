namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

/// <summary>
/// Opens CIM/WMI sessions to a computer's namespace (root\cimv2 when none is given).
/// </summary>
public interface IObvilixCimSessionProvider
{
    IObvilixCimSession GetSession(string ComputerName, string Namespace = @"root\cimv2");

    IObvilixCimSession GetSession(string ComputerName, string Namespace, IObvilixCimSessionOptions options);
}
