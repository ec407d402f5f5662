/*
 * Flattens a result envelope into one object that carries the success flag, error message, error
 * link and stack trace beside the full result and its input parameters.
 */
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.ConsoleExtension
{
    public static class ObvilixResultExtensions
    {
        public static FlattenedObvilixResult ConvertToFlattenedResult(this ObvilixResultEnvelope resultEnvelope)
        {
            // The whole Result is kept next to its copied fields, so callers can use either the
            // flat fields or the full result.
            return new FlattenedObvilixResult
            {
                IsSuccessful = resultEnvelope.Result.IsSuccessful,
                Result = resultEnvelope.Result,
                Parameters = resultEnvelope.InputParameters,
                ErrorMessage = resultEnvelope.Result.ErrorMessage,
                ErrorUrl = resultEnvelope.Result.ErrorUrl,
                StackTrace = resultEnvelope.Result.StackTrace
            };
        }
    }
}
