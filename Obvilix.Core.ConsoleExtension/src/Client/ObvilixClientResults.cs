using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// A successful result of a typed action call.
    /// </summary>
    public class ObvilixSuccessResult<T>
    {
        public T Result { get; set; }

        public Dictionary<string, object> InputParameters { get; set; }
    }

    /// <summary>
    /// A failed result of a typed action call.
    /// </summary>
    public class ObvilixFailureResult
    {
        public string ErrorMessage { get; set; }

        public string StackTrace { get; set; }

        public string ErrorUrl { get; set; }

        public object Result { get; set; }

        public Dictionary<string, object> InputParameters { get; set; }
    }
}
