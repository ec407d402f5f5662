/*
 * One row of action output, holding its value, title, error details, the target's ResourceID and
 * the parameters passed on to follow-up actions.
 */
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    public class FlattenedObvilixResult : IConfigMgrObject
    {
        public IDictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();

        public string ErrorMessage { get; set; }

        public string ErrorUrl { get; set; }

        public bool IsSuccessful { get; set; }

        public uint? ResourceID { get; set; }

        public object Result { get; set; }

        public string StackTrace { get; set; }

        public string Title { get; set; }
    }

    public class FlattenedObvilixResult<T> : FlattenedObvilixResult
    {
        /// <summary>
        /// Hides the base Result; code typed as the base class reads the base property instead.
        /// </summary>
        public T Result { get; set; }
    }
}
