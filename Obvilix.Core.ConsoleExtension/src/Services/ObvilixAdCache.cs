/*
 * Keeps a set of ads in a concurrent queue. Populate replaces the whole set, GetAds returns a list
 * copy of it, and IsPopulated reports whether at least one ad is held.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.ConsoleExtension.Services
{
    internal class ObvilixAdCache
    {
        private ConcurrentQueue<ObvilixAd> _ads = new ConcurrentQueue<ObvilixAd>();

        public bool IsPopulated() {
            return _ads.Count > 0;
        }

        public void Populate(IEnumerable<ObvilixAd> ads) {
            // A new queue replaces the old one, so earlier ads are dropped rather than appended
            // to. An empty sequence leaves IsPopulated false.
            _ads = new ConcurrentQueue<ObvilixAd>();

            foreach (var ad in ads) {
                _ads.Enqueue(ad);
            }
        }

        public IEnumerable<ObvilixAd> GetAds() {            
            return  _ads.ToList();
        }
    }
}
