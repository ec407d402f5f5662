/*
 * Carries an optional cancellation token and a timeout, which is zero unless set, for CIM
 * operations.
 */
using System;
using System.Threading;

namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
public class ObvilixCimOperationOptions
{
    public CancellationToken? CancellationToken { get; set; }
    public TimeSpan Timeout { get; set; }
}
