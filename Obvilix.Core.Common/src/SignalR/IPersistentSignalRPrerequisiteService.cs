using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.SignalR;

/// <summary>
/// Holds the persistent connection back until whatever it needs first has been done.
/// </summary>
public interface IPersistentSignalRPrerequisiteService
{
    /// <summary>Marks the prerequisites as done.</summary>
    void PrerequisitesComplete();

    /// <summary>Waits until the prerequisites are done or the token is cancelled.</summary>
    Task WaitForPrerequisites(CancellationToken cancellationToken);
}
