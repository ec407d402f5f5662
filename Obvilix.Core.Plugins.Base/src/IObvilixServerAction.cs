using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.Plugins.Base
{
    /// <summary>
    /// Delegate for the Action Method that is associated with an ObvilixServerAction
    /// </summary>
    /// <param name="parameters">Input parameters from the client (Served from the ObvilixSetverAction)</param>
    /// <param name="callback">Callback for sending data back to the client</param>
    /// <returns></returns>
    public delegate IAsyncEnumerable<ObvilixResult> ObvilixActionDelegate(IDictionary<string, object> parameters, IGenericCallback callback);
    public interface IObvilixServerAction
    {
        /// <summary>
        /// Name of the Action, has to be unique inside an Plugin
        /// </summary>
        string Name { get; set; }
        string Permission { get; set; }
        LicenseType LicenseType { get; set; }

        /// <summary>
        /// Input parameters required by the Action
        /// </summary>
        List<InputParameter> InputParameters { get; set; }

        /// <summary>
        /// OutputParameter available to the Sanitizer
        /// </summary>
        Dictionary<string, SanitizedType> OutputParameters { get; set; }

        /// <summary>
        /// Delegate that does the actual work
        /// </summary>
        ObvilixActionDelegate Action { get; set; }

        /// <summary>
        /// List that contains all the types for Json serialization
        /// </summary>
        IEnumerable<Type> KnownTypes { get; }
    }
}
