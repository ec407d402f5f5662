using System;
using Microsoft.Extensions.Caching.Memory;

namespace Obvilix.Core.Common.Eventing.Internal
{
    /// <summary>
    /// Holds the reference to the event handler delegate/handler and the unique creation token.
    /// </summary>
    internal class Subscription
    {
        private readonly MemoryCache _eventCache = new MemoryCache(new MemoryCacheOptions());

        public Subscription(object handler)
        {
            this.Handler = handler;
            this.Token = SubscriptionToken.CreateNew();
        }

        /// <summary>
        /// Gets the handler delegate.
        /// </summary>
        public object Handler { get; }

        /// <summary>
        /// Gets the subscription creation token.
        /// </summary>
        public SubscriptionToken Token { get; }


        /// <summary>
        /// Tests to see if the subscription has already received the event by querying the internal event cache with a
        /// finite lease time.
        /// </summary>
        /// <param name="eventInstanceId"></param>
        /// <returns></returns>
        public bool HasReceivedEvent(Guid eventInstanceId)
        {
            bool hasReceived = true;

            // Event Info is unique for each instance of an event raised.  This prevents duplicate events
            // from publishers adding more than one in-proc subscription.
            // Because we are adding with a cache, we need to set an expiration when testing for the key to
            // prevent a false return due to unexpired time.
            _ = _eventCache.GetOrCreate(eventInstanceId, entry =>
            {
                // Want to have an expiration so that we don't keep around in memory forever.
                entry.AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes(1);
                hasReceived = false;
                return Guid.Empty;
            });

            return hasReceived;
        }
    }
}
