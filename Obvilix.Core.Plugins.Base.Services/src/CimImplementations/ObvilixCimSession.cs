/*
 * Adapts a Management Infrastructure CimSession to the Obvilix interfaces. Every operation runs
 * against the namespace given at construction and converts library classes, instances and method
 * results into the Obvilix wrapper types. Instances passed back in must be ObvilixCimInstance
 * objects, because delete, modify and instance method calls need the wrapped library instance.
 * Queries and class enumeration fill a list before they return, while ObvilixCimSubscribeResult
 * wraps subscription events only as they are read. Method calls send every parameter as an input
 * and copy the output parameters back, singling out ReturnValue.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.Plugins.Base.Services.CimImplementations
{
    internal class ObvilixCimSession : IObvilixCimSession
    {
        private Microsoft.Management.Infrastructure.CimSession cimSession;
        /// <summary>
        /// Namespace used by every query, class lookup, instance creation and static method call
        /// made through this session.
        /// </summary>
        private string _nameSpace;

        public ObvilixCimSession(string computerName, string nameSpace)
        {
            this._nameSpace = nameSpace;
            this.cimSession = Microsoft.Management.Infrastructure.CimSession.Create(computerName);
        }

        public ObvilixCimSession(string computerName,
                                string nameSpace,
                                IObvilixCimSessionOptions options)
        {
            this._nameSpace = nameSpace;
            this.cimSession = Microsoft.Management.Infrastructure.CimSession.Create(computerName);
        }

        public IObvilixCimInstance CreateInstance(string className, Dictionary<string, object> classValues)
        {
            // The template only describes the class and the values to send. It is disposed after
            // the instance the server created has been wrapped.
            using (var newInstance = new Microsoft.Management.Infrastructure.CimInstance(className))
            {
                foreach (var item in classValues)
                {
                    // Each dictionary entry becomes a property with no flags, so none of them is
                    // marked as a key.
                    newInstance.CimInstanceProperties.Add(Microsoft.Management.Infrastructure.CimProperty.Create(item.Key, item.Value, Microsoft.Management.Infrastructure.CimFlags.None));
                }

                return new ObvilixCimInstance(cimSession.CreateInstance(_nameSpace, newInstance), false);
            }
        }

        /// <summary>
        /// Nothing is sent to the server. The new instance is not disposed here; it belongs to the
        /// returned wrapper, which is marked client-only.
        /// </summary>
        public IObvilixCimInstance CreateLocalInstance(string className, Dictionary<string, object> classValues)
        {
            var newInstance = new Microsoft.Management.Infrastructure.CimInstance(className);

            foreach (var item in classValues)
            {
                newInstance.CimInstanceProperties.Add(Microsoft.Management.Infrastructure.CimProperty.Create(item.Key, item.Value, Microsoft.Management.Infrastructure.CimFlags.None));
            }

            return new ObvilixCimInstance(newInstance, true);
        }

        public void DeleteInstance(IObvilixCimInstance instance)
        {
            // A cast is used because the library instance can only be reached through the concrete
            // wrapper.
            var obvilixInstance = instance as ObvilixCimInstance;

            if (obvilixInstance == null)
                throw new ArgumentException("Instance must be of type ObvilixCimInstance");

            cimSession.DeleteInstance(obvilixInstance.CimInstance);
        }

        public IEnumerable<IObvilixCimClass> EnumerateClasses()
        {
            var returnObjects = new List<IObvilixCimClass>();

            foreach (var item in cimSession.EnumerateClasses(this._nameSpace))
            {
                returnObjects.Add(new ObvilixCimClass(item));
            }

            return returnObjects;
        }

        public IEnumerable<IObvilixCimClass> EnumerateClasses(string className)
        {
            var returnObjects = new List<IObvilixCimClass>();

            // GetClass returns one class, so the returned list holds exactly one entry.
            var obvilixCimClasses = cimSession.GetClass(this._nameSpace, className);
            returnObjects.Add(new ObvilixCimClass(obvilixCimClasses));


            return returnObjects;
        }

        public IObvilixCimInstance GetInstance(string className, string instancePath)
        {
            // Backslashes are doubled and single quotes are escaped with a backslash so the path
            // fits inside a quoted WQL string. For example, \\SRV\root\cimv2:C.N="a" becomes
            // \\\\SRV\\root\\cimv2:C.N="a".
            string queryString = "select * from " + className + " where __PATH='" + instancePath.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            // Only the first match is returned. If the query yields nothing, a CimException is
            // thrown instead of returning null.
            foreach (var item in cimSession.QueryInstances(this._nameSpace, "WQL", queryString))
            {
                return new ObvilixCimInstance(item, false);
            }

            throw new Microsoft.Management.Infrastructure.CimException("Instance not found");
        }

        public IObvilixCimMethodResult InvokeMethod(IObvilixCimInstance instance, string methodName, IObvilixCimMethodParametersCollection parameters)
        {
            var obvilixInstance = instance as ObvilixCimInstance;

            if (obvilixInstance == null)
                throw new ArgumentException("Instance must be of type ObvilixCimInstance");

            // Although it is named outParameters, this collection carries the inputs, and each one
            // is flagged In.
            using (var outParameters = new Microsoft.Management.Infrastructure.CimMethodParametersCollection())
            {
                foreach (var item in parameters)
                {
                    outParameters.Add(Microsoft.Management.Infrastructure.CimMethodParameter.Create(item.Name, item.Value, Microsoft.Management.Infrastructure.CimFlags.In));
                }

                // The result is disposed when the method ends, so its output parameters are read
                // into Obvilix objects before returning.
                using var cimMethodResult = cimSession.InvokeMethod(obvilixInstance.CimInstance, methodName, outParameters);
                var obvilixMethodResult = new ObvilixCimMethodResult();

                obvilixMethodResult.OutParameters = new ObvilixCimMethodParametersCollection();

                foreach (var parameter in cimMethodResult.OutParameters)
                {
                    var obvilixParameter = new ObvilixCimMethodParameter()
                    {
                        Name = parameter.Name,
                        Value = parameter.Value
                    };

                    obvilixMethodResult.OutParameters.Add(obvilixParameter);

                    // ReturnValue stays in OutParameters and is also exposed on its own. If the
                    // method reports no ReturnValue, that property is left unset.
                    if (parameter.Name == "ReturnValue")
                    {
                        obvilixMethodResult.ReturnValue = obvilixParameter;
                    }
                }

                return obvilixMethodResult;
            }
        }

        /// <summary>
        /// Calls the method on the class in the session namespace instead of on an instance. The
        /// parameters and results are converted the same way as in the instance form.
        /// </summary>
        public IObvilixCimMethodResult InvokeMethod(string className, string methodName, IObvilixCimMethodParametersCollection parameters)
        {
            using (var inParameters = new Microsoft.Management.Infrastructure.CimMethodParametersCollection())
            {
                foreach (var item in parameters)
                {
                    inParameters.Add(Microsoft.Management.Infrastructure.CimMethodParameter.Create(item.Name, item.Value, Microsoft.Management.Infrastructure.CimFlags.In));
                }

                using var cimMethodResult = cimSession.InvokeMethod(this._nameSpace, className, methodName, inParameters);
                var obvilixMethodResult = new ObvilixCimMethodResult();
                obvilixMethodResult.OutParameters = new ObvilixCimMethodParametersCollection();

                foreach (var parameter in cimMethodResult.OutParameters)
                {
                    var obvilixParameter = new ObvilixCimMethodParameter()
                    {
                        Name = parameter.Name,
                        Value = parameter.Value
                    };

                    obvilixMethodResult.OutParameters.Add(obvilixParameter);
                    if (parameter.Name == "ReturnValue")
                    {
                        obvilixMethodResult.ReturnValue = obvilixParameter;
                    }
                }

                return obvilixMethodResult;
            }
        }

        public void ModifyInstance(IObvilixCimInstance instance)
        {
            var obvilixInstance = instance as ObvilixCimInstance;

            if (obvilixInstance == null)
                throw new ArgumentException("Instance must be of type ObvilixCimInstance");
            cimSession.ModifyInstance(obvilixInstance.CimInstance);
        }

        public IEnumerable<IObvilixCimInstance> QueryInstances(string query)
        {
            // Every result is wrapped before returning, so the query has finished by the time the
            // caller enumerates the list.
            var returnObjects = new List<IObvilixCimInstance>();

            foreach (var item in cimSession.QueryInstances(_nameSpace, "WQL", query))
            {
                returnObjects.Add(new ObvilixCimInstance(item, false));
            }

            return returnObjects;
        }

        public IEnumerable<ObvilixCimSubscriptionResult> Subscribe(string query, ObvilixCimOperationOptions options = null)
        {
            // Without options the library defaults apply. With options, only the cancellation
            // token and the timeout are passed on.
            if (options == null)
            {
                return new ObvilixCimSubscribeResult(cimSession.Subscribe(_nameSpace, "WQL", query));
            }
            else
            {
                var cimOperationOptions = new Microsoft.Management.Infrastructure.Options.CimOperationOptions { CancellationToken = options.CancellationToken, Timeout = options.Timeout };
                return new ObvilixCimSubscribeResult(cimSession.Subscribe(_nameSpace, "WQL", query, cimOperationOptions));
            }
        }
    }

    /// <summary>
    /// A lazy adapter over a library subscription. Each enumeration walks _results anew and wraps
    /// every event instance as it arrives.
    /// </summary>
    internal class ObvilixCimSubscribeResult : IEnumerable<ObvilixCimSubscriptionResult>
    {
        IEnumerable<Microsoft.Management.Infrastructure.CimSubscriptionResult> _results;

        public ObvilixCimSubscribeResult(IEnumerable<Microsoft.Management.Infrastructure.CimSubscriptionResult> results)
        {
            _results = results;
        }

        public IEnumerator<ObvilixCimSubscriptionResult> GetEnumerator()
        {
            foreach (var result in _results)
            {
                // Only the event's instance is kept, and it is wrapped as a server instance, not a
                // client-only one.
                yield return new ObvilixCimSubscriptionResult()
                {
                    Instance = new ObvilixCimInstance(result.Instance, false)
                };
            }
        }

        /// <summary>
        /// The non-generic enumerator wraps results the same way, so both enumeration paths yield
        /// the same kind of items.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (var result in _results)
            {
                yield return new ObvilixCimSubscriptionResult()
                {
                    Instance = new ObvilixCimInstance(result.Instance, false)
                };
            }
        }
    }
}
