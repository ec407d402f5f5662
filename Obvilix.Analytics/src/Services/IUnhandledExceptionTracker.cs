/*
 * Single entry point for reporting an exception with an optional log message.
 */
using System;
using System.Threading.Tasks;

namespace Obvilix.Analytics.Services
{
    public interface IUnhandledExceptionTracker
    {
        Task TrackException(Exception e, string? message = null);
    }
}
