namespace Obvilix.Core.Common.Collections;

/// <inheritdoc cref="IStreamingQueueFactory"/>
internal class StreamingQueueFactory : IStreamingQueueFactory
{
}
