using System;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Plugin.FirstRun
{
    /// <summary>
    /// An error the licensing account service reported, with its error list.
    /// </summary>
    public class AuthApiException : Exception
    {
        public AuthApiException(ApiResponse apiResponse)
            : base(apiResponse?.Errors is List<Error> errors && errors.Count > 0 ? errors[0].Description : "The licensing service reported an error.")
        {
            ApiResponse = apiResponse;
        }

        public ApiResponse ApiResponse { get; }
    }

    /// <summary>
    /// The answer of the licensing account service.
    /// </summary>
    public class ApiResponse
    {
        public IList<Error> Errors { get; set; } = new List<Error>();
    }

    /// <summary>
    /// One error of an <see cref="ApiResponse"/>.
    /// </summary>
    public class Error
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}
