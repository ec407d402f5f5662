/*
 * Captures the next ASP.NET Core pipeline delegate, passed to the constructor, in a read-only
 * field.
 */
using Microsoft.AspNetCore.Http;

namespace Obvilix.Core.Authentication
{
    public class ObvilixAuthenticationMiddleware
    {
        private readonly RequestDelegate _next;

        public ObvilixAuthenticationMiddleware(RequestDelegate next)
        {
            _next = next;
        }

    }
}
