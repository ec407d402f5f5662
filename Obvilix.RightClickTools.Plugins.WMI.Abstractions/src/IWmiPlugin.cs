/*
 * Declares the WMI plugin contract as eight device actions run against a named computer. Each
 * action is keyed by an Actions constant and carries LicenseType.Full and a Permissions value. Its
 * arguments are tagged with input names, taken from Parameters except the literal "ComputerName",
 * "InputParameters" and "QueryText". The result types expose ComputerName, Namespace, ClassName
 * and InstancePath, which match the arguments later actions take, so a caller can step from
 * namespaces to classes to instances to their methods. Every nameSpace argument defaults to
 * root\cimv2, a single backslash in the verbatim string.
 */
using System.Collections.Generic;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.WMI.Abstractions
{
    [Plugin("WMI")]
    public interface IWmiPlugin : IObvilixServerPluginInterface
    {

        /// <summary>
        /// This action needs only the computer and a namespace; its WmiNamespace results supply the
        /// nameSpace argument for the other actions.
        /// </summary>
        [DeviceAction(LicenseType.Full, Name = Actions.ListNamespaces, RequiredPermission = Permissions.ReadOnly)]
        IEnumerable<WmiNamespace> ListNamespaces(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );

        [DeviceAction(LicenseType.Full, Name = Actions.ListClasses, RequiredPermission = Permissions.ReadOnly)]
        IEnumerable<WmiClass> ListClasses(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );

        /// <summary>
        /// ListInstances adds the class name, and each WmiInstance it yields carries the
        /// InstancePath that the instance-method actions take.
        /// </summary>
        [DeviceAction(LicenseType.Full, Name = Actions.ListInstances, RequiredPermission = Permissions.ReadOnly)]
        IEnumerable<WmiInstance> ListInstances(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ClassName)] string className,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );

        /// <summary>
        /// Both method-listing actions require InvokeMethod, the same permission as the Run
        /// actions, rather than ReadOnly.
        /// </summary>
        [DeviceAction(LicenseType.Full, Name = Actions.ListClassMethods, RequiredPermission = Permissions.InvokeMethod)]
        IEnumerable<WmiClassMethod> ListClassMethods(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ClassName)] string className,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );

        [DeviceAction(LicenseType.Full, Name = Actions.ListInstanceMethods, RequiredPermission = Permissions.InvokeMethod)]
        IEnumerable<WmiInstanceMethod> ListInstanceMethods(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ClassName)] string className,
            [InputParameter(Parameters.InstancePath)] string instancePath,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );

        /// <summary>
        /// Run actions return a string-keyed dictionary rather than a result type, and
        /// inputParameters is null when the caller supplies no arguments.
        /// </summary>
        [DeviceAction(LicenseType.Full, Name = Actions.RunInstanceMethod, RequiredPermission = Permissions.InvokeMethod, AllowDirectExecution = false)]
        IDictionary<string, object> RunInstanceMethod(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ClassName)] string className,
            [InputParameter(Parameters.InstancePath)] string instancePath,
            [InputParameter(Parameters.Method)] string method,
            [InputParameter("InputParameters")] IEnumerable<KeyValuePair<string, object>> inputParameters = null,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );

        /// <summary>
        /// Same shape as RunInstanceMethod but without instancePath, so the call names a class and
        /// method only.
        /// </summary>
        [DeviceAction(LicenseType.Full, Name = Actions.RunClassMethod, RequiredPermission = Permissions.InvokeMethod, AllowDirectExecution = false)]
        IDictionary<string, object> RunClassMethod(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.ClassName)] string className,
            [InputParameter(Parameters.Method)] string method,
            [InputParameter("InputParameters")] IEnumerable<KeyValuePair<string, object>> inputParameters = null,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );

        /// <summary>
        /// The query text is tagged "QueryText", needs only ReadOnly, and its results come back as
        /// WqlQueryResult items.
        /// </summary>
        [DeviceAction(LicenseType.Full, Name = Actions.RunWqlQuery, RequiredPermission = Permissions.ReadOnly)]
        IEnumerable<WqlQueryResult> RunWqlQuery(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter("QueryText")] string queryText,
            [InputParameter(Parameters.Namespace)] string nameSpace = @"root\cimv2"
        );
    }
}
