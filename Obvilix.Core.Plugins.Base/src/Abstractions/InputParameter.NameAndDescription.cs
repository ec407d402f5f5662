using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// ActionParameter object. ActionParamter objects describe the parameters of an
    /// action.
    /// </summary>
    public partial class InputParameter
    {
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
    }
}
