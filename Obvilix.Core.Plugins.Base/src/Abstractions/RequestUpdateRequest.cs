/*
 * Names a job, a connection and a Start-to-End range for updates.
 */
using System;

namespace Obvilix.Core.Plugins.Base.Abstractions;

public class RequestUpdateRequest
{
    public Guid JobID { get; set; }
    public string ConnectionID { get; set; }
    public int Start { get; set; }
    public int End { get; set; }
}
