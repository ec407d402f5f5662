using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// ActionParameter object. ActionParamter objects describe the parameters of an
    /// action.
    /// </summary>
    public class InputParameter
    {
        /// <summary>
        /// A default value for the parameter. This is optional.
        /// If no default value is given, the default value of SanitizedType.Type will be used.
        /// </summary>
        public object DefaultValue { get; init; }

        /// <summary>
        /// A description for the action parameter. This is optional and might not
        /// be shown to users.
        /// </summary>
        public string Description { get; init; } = string.Empty;

        /// <summary>
        /// A display name for the action parameter. This is optional.
        /// If not set the parameter name is being used.
        /// </summary>
        public string DisplayName { get; init; }

        /// <summary>
        /// Name of the action parameter
        /// </summary>
        public string ParameterName { get; init; }

        /// <summary>
        /// Type of the parameter. Has to be one of SanitizedType
        /// </summary>
        public SanitizedType Type { get; init; }
    }
}
