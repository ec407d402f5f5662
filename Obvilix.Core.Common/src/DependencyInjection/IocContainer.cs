using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Obvilix.Core.Common.DependencyInjection
{
    /// <summary>
    /// Default implementation of our IOC container.
    /// </summary>
    /// <seealso cref="IIocContainer" />
    public class IocContainer : IIocContainer
    {
        [ThreadStatic]
        private static HashSet<String> _callSignatures;

        private readonly IServiceProvider _serviceProvider;

        private static readonly SemaphoreSlim _buildLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Initializes a new instance of the <see cref="IocContainer"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        public IocContainer(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Creates a new scope for resolving scoped (i.e. nested) dependencies.
        /// </summary>
        /// <returns>Returns a new <see cref="IServiceScope"/> object for resolving scoped dependencies.</returns>
        /// <remarks>
        /// If using constructor injection and you need to resolve a ScopedDependecy inside a SingletonDependency
        /// within the application's IoC container (i.e. 'IIoCConainer'), you will normally need to inject 'IIoCContainer'
        /// into the singleton via the constructor.  However, this also needs to the set as a singlton registration
        /// and this exposes possibility for the normal usage pattern of injecting it as a singleton to be overriden.  To protect
        /// this, this can be injected with a scoped registration so it is fresh on each request, and given the inverse
        ///'Inversion of Control' principle, it is a valid use case for this** exception to inject it.
        /// </remarks>
        public IServiceScope CreateScope()
        {
            return _serviceProvider.CreateScope();
        }

        /// <summary>
        /// Gets the specified service via Type (returning an object) and also includes support for detecting circular dependencies within the same class.
        /// </summary>
        /// <param name="type">The type of the service to get.</param>
        /// <param name="callerMemberName">The <see cref="Attribute"/> that provides the caller's name [the "name" of the currently executing member if not provided explicitly].</param>
        /// <param name="callerFilePath">The <see cref="Attribute"/> that provides the caller's file path [the "path" to the file for the callerName''].</param>
        /// <param name="callerLineNumber">The <see cref="Attribute"/> that provides the caller's line number [the "line number" of the callerName''].</param>
        /// <returns>The specified service from the IoC Container.</returns>
        public object GetService(Type type, [CallerMemberName] String callerMemberName = "", [CallerFilePath] String callerFilePath = "", [CallerLineNumber] Int32 callerLineNumber = -1)
        {
            return GetServiceImpl(type, callerMemberName, callerFilePath, callerLineNumber, () => _serviceProvider.GetRequiredService(type));
        }

        /// <summary>
        /// Gets the specified service via Type (returning an object) and also includes support for detecting circular dependencies within the same class.
        /// </summary>
        /// <typeparam name="T">The type of the service to get.</typeparam>
        /// <param name="callerMemberName">The <see cref="Attribute"/> that provides the caller's name [the "name" of the currently executing member if not provided explicitly].</param>
        /// <param name="callerFilePath">The <see cref="Attribute"/> that provides the caller's file path [the "path" to the file for the callerName''].</param>
        /// <param name="callerLineNumber">The <see cref="Attribute"/> that provides the caller's line number [the "line number" of the callerName''].</param>
        /// <returns>The specified service from the IoC Container.</returns>
        public T GetService<T>([CallerMemberName] String callerMemberName = "", [CallerFilePath] String callerFilePath = "", [CallerLineNumber] Int32 callerLineNumber = -1)
        {
            return (T)GetService(typeof(T), callerMemberName, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Gets the specified services (returning zero or more matched objects).
        /// </summary>
        /// <typeparam name="T">The type of the service to get.</typeparam>
        /// <param name="callerMemberName">The <see cref="Attribute"/> that provides the caller's name [the "name" of the currently executing member if not provided explicitly].</param>
        /// <param name="callerFilePath">The <see cref="Attribute"/> that provides the caller's file path [the "path" to the file for the callerName''].</param>
        /// <param name="callerLineNumber">The <see cref="Attribute"/> that provides the caller's line number [the "line number" of the callerName''].</param>
        /// <returns>The specified services from the IoC Container.</returns>
        /// <remarks>Note that unlike the <see cref="GetService{T}"/>, this call does NOT support circular dependency detection since it can return multiple results.</remarks>
        public IEnumerable<T> GetServices<T>([CallerMemberName] String callerMemberName = "", [CallerFilePath] String callerFilePath = "", [CallerLineNumber] Int32 callerLineNumber = -1)
        {
            return (IEnumerable<T>)GetServices(typeof(T), callerMemberName, callerFilePath, callerLineNumber);
        }

        /// <summary>
        /// Gets the specified services (returning zero or more matched objects).
        /// </summary>
        /// <param name="type">The type of the service to get.</param>
        /// <param name="callerMemberName">The <see cref="Attribute"/> that provides the caller's name [the "name" of the currently executing member if not provided explicitly].</param>
        /// <param name="callerFilePath">The <see cref="Attribute"/> that provides the caller's file path [the "path" to the file for the callerName''].</param>
        /// <param name="callerLineNumber">The <see cref="Attribute"/> that provides the caller's line number [the "line number" of the callerName''].</param>
        /// <returns>The specified services from the IoC Container.</returns>
        /// <remarks>Note that unlike the <see cref="GetService{T}"/>, this call does NOT support circular dependency detection since it can return multiple results.</remarks>
        public IEnumerable<Object> GetServices(Type type, [CallerMemberName] String callerMemberName = "", [CallerFilePath] String callerFilePath = "", [CallerLineNumber] Int32 callerLineNumber = -1)
        {
            return GetServiceImpl(type, callerMemberName, callerFilePath, callerLineNumber, () => _serviceProvider.GetServices(type));
        }

        private String GetCallerSignature(Type type, String callerMemberName, String callerFilePath, Int32 callerLineNumber)
        {
            var callerFileName = Path.GetFileName(callerFilePath);
            return $"Caller: {callerFileName}:{callerMemberName}:L{callerLineNumber}.  Type: {type}.";
        }

        private T GetServiceImpl<T>(Type type, String callerMemberName, String callerFilePath, Int32 callerLineNumber, Func<T> getFunc)
        {
            if (type is null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            if (_callSignatures is null)
            {
                _callSignatures = new HashSet<String>();
            }

            var callerSignature = GetCallerSignature(type, callerMemberName, callerFilePath, callerLineNumber);

            if (!_callSignatures.Add(callerSignature))
            {
                throw new CircularDependencyException(_callSignatures.Concat(new[] { callerSignature }).ToList());
            }

            try
            {
                return getFunc.Invoke();
            }
            finally
            {
                _callSignatures.Remove(callerSignature);
            }
        }
    }
}
