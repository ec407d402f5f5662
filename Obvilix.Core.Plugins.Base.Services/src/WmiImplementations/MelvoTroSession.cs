/*
 * Wraps a System.Management scope for one machine and namespace and carries out session operations
 * on it: creating, fetching, modifying and deleting instances, running WQL queries, listing class
 * definitions, invoking static and instance methods, and starting event subscriptions. The
 * constructors build the single ManagementScope that every operation then shares, and because it
 * is readonly no method replaces it. Incoming values are unwrapped from MelvoTroInstance to the
 * underlying WMI objects before they are written to properties or method arguments. Results are
 * wrapped back into MelvoTroInstance, MelvoTroClass or parameter objects. Each public operation
 * sends failures through the same catch chain, which turns access-denied and RPC-unavailable
 * errors into ObvilixException with a troubleshooting link and rethrows everything else.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;

namespace Obvilix.Core.Plugins.Base.Services.WmiImplementations
{
    internal class MelvoTroSession : IObvilixCimSession
    {
        /// <summary>
        /// The catch blocks compare a COMException's HResult against this value; only a match gets
        /// the RPC troubleshooting link, and any other COM error is rethrown as it came.
        /// </summary>
        private const int RpcServerNotAvailable = -2147023174;
        /// <summary>
        /// Set as DocumentationURL on the ObvilixException raised when an operation fails with
        /// UnauthorizedAccessException.
        /// </summary>
        private const string AccessDeniedDocumentationUrl = "https://docs.product.example/features/Troubleshooting/Error_Codes/Access_Denied/index.html";
        /// <summary>
        /// Set as DocumentationURL on the ObvilixException raised when a COMException carries the
        /// RpcServerNotAvailable HResult.
        /// </summary>
        private const string RpcServerNotAvailableDocumentationUrl = "https://docs.product.example/features/Troubleshooting/Error_Codes/RPC_Server_not_Available/index.html";

        /// <summary>
        /// The single connection target for the session, chosen in a constructor and used by every
        /// query, class lookup, method call and event watcher, so a session stays bound to one
        /// machine and namespace.
        /// </summary>
        private readonly ManagementScope scope;

        /// <summary>
        /// Builds the scope with default connection options. A local name uses the namespace alone;
        /// otherwise the machine is prefixed, so computer "srv01" with namespace "root\cimv2" gives
        /// "\\srv01\root\cimv2".
        /// </summary>
        public MelvoTroSession(string computerName, string nameSpace)
        {
            if (IsLocal(computerName))
            {
                scope = new ManagementScope(nameSpace);
            }
            else
            {
                scope = new ManagementScope($@"\\{computerName}\{nameSpace}");
            }
        }

        /// <summary>
        /// Uses the same local-or-remote path choice as the two-argument constructor, but also
        /// passes ConnectionOptions derived from the supplied session options.
        /// </summary>
        public MelvoTroSession(string computerName, string nameSpace, IObvilixCimSessionOptions options)
        {
            if (IsLocal(computerName))
            {
                scope = new ManagementScope(nameSpace, GetConnectionOptions(options));
            }
            else
            {
                scope = new ManagementScope($@"\\{computerName}\{nameSpace}", GetConnectionOptions(options));
            }
        }

        /// <summary>
        /// Starts from default ConnectionOptions and changes at most the authentication level;
        /// every other connection setting keeps its library default.
        /// </summary>
        private static ConnectionOptions GetConnectionOptions(IObvilixCimSessionOptions options)
        {
            var connectionOptions = new ConnectionOptions();

            // With PacketPrivacy, WMI traffic is authenticated and encrypted per packet; when the
            // flag is false the default authentication level stays in place.
            if (options.PacketPrivacy)
            {
                connectionOptions.Authentication = AuthenticationLevel.PacketPrivacy;
            }

            return connectionOptions;
        }

        /// <summary>
        /// Decides whether the \\machine prefix is left off. Null or empty, ".", "localhost" in any
        /// case, or a name whose first dot-separated label equals Environment.MachineName ignoring
        /// case all count as local. Example: on machine "HOST", "host.corp.example" splits to
        /// "host", matches, and is treated as local. IsNullOrEmpty is tested first, so Split never
        /// runs on null.
        /// </summary>
        private static bool IsLocal(string computerName)
        {
            return (string.IsNullOrEmpty(computerName)
                    || computerName == "."
                    || computerName.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                    || computerName.Split('.')[0].Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Creates an instance of className in the scope, fills its properties from classValues and
        /// commits it with Put before returning it wrapped. Property values go through the same
        /// conversion that the InvokeMethod overloads apply to their arguments.
        /// </summary>
        public IObvilixCimInstance CreateInstance(string className, Dictionary<string, object> classValues)
        {
            try
            {
                var classPath = new ManagementPath(className);

                // The ManagementClass is disposed when the using block ends. The object created
                // from it outlives that and is handed back inside the wrapper.
                using (var managementClass = new ManagementClass(scope, classPath, null))
                {
                    // This gives a blank in-memory object of the class; nothing exists in WMI
                    // until Put runs below.
                    var newManagementObject = managementClass.CreateInstance();
                    {
                        foreach (var classValue in classValues)
                        {
                            var key = classValue.Key;
                            var value = classValue.Value;

                            // Null is assigned as-is. This check must come before the enumerable
                            // test, which calls value.GetType() and needs a non-null value.
                            if (value == null)
                            {
                                newManagementObject[key] = value;
                            }
                            else if (value is MelvoTroInstance)
                            {
                                // A MelvoTroInstance is swapped for the ManagementObject it wraps,
                                // so the property receives the WMI object and not the wrapper.
                                var melvoTroInstance = value as MelvoTroInstance;
                                newManagementObject[key] = melvoTroInstance.ManagementObject;

                            }else if (typeof(IEnumerable<IObvilixCimInstance>).IsAssignableFrom(value.GetType()))
                            {
                                // A collection of IObvilixCimInstance becomes a ManagementObject
                                // array. Elements that are not MelvoTroInstance are skipped
                                // without error, so a list of three holding one foreign
                                // implementation yields an array of two.
                                var melvoTroInstances = value as IEnumerable<IObvilixCimInstance>;
                                var managementObjects = new List<ManagementObject>();

                                foreach (IObvilixCimInstance melvoTroInstance in melvoTroInstances)
                                {
                                    if (melvoTroInstance is MelvoTroInstance melvoTroInstance2)
                                    {
                                        managementObjects.Add(melvoTroInstance2.ManagementObject);
                                    }

                                }

                                newManagementObject[key] = managementObjects.ToArray();
                            }
                            else
                            {
                                // Strings, numbers and all other values reach the property indexer
                                // unchanged.
                                newManagementObject[key] = value;
                            }
                        }

                        // Commits the new instance to WMI. If this fails, the exception goes to
                        // the catch blocks and no wrapper is returned.
                        newManagementObject.Put();

                        // Passes false as the second constructor argument; CreateLocalInstance
                        // skips Put and passes true instead.
                        return new MelvoTroInstance(newManagementObject, false);
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Becomes an ObvilixException with the message trimmed of surrounding whitespace,
                // the original kept as the inner exception, and the access-denied link attached.
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                // Only the RPC-unavailable HResult is wrapped; every other COM error takes the
                // else branch and is rethrown.
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                // Any other exception, including ArgumentException and ManagementException, leaves
                // the method as the same exception object.
                throw ex;
            }
        }

        /// <summary>
        /// Builds and fills an instance exactly as CreateInstance does but never calls Put, so
        /// nothing is written to WMI. The wrapper receives true as its second constructor argument.
        /// </summary>
        public IObvilixCimInstance CreateLocalInstance(string className, Dictionary<string, object> classValues)
        {
            try
            {
                var classPath = new ManagementPath(className);

                using (var managementClass = new ManagementClass(scope, classPath, null))
                {
                    var newManagementObject = managementClass.CreateInstance();

                    foreach (var classValue in classValues)
                    {
                        var key = classValue.Key;
                        var value = classValue.Value;

                        if (value == null)
                        {
                            newManagementObject[key] = value;
                        }
                        else if (value is MelvoTroInstance)
                        {
                            var melvoTroInstance = value as MelvoTroInstance;
                            newManagementObject[key] = melvoTroInstance.ManagementObject;
                        }
                        else if (typeof(IEnumerable<IObvilixCimInstance>).IsAssignableFrom(value.GetType()))
                        {
                            // Converts instance collections as CreateInstance does:
                            // non-MelvoTroInstance elements are skipped and the rest become a
                            // ManagementObject array.
                            var melvoTroInstances = value as IEnumerable<IObvilixCimInstance>;
                            var managementObjects = new List<ManagementObject>();

                            foreach (IObvilixCimInstance melvoTroInstance in melvoTroInstances)
                            {
                                if (melvoTroInstance is MelvoTroInstance melvoTroInstance2)
                                {
                                    managementObjects.Add(melvoTroInstance2.ManagementObject);
                                }

                            }

                            newManagementObject[key] = managementObjects.ToArray();
                        }
                        else
                        {
                            newManagementObject[key] = value;
                        }
                    }

                    // Returns the uncommitted object. The ManagementClass it came from is disposed
                    // as the using block exits.
                    return new MelvoTroInstance(newManagementObject, true);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Same error mapping as CreateInstance, so callers see one exception shape from
                // every session operation.
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls a static method on a class. It loads the class, gets the method's input-parameter
        /// object, fills it from parameters, invokes the method, and converts each output property
        /// through PopulateProperties. When parameters is null, the input object is sent with its
        /// defaults.
        /// </summary>
        public IObvilixCimMethodResult InvokeMethod(string className, string methodName, IObvilixCimMethodParametersCollection parameters)
        {
            try
            {
                //get  options
                var getOptions = new ObjectGetOptions();
                //create path to class
                var classPath = new ManagementPath(className);
                //create class
                using (var managementClass = new ManagementClass(scope, classPath, getOptions))
                {
                    //get args
                    using (var args = managementClass.GetMethodParameters(methodName))
                    {
                        //set args
                        if (parameters is not null)
                        {
                            // Each parameter is written into args by name, using the same
                            // conversions as CreateInstance: null as-is, MelvoTroInstance
                            // unwrapped, instance collections turned into ManagementObject arrays,
                            // and anything else unchanged.
                            foreach (IObvilixCimMethodParameter parameter in parameters as IEnumerable<IObvilixCimMethodParameter>)
                            {
                                if (parameter.Value == null)
                                {
                                    args[parameter.Name] = parameter.Value;
                                }
                                else if (parameter.Value is MelvoTroInstance)
                                {
                                    var melvoTroInstance = parameter.Value as MelvoTroInstance;
                                    args[parameter.Name] = melvoTroInstance.ManagementObject;
                                }
                                else if (typeof(IEnumerable<IObvilixCimInstance>).IsAssignableFrom(parameter.Value.GetType()))
                                {
                                    var melvoTroInstances = parameter.Value as IEnumerable<IObvilixCimInstance>;
                                    var managementObjects = new List<ManagementObject>();

                                    foreach (IObvilixCimInstance melvoTroInstance in melvoTroInstances)
                                    {
                                        if (melvoTroInstance is MelvoTroInstance melvoTroInstance2)
                                        {
                                            managementObjects.Add(melvoTroInstance2.ManagementObject);
                                        }

                                    }

                                    // Elements that are not MelvoTroInstance are dropped before
                                    // the array is built, as in CreateInstance.
                                    args[parameter.Name] = managementObjects.ToArray();

                                }
                                else
                                {
                                    args[parameter.Name] = parameter.Value;
                                }
                            }
                        }

                        //invoke method
                        using (var invokeResult = managementClass.InvokeMethod(methodName, args, new InvokeMethodOptions()))
                        {
                            var returnedValue = new ObvilixCimMethodResult();

                            var outputParameters = new ObvilixCimMethodParametersCollection();

                            // Output goes through PopulateProperties, so datetime values arrive as
                            // DateTime? and embedded objects as MelvoTroInstance. The instance
                            // overload below copies its output raw instead.
                            foreach (IObvilixCimMethodParameter property in PopulateProperties(invokeResult))
                            {
                                outputParameters.Add(property);

                                // The ReturnValue property is kept in OutParameters and is also
                                // exposed as ReturnValue. The name match is case-sensitive, and if
                                // the output has no such property, ReturnValue is never assigned
                                // here.
                                if (property.Name == "ReturnValue")
                                {
                                    returnedValue.ReturnValue = property;
                                }
                            }

                            returnedValue.OutParameters = outputParameters;

                            return returnedValue;
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Same error mapping as the other operations.
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls a method on one existing instance. Any type other than MelvoTroInstance triggers
        /// an ArgumentException, which the general catch rethrows. Inputs are converted as in the
        /// class overload, except that instance collections become ManagementBaseObject arrays.
        /// Outputs are copied without PopulateProperties.
        /// </summary>
        public IObvilixCimMethodResult InvokeMethod(IObvilixCimInstance instance, string methodName, IObvilixCimMethodParametersCollection parameters)
        {
            try
            {
                // The pattern match both rejects foreign implementations and binds
                // melvoTroInstance, whose ManagementObject supplies the parameter object and the
                // invocation target.
                if (instance is not MelvoTroInstance melvoTroInstance)
                {
                    throw new ArgumentException("Instance must be of type MelvoTroInstance");
                }

                //get args
                using (var args = melvoTroInstance.ManagementObject.GetMethodParameters(methodName))
                {
                    //set args
                    if (parameters is not null)
                    {
                        foreach (var parameter in parameters as IEnumerable<IObvilixCimMethodParameter>)
                        {
                            if (parameter.Value == null)
                            {
                                args[parameter.Name] = parameter.Value;
                            }
                            else if (parameter.Value is MelvoTroInstance)
                            {
                                var parameterObvilixInstance = parameter.Value as MelvoTroInstance;

                                args[parameter.Name] = parameterObvilixInstance.ManagementObject;
                            }
                            else if (typeof(IEnumerable<IObvilixCimInstance>).IsAssignableFrom(parameter.Value.GetType()))
                            {
                                var melvoTroInstances = parameter.Value as IEnumerable<IObvilixCimInstance>;
                                // Unlike the class-method overload, this collects each wrapper's
                                // ManagementBaseObject into a ManagementBaseObject array.
                                var managementObjects = new List<ManagementBaseObject>();

                                foreach (IObvilixCimInstance melvoTroInstanceObj in melvoTroInstances)
                                {
                                    if (melvoTroInstanceObj is MelvoTroInstance melvoTroInstance2)
                                    {
                                        managementObjects.Add(melvoTroInstance2.ManagementBaseObject);
                                    }

                                }

                                args[parameter.Name] = managementObjects.ToArray();
                            }
                            else
                            {
                                args[parameter.Name] = parameter.Value;
                            }
                        }
                    }

                    //invoke method
                    using (ManagementBaseObject invokeResult = melvoTroInstance.ManagementObject.InvokeMethod(methodName, args, new InvokeMethodOptions()))
                    {
                        ObvilixCimMethodResult returnedValue = new ObvilixCimMethodResult();

                        ObvilixCimMethodParametersCollection outputParameters = new ObvilixCimMethodParametersCollection();

                        // Output properties are copied raw. Datetimes stay as WMI strings and
                        // embedded objects stay as ManagementBaseObject, which differs from what
                        // the class-method overload returns.
                        foreach (PropertyData property in invokeResult.Properties)
                        {
                            var par = new ObvilixCimMethodParameter() { Name = property.Name, Value = property.Value };

                            outputParameters.Add(par);

                            // As in the class overload, the matching parameter object is both
                            // added to OutParameters and set as ReturnValue.
                            if (property.Name == "ReturnValue")
                            {
                                returnedValue.ReturnValue = par;
                            }
                        }

                        returnedValue.OutParameters = outputParameters;

                        return returnedValue;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns the properties of a WMI result object into named parameters. Scalar and string
        /// values pass through, WMI datetime strings become DateTime?, and embedded objects become
        /// MelvoTroInstance. A property whose type matches none of the listed cases falls to a
        /// default branch and is left out of the result.
        /// </summary>
        private ObvilixCimMethodParametersCollection PopulateProperties(ManagementBaseObject o)
        {
            var outputParameters = new ObvilixCimMethodParametersCollection();

            foreach (PropertyData property in o.Properties)
            {
                // Arrays and single values take separate branches because the conversion runs per
                // element for arrays and once for a scalar.
                if (property.IsArray)
                {
                    switch (property.Type)
                    {
                        // Numeric, boolean, string and char values, and arrays of them, keep the
                        // value System.Management returned.
                        case CimType.None:
                        case CimType.UInt8:
                        case CimType.UInt16:
                        case CimType.UInt32:
                        case CimType.UInt64:
                        case CimType.SInt8:
                        case CimType.SInt16:
                        case CimType.SInt32:
                        case CimType.SInt64:
                        case CimType.Real32:
                        case CimType.Real64:
                        case CimType.Boolean:
                        case CimType.String:
                        case CimType.Char16:
                            {
                                var outputParameter = new ObvilixCimMethodParameter()
                                {
                                    Name = property.Name,
                                    Value = property.Value
                                };

                                outputParameters.Add(outputParameter);
                            }
                            break;
                        case CimType.DateTime:
                            {
                                // Each string in a datetime array is converted on its own, and a
                                // null or empty element becomes null. Example: a two-element array
                                // whose second string is empty gives a list of one DateTime and
                                // one null. A null array is passed through as null.
                                if (property.Value != null)
                                {
                                    var dates = new List<DateTime?>();

                                    foreach (var dateString in property.Value as string[])
                                    {
                                        // ManagementDateTimeConverter.ToDateTime parses the DMTF
                                        // datetime format that WMI uses for datetime properties.
                                        var date = !string.IsNullOrEmpty(dateString) ? (DateTime?)ManagementDateTimeConverter.ToDateTime(dateString) : null;
                                        dates.Add(date);
                                    }

                                    var outputParameter = new ObvilixCimMethodParameter()
                                    {
                                        Name = property.Name,
                                        Value = dates
                                    };

                                    outputParameters.Add(outputParameter);
                                }
                                else
                                {
                                    var outputParameter = new ObvilixCimMethodParameter()
                                    {
                                        Name = property.Name,
                                        Value = property.Value
                                    };

                                    outputParameters.Add(outputParameter);
                                }


                            }
                            break;
                        case CimType.Reference:
                        case CimType.Object:
                            {
                                // A non-null array is read as ManagementBaseObject[], and each
                                // element is wrapped with false as the second argument. A null
                                // value stays null.
                                if (property.Value != null)
                                {
                                    var objects = new List<IObvilixCimInstance>();

                                    foreach (var managementObject in property.Value as ManagementBaseObject[])
                                    {
                                        objects.Add(new MelvoTroInstance(managementObject, false));
                                    }

                                    var outputParameter = new ObvilixCimMethodParameter()
                                    {
                                        Name = property.Name,
                                        Value = objects
                                    };

                                    outputParameters.Add(outputParameter);
                                }
                                else
                                {
                                    var outputParameter = new ObvilixCimMethodParameter()
                                    {
                                        Name = property.Name,
                                        Value = property.Value
                                    };

                                    outputParameters.Add(outputParameter);
                                }


                            }
                            break;
                        // Types outside the listed cases add nothing, so the property is absent
                        // from the collection rather than present with a null value.
                        default:
                            break;
                    }
                }
                else
                {
                    switch (property.Type)
                    {
                        case CimType.None:
                        case CimType.UInt8:
                        case CimType.UInt16:
                        case CimType.UInt32:
                        case CimType.UInt64:
                        case CimType.SInt8:
                        case CimType.SInt16:
                        case CimType.SInt32:
                        case CimType.SInt64:
                        case CimType.Real32:
                        case CimType.Real64:
                        case CimType.Boolean:
                        case CimType.String:
                        case CimType.Char16:
                            {
                                var outputParameter = new ObvilixCimMethodParameter()
                                {
                                    Name = property.Name,
                                    Value = property.Value
                                };

                                outputParameters.Add(outputParameter);
                            }
                            break;
                        case CimType.DateTime:
                            {
                                // A single datetime string is parsed with the same converter, and
                                // a null value becomes a null DateTime?.
                                var date = property.Value != null ? (DateTime?)ManagementDateTimeConverter.ToDateTime(property.Value as string) : null;
                                var outputParameter = new ObvilixCimMethodParameter()
                                {
                                    Name = property.Name,
                                    Value = date
                                };

                                outputParameters.Add(outputParameter);
                            }
                            break;
                        case CimType.Reference:
                        case CimType.Object:
                            {
                                // A single embedded object is wrapped in a new MelvoTroInstance;
                                // null stays null.
                                var instance = property.Value != null ? new MelvoTroInstance(property.Value as ManagementBaseObject, false) : null;
                                var outputParameter = new ObvilixCimMethodParameter()
                                {
                                    Name = property.Name,
                                    Value = instance
                                };

                                outputParameters.Add(outputParameter);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            return outputParameters;
        }

        /// <summary>
        /// Runs a WQL query and returns its results as a list that is already filled, so the
        /// searcher and collection can be disposed before the caller enumerates.
        /// </summary>
        public IEnumerable<IObvilixCimInstance> QueryInstances(string query)
        {
            try
            {
                // Connects explicitly when needed, so connection failures are raised here, inside
                // the catch blocks, and not later during Get.
                if (!scope.IsConnected)
                {
                    scope.Connect();
                }

                // ReturnImmediately false makes Get wait for the results. Rewindable false allows
                // only one pass over the collection, which is enough because it is read once into
                // the list. BlockSize sets how many objects come back per batch.
                EnumerationOptions enumerationOptions = new EnumerationOptions();
                enumerationOptions.ReturnImmediately = false;
                enumerationOptions.Rewindable = false;
                enumerationOptions.BlockSize = 1024;

                var objectQuery = new ObjectQuery(query);

                using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(scope, objectQuery, enumerationOptions))
                {
                    

                    using (ManagementObjectCollection objectCollection = objectSearcher.Get())
                    {
                        var managementObjects = new List<IObvilixCimInstance>();

                        foreach (ManagementBaseObject moB in objectCollection)
                        {
                            // Only ManagementObject results are kept; any other
                            // ManagementBaseObject in the collection is skipped.
                            if (moB is ManagementObject mo)
                            {
                                managementObjects.Add(new MelvoTroInstance(mo, false));
                            }
                        }

                        // The list is returned from inside the using blocks. Its wrapped objects
                        // stay usable after the collection and searcher are disposed.
                        return managementObjects;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Same error mapping as the other operations.
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the instance from WMI through its ManagementObject. Other IObvilixCimInstance
        /// types cause an ArgumentException that passes out through the general catch.
        /// </summary>
        public void DeleteInstance(IObvilixCimInstance instance)
        {
            try
            {
                if (instance is not MelvoTroInstance melvoTroInstance)
                {
                    throw new ArgumentException("Instance must be of type MelvoTroInstance");
                }

                melvoTroInstance.ManagementObject.Delete();
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ModifyInstance(IObvilixCimInstance instance)
        {
            try
            {
                if (instance is not MelvoTroInstance melvoTroInstance)
                {
                    throw new ArgumentException("Instance must be of type MelvoTroInstance");
                }

                // Client-only instances are skipped entirely, with no write and no error.
                if (!melvoTroInstance.ClientOnly)
                {
                    foreach (IObvilixCimProperty property in melvoTroInstance as IEnumerable<IObvilixCimProperty>)
                    {
                        // Only MelvoTroProperty entries flagged IsModified are copied, converted
                        // by ToWMIValue. Unchanged properties keep the values the ManagementObject
                        // already holds.
                        if (property is MelvoTroProperty melvoTroProperty && melvoTroProperty.IsModified)
                        {
                            melvoTroInstance.ManagementObject.Properties[property.Name].Value = melvoTroProperty.ToWMIValue();
                        }
                    }

                    // PutType.UpdateOnly makes WMI update the existing instance and not create a
                    // new one, so a missing instance fails here.
                    melvoTroInstance.ManagementObject.Put(new PutOptions() { Type = PutType.UpdateOnly });
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates an event watcher on the shared scope and hands it to MelvoTroSubscriptionResults
        /// together with the cancellation token; this method neither starts nor disposes it. With
        /// no options, the watcher keeps its default timeout and the token passed on is null.
        /// </summary>
        public IEnumerable<ObvilixCimSubscriptionResult> Subscribe(string query, ObvilixCimOperationOptions options = null)
        {
            try
            {
                // Parsing the event query happens here, so a malformed query fails inside the
                // catch blocks.
                WqlEventQuery eventQuery = new WqlEventQuery(query);

                var watcher = new ManagementEventWatcher(scope, eventQuery);

                if (options is not null)
                {
                    watcher.Options.Timeout = options.Timeout;
                }

                return new MelvoTroSubscriptionResults(watcher, options?.CancellationToken);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<IObvilixCimClass> EnumerateClasses()
        {
            try
            {
                List<IObvilixCimClass> cimClasses = new List<IObvilixCimClass>();

                // A meta_class query yields class definitions, not instances, so results are
                // expected as ManagementClass objects.
                var objectQuery = new ObjectQuery("select * from meta_class");

                using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(scope, objectQuery))
                {
                    using (ManagementObjectCollection objectCollection = objectSearcher.Get())
                    {
                        foreach (ManagementBaseObject moB in objectCollection)
                        {
                            // Results that are not ManagementClass are skipped. Each class
                            // definition is wrapped in a MelvoTroClass.
                            if (moB is ManagementClass mo)
                            {
                                cimClasses.Add(new MelvoTroClass(mo));
                            }
                        }

                        return cimClasses;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the class definition whose __Class equals className, as a list that is normally
        /// empty or holds one entry.
        /// </summary>
        public IEnumerable<IObvilixCimClass> EnumerateClasses(string className)
        {
            try
            {
                List<IObvilixCimClass> cimClasses = new List<IObvilixCimClass>();

                // Backslashes are doubled before quotes are escaped, so the backslash added for a
                // quote is not doubled again. Example: a\b'c becomes a\\b'c, then a\\b\'c.
                // Reversing the order would turn \' into \\' and end the string literal early.
                var escapedClassName = className?.Replace("\\", "\\\\").Replace("'", "\\'");

                // The escaped name sits inside single quotes in the WQL filter, which is why
                // quotes and backslashes had to be escaped.
                var objectQuery = new ObjectQuery($"select * from meta_class WHERE __Class = '{escapedClassName}'");

                using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(scope, objectQuery))
                {
                    using (ManagementObjectCollection objectCollection = objectSearcher.Get())
                    {
                        foreach (ManagementBaseObject moB in objectCollection)
                        {
                            if (moB is ManagementClass mo)
                            {
                                cimClasses.Add(new MelvoTroClass(mo));
                            }
                        }

                        return cimClasses;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one instance by its __PATH. The path is escaped like the class name in
        /// EnumerateClasses, but className goes into the FROM clause as given.
        /// </summary>
        public IObvilixCimInstance GetInstance(string className, string instancePath)
        {
            try
            {
                var escapedInstancePath = instancePath?.Replace("\\", "\\\\").Replace("'", "\\'");

                var objectQuery = new ObjectQuery($"select * from {className} where __PATH='{escapedInstancePath}'");

                using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(scope, objectQuery))
                {
                    using (ManagementObjectCollection objectCollection = objectSearcher.Get())
                    {
                        // The first ManagementObject in the results is returned at once; any
                        // further matches are ignored.
                        foreach (ManagementBaseObject moB in objectCollection)
                        {
                            if (moB is ManagementObject mo)
                            {
                                return new MelvoTroInstance(mo, false);
                            }

                        }
                        
                        // When nothing matches, this ManagementException is thrown inside the try
                        // and leaves through the general catch unchanged, not as ObvilixException.
                        throw new ManagementException("Instance not found");
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls ManagementObject.Get to reload the object's data from WMI. It then wraps the same,
        /// now refreshed, ManagementObject in a new MelvoTroInstance with false as the second
        /// argument. Only MelvoTroInstance is accepted.
        /// </summary>
        public IObvilixCimInstance GetLazyProperties(IObvilixCimInstance instance)
        {
            try
            {
                if (instance is not MelvoTroInstance melvoTroInstance)
                {
                    throw new ArgumentException("Instance must be of type MelvoTroInstance");
                }

                // Get changes the existing ManagementObject in place, so the caller's original
                // wrapper shares the refreshed object with the one returned.
                melvoTroInstance.ManagementObject.Get();

                return new MelvoTroInstance(melvoTroInstance.ManagementObject, false);
            }
            catch (UnauthorizedAccessException ex)
            {
                // Same error mapping as the other operations.
                throw new ObvilixException(ex.Message.Trim(), ex) { DocumentationURL = AccessDeniedDocumentationUrl };
            }
            catch (COMException ex)
            {
                if (ex.HResult == RpcServerNotAvailable)
                {
                    throw new ObvilixException(ex) { DocumentationURL = RpcServerNotAvailableDocumentationUrl };
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
