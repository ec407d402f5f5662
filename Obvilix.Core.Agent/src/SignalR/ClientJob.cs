/*
 * Pairs a job identifier with a thread-safe bag of its progress tasks.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.SignalR
{
  public class ClientJob
  {
    public Guid JobID { get; set; }
    public ConcurrentBag<Task> ProgressTasks { get; set; } = new ConcurrentBag<Task>();
  }
}
