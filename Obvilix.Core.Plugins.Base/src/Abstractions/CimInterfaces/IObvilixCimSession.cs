using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

/// <summary>
/// A session to one CIM/WMI namespace of one computer.
/// </summary>
public interface IObvilixCimSession
{
    IObvilixCimInstance CreateInstance(string className, Dictionary<string, object> classValues);

    IObvilixCimInstance CreateLocalInstance(string className, Dictionary<string, object> classValues);

    void DeleteInstance(IObvilixCimInstance instance);

    IEnumerable<IObvilixCimClass> EnumerateClasses();

    IEnumerable<IObvilixCimClass> EnumerateClasses(string className);

    IObvilixCimInstance GetInstance(string className, string instancePath);

    IObvilixCimMethodResult InvokeMethod(string className, string methodName, IObvilixCimMethodParametersCollection parameters = null);

    IObvilixCimMethodResult InvokeMethod(IObvilixCimInstance instance, string methodName, IObvilixCimMethodParametersCollection parameters = null);

    void ModifyInstance(IObvilixCimInstance instance);

    IEnumerable<IObvilixCimInstance> QueryInstances(string query);

    IEnumerable<ObvilixCimSubscriptionResult> Subscribe(string query, ObvilixCimOperationOptions options = null);
}
