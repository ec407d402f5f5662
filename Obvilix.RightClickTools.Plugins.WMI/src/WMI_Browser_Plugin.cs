/*
 * Lets a caller browse and use WMI through CIM sessions: it lists namespaces, classes, instances
 * and methods, runs WQL queries, and invokes static and instance methods. Each public method asks
 * the injected session provider for a session bound to one computer and namespace, queries or
 * invokes through it, and copies the results into plain objects and dictionaries. The class keeps
 * no state between calls beyond the logger and provider. Instance paths from ListInstances can be
 * passed back to the instance-method calls, which rebuild them as full paths for the target
 * computer and namespace.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.WMI.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Obvilix.RightClickTools.Plugins.WMI
{
	[Guid("f0d72085-d06f-4165-aded-85b32957a67c")]
	public class WMI_Browser_Plugin : IWmiPlugin
	{
		/// <summary>
		/// Only some methods write debug messages; ListInstances, ListClassMethods and RunWqlQuery
		/// log nothing.
		/// </summary>
		private readonly ILogger<IWmiPlugin> _logger;
		/// <summary>
		/// Every public method obtains its session here, keyed by computer name and namespace.
		/// </summary>
		private readonly IObvilixCimSessionProvider _sessionProvider;

		public WMI_Browser_Plugin(ILogger<IWmiPlugin> logger, IObvilixCimSessionProvider sessionProvider)
		{
			_logger = logger;
			_sessionProvider = sessionProvider;
		}
		/// <summary>
		/// Returns the direct child namespaces of nameSpace, each as a full path under it.
		/// </summary>
		public IEnumerable<WmiNamespace> ListNamespaces(string computerName, string nameSpace = @"root\cimv2")
		{
			// Only this method turns a null or empty namespace back into the default; the others
			// pass it to the provider unchanged.
			if (string.IsNullOrEmpty(nameSpace)) { nameSpace = @"root\cimv2"; }
			_logger.LogDebug(message: "ListNamespaces() - Computername = " + computerName);
			_logger.LogDebug(message: "ListNamespaces() - Namespace = " + nameSpace);
			List<WmiNamespace> output = new List<WmiNamespace>();
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			// Each __Namespace instance holds a child's short name, so root\cimv2 with a child
			// named ms_409 gives root\cimv2\ms_409; a null Name leaves a trailing backslash.
			foreach (IObvilixCimInstance instance in session.QueryInstances("select * from __Namespace"))
			{
				WmiNamespace wmiNamespace = new WmiNamespace
				{
					Namespace = nameSpace + @"\" + instance["Name"].Value?.ToString(),
					ComputerName = computerName
				};
				output.Add(wmiNamespace);
			}
			return output;
		}
		public IEnumerable<WmiClass> ListClasses(string computerName, string nameSpace = @"root\cimv2")
		{
			_logger.LogDebug(message: "ListClasses() - Computername = " + computerName);
			_logger.LogDebug(message: "ListClasses() - Namespace = " + nameSpace);
			List<WmiClass> output = new List<WmiClass>();
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			// Each class the session enumerates becomes one WmiClass tagged with the requested
			// computer and namespace.
			foreach (IObvilixCimClass managementClass in session.EnumerateClasses())
			{
				WmiClass wmiClass = new WmiClass
				{
					ClassName = managementClass.Name,
					ComputerName = computerName,
					Namespace = nameSpace
				};
				output.Add(wmiClass);
			}
			return output;
		}

		public IEnumerable<WmiInstance> ListInstances(string computerName, string className, string nameSpace = @"root\cimv2")
		{
			List<WmiInstance> output = new List<WmiInstance>();
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			// The class name goes straight into the WQL text, so each instance of that class comes
			// back as one WmiInstance.
			foreach (IObvilixCimInstance managementObject in session.QueryInstances("select * from " + className))
			{
				WmiInstance result = new WmiInstance
				{
					InstanceData = new Dictionary<string, object>()
				};
				// Copies every property into InstanceData; Dictionary.Add throws if two properties
				// share a name.
				foreach (IObvilixCimProperty property in managementObject)
				{
					result.InstanceData.Add(property.Name, property.Value);
				}
				result.ComputerName = computerName;
				result.Namespace = nameSpace;
				result.ClassName = className;
				// This path is what ListInstanceMethods and RunInstanceMethod accept as
				// instancePath.
				result.InstancePath = managementObject.Path;
				output.Add(result);
			}
			return output;
		}
		public IEnumerable<WmiClassMethod> ListClassMethods(string computerName, string className, string nameSpace = @"root\cimv2")
		{
			List<WmiClassMethod> output = new List<WmiClassMethod>();
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			// Every class returned for className is scanned, and each one's methods are reported
			// under the requested className.
			IEnumerable<IObvilixCimClass> classes = session.EnumerateClasses(className);
			foreach (IObvilixCimClass managementClass in classes)
			{
				foreach (ObvilixCimMethodDeclaration methodData in managementClass.Methods.Values)
				{
					foreach (ObvilixCimQualifier qualifier in methodData.Qualifiers.Values)
					{
						// A method counts as static only when it carries a Static qualifier whose
						// value is true; the cast throws if that value is not a bool.
						if (qualifier.Name == "Static" && (bool)qualifier.Value)
						{
							bool methodInputParamsRequired = false;
							if (methodData.Parameters != null)
							{
								// A null parameter collection is treated as needing no input.
								methodInputParamsRequired = methodData.Parameters.Count > 0;
							}
							WmiClassMethod wmiReturnObject = new WmiClassMethod
							{
								Method = methodData.Name,
								InputParametersRequired = methodInputParamsRequired,
								WmiClass = new WmiClass
								{
									ComputerName = computerName,
									Namespace = nameSpace,
									ClassName = className
								}
							};
							output.Add(wmiReturnObject);
							// Stops scanning qualifiers once the method is added, so each static
							// method appears once per class.
							break;
						}
					}
				}
			}
			return output;
		}
		public IEnumerable<WmiInstanceMethod> ListInstanceMethods(string computerName, string className, string instancePath, string nameSpace = @"root\cimv2")
		{
			// A path holding a colon is taken to carry a namespace prefix, which is removed first
			// and the rest lowercased.
			if (instancePath.Contains(':'))
			{
				instancePath = RelativeInstancePath(instancePath);
			}
			// Example: computer PC01, namespace root\cimv2 and path Win32_Service.Name="Spooler"
			// give \\PC01\root\cimv2:Win32_Service.Name="Spooler".
			instancePath = @"\\" + computerName + @"\" + nameSpace + ":" + instancePath;
			_logger.LogDebug(message: "ListInstanceMethods() - ComputerName = " + computerName, args: null);
			_logger.LogDebug(message: "ListInstanceMethods() - nameSpace = " + nameSpace, args: null);
			_logger.LogDebug(message: "ListInstanceMethods() - className = " + className, args: null);
			_logger.LogDebug(message: "ListInstanceMethods() - path = " + instancePath, args: null);
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			IEnumerable<IObvilixCimClass> classes = session.EnumerateClasses(className);
			List<WmiInstanceMethod> output = new List<WmiInstanceMethod>();
			foreach (IObvilixCimClass managementClass in classes)
			{
				foreach (ObvilixCimMethodDeclaration methodData in managementClass.Methods.Values)
				{
					// Unlike ListClassMethods, all qualifiers are checked with no early exit; any
					// true Static qualifier marks the method static.
					bool isMethodStatic = false;
					foreach (ObvilixCimQualifier qualifier in methodData.Qualifiers.Values)
					{
						if (qualifier.Name == "Static" && (bool)qualifier.Value)
						{
							isMethodStatic = true;
						}
					}
					// Only non-static methods are returned, each tied to the rebuilt instance
					// path.
					if (!isMethodStatic)
					{
						bool methodInputParamsRequired = false;
						if (methodData.Parameters != null)
						{
							methodInputParamsRequired = methodData.Parameters.Count > 0;
						}
						WmiInstanceMethod wmiObject = new WmiInstanceMethod
						{
							Method = methodData.Name,
							InputParametersRequired = methodInputParamsRequired,
							WmiInstance = new WmiInstance
							{

								ComputerName = computerName,
								Namespace = nameSpace,
								ClassName = className,
								InstancePath = instancePath
							}
						};
						output.Add(wmiObject);
					}
				}
			}
			return output;
		}
		public IEnumerable<WqlQueryResult> RunWqlQuery(string computerName, string queryText, string nameSpace = @"root\cimv2")
		{
			List<WqlQueryResult> output = new List<WqlQueryResult>();
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			// The query text is run as given; each row becomes a dictionary of property name to
			// value, in the order the session returns them.
			foreach (IObvilixCimInstance instance in session.QueryInstances(queryText))
			{
				Dictionary<string, object> results = new Dictionary<string, object>();
				foreach (IObvilixCimProperty prop in instance)
				{
					results.Add(prop.Name, prop.Value);
				}
				output.Add(new WqlQueryResult
				{
					Results = results
				});
			}
			return output;
		}
		/// <summary>
		/// Invokes a method on one instance and returns its output parameters by name.
		/// </summary>
		public IDictionary<string, object> RunInstanceMethod(string computerName, string className, string instancePath, string method, IEnumerable<KeyValuePair<string, object>> parameters = null, string nameSpace = @"root\cimv2")
		{
			if (instancePath.Contains(':'))
			{
				instancePath = RelativeInstancePath(instancePath);
			}
			instancePath = @"\\" + computerName + @"\" + nameSpace + ":" + instancePath;
			_logger.LogDebug(message: "runInstanceMethod() - ComputerName = " + computerName, args: null);
			_logger.LogDebug(message: "runInstanceMethod() - nameSpace = " + nameSpace, args: null);
			_logger.LogDebug(message: "runInstanceMethod() - className = " + className, args: null);
			_logger.LogDebug(message: "runInstanceMethod() - path = " + instancePath, args: null);
			_logger.LogDebug(message: "runInstanceMethod() - MethodName = " + method, args: null);
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			// Parameter declarations come from the first class the session returns for className.
			ObvilixCimMethodDeclaration methodDef = session.EnumerateClasses(className).First().Methods[method];
			// The instance is disposed when the block ends, after its output parameters have been
			// copied out.
			using (IObvilixCimInstance wmiClass = session.GetInstance(className, instancePath))
			{
				ObvilixCimMethodParametersCollection parametersObject = null;
				Dictionary<string, ObvilixCimMethodParameterDeclaration>.ValueCollection inputParams = methodDef.Parameters.Values;
				if (inputParams != null)
				{
					// A method with declared inputs needs a parameter list; with no declared
					// inputs, a null list is fine because the loop below never runs.
					if (parameters == null && inputParams.Count > 0)
					{
						throw new Exception(method + " requires input parameters, but no input parameters were provided");
					}
					parametersObject = new ObvilixCimMethodParametersCollection();
					foreach (ObvilixCimMethodParameterDeclaration param in inputParams)
					{
						// Embedded-object parameters are built from the same flat name/value list
						// as simple ones.
						if (param.CimType == ObvilixCimType.Object)
						{
							// The CIMTYPE qualifier has the form object:ClassName, so splitting on
							// the colon and taking index 1 gives the class to build, e.g.
							// object:Win32_X gives Win32_X.
							string typeName = param.Qualifiers["CIMTYPE"].Value.ToString().Split(':')[1];
							IObvilixCimInstance typedParameter = getManagementBaseObjectFromProperties(session, typeName, parameters);
							parametersObject.Add(new ObvilixCimMethodParameter { Name = param.Name, Value = typedParameter });
						}
						else
						{
							// A declared parameter with no matching key is left out; a key given
							// twice is added twice.
							foreach (KeyValuePair<string, object> param2 in parameters)
							{
								if (param2.Key == param.Name)
								{
									parametersObject.Add(new ObvilixCimMethodParameter { Name = param2.Key, Value = param2.Value });
								}
							}
						}
					}
				}
				// The method runs against the fetched instance, not the class.
				IObvilixCimMethodResult output = session.InvokeMethod(wmiClass, method, parametersObject);
				Dictionary<string, object> returnParameters = new Dictionary<string, object>();
				foreach (IObvilixCimMethodParameter param in output.OutParameters)
				{
					returnParameters.Add(param.Name, param.Value);
				}
				return returnParameters;
			}
		}

		/// <summary>
		/// Drops the namespace part of an instance path. The namespace ends at the last colon before the first quote,
		/// so a key value such as DeviceID="C:" stays whole.
		/// </summary>
		private static string RelativeInstancePath(string instancePath)
		{
			// Example: \\PC01\root\cimv2:Win32_LogicalDisk.DeviceID="C:" finds its first quote
			// after the key name, the last colon before it ends the namespace, and the result is
			// win32_logicaldisk.deviceid="c:" since the whole remainder is lowercased.
			int quoteIndex = instancePath.IndexOf('"');
			int colonIndex = quoteIndex < 0 ? instancePath.IndexOf(':') : instancePath.LastIndexOf(':', quoteIndex);
			return colonIndex < 0 ? instancePath : instancePath.ToLower().Substring(colonIndex + 1);
		}
		/// <summary>
		/// Builds a local instance of className from a flat name/value list, recursing for each
		/// property that is itself an embedded object.
		/// </summary>
		private IObvilixCimInstance getManagementBaseObjectFromProperties(IObvilixCimSession session, string className, IEnumerable<KeyValuePair<string, object>> properties)
		{
			IObvilixCimClass wmiClass = session.EnumerateClasses(className).First();
			Dictionary<string, object> propertyList = new Dictionary<string, object>();
			// Properties are matched to input pairs by exact, case-sensitive name; unmatched
			// properties are left out of the instance.
			foreach (ObvilixCimPropertyDeclaration property in wmiClass.Properties.Values)
			{
				if (property.CimType == ObvilixCimType.Object)
				{
					string typeName = property.Qualifiers["CIMTYPE"].Value.ToString().Split(':')[1];
					// Nested objects draw on the same input list, so a name shared by properties
					// at different levels fills each of them.
					propertyList.Add(property.Name, getManagementBaseObjectFromProperties(session, typeName, properties));
					continue;
				}
				foreach (KeyValuePair<string, object> prop in properties)
				{
					if (prop.Key == property.Name)
					{
						propertyList.Add(prop.Key, prop.Value);
					}
				}
			}
			// The instance is created through the session from the collected values and is not
			// written to the server here.
			return session.CreateLocalInstance(className, propertyList);
		}
		/// <summary>
		/// Invokes a static method by class name and returns its output parameters by name.
		/// </summary>
		public IDictionary<string, object> RunClassMethod(string computerName, string className, string method, IEnumerable<KeyValuePair<string, object>> parameters = null, string nameSpace = @"root\cimv2")
		{
			_logger.LogDebug(message: "runClassMethod() - ComputerName = " + computerName, args: null);
			_logger.LogDebug(message: "runClassMethod() - nameSpace = " + nameSpace, args: null);
			_logger.LogDebug(message: "runClassMethod() - className = " + className, args: null);
			_logger.LogDebug(message: "runClassMethod() - MethodName = " + method, args: null);
			IObvilixCimSession session = _sessionProvider.GetSession(ComputerName: computerName, Namespace: nameSpace);
			// Parameter declarations come from the first class the session returns for className.
			Dictionary<string, ObvilixCimMethodParameterDeclaration>.ValueCollection inputParams = session.EnumerateClasses(className).
				First().
				Methods[method].
				Parameters.
				Values;
			ObvilixCimMethodParametersCollection parametersObject = null;
			if (inputParams != null)
			{
				// A method with declared inputs needs a parameter list; with no declared inputs, a
				// null list is fine because the loop below never runs.
				if (parameters == null && inputParams.Count > 0)
				{
					throw new Exception(method + " requires input parameters, but no input parameters were provided");
				}
				parametersObject = new ObvilixCimMethodParametersCollection();
				foreach (ObvilixCimMethodParameterDeclaration param in inputParams)
				{
					if (param.CimType == ObvilixCimType.Object)
					{
						string typeName = param.Qualifiers["CIMTYPE"].Value.ToString().Split(':')[1];
						IObvilixCimInstance typedParameter = getManagementBaseObjectFromProperties(session, typeName, parameters);
						parametersObject.Add(new ObvilixCimMethodParameter { Name = param.Name, Value = typedParameter });
					}
					else
					{
						foreach (KeyValuePair<string, object> param2 in parameters)
						{
							if (param2.Key == param.Name)
							{
								parametersObject.Add(new ObvilixCimMethodParameter { Name = param2.Key, Value = param2.Value });
							}
						}
					}
				}
			}
			// The method is invoked on the class itself, so no instance path is needed.
			IObvilixCimMethodResult output = session.InvokeMethod(className, method, parametersObject);
			Dictionary<string, object> returnParameters = new Dictionary<string, object>();
			// Dictionary.Add throws if two output parameters share a name.
			foreach (IObvilixCimMethodParameter param in output.OutParameters)
			{
				returnParameters.Add(param.Name, param.Value);
			}
			return returnParameters;
		}
	}
}
