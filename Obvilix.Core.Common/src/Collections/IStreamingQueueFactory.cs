namespace Obvilix.Core.Common.Collections;

/// <summary>
/// Factory for streaming queues, registered by AddCommonCore. No code in the suite calls a member
/// of it yet, so it declares none.
/// </summary>
public interface IStreamingQueueFactory
{
}
