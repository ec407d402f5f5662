/*
 * Exposes a WMI event watcher as an endless sequence. Each step blocks on WaitForNextEvent and
 * wraps the received event in a subscription result. Without a token the sequence never ends by
 * itself. With a token, it is checked only before each wait, so cancellation ends the sequence
 * after the current blocking wait returns, not during it. The generic and non-generic enumerators
 * repeat the same logic, and each enumeration draws from the one shared watcher.
 */
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

namespace Obvilix.Core.Plugins.Base.Services.WmiImplementations
{
    internal class MelvoTroSubscriptionResults : IEnumerable<ObvilixCimSubscriptionResult>
    {
        private ManagementEventWatcher _watcher;
        private CancellationToken? _ct;

        public MelvoTroSubscriptionResults(ManagementEventWatcher watcher, CancellationToken? ct)
        {
            _watcher = watcher;
            _ct = ct;
        }
        public IEnumerator<ObvilixCimSubscriptionResult> GetEnumerator()
        {
            // With a null token this loop has no exit, so the consumer must stop enumerating, for
            // example with Take or a break.
            if (!_ct.HasValue)
            {
                while (true)
                {
                    yield return new ObvilixCimSubscriptionResult()
                    {
                        Instance = new MelvoTroInstance(_watcher.WaitForNextEvent(), false)
                    };
                }
            }
            // If cancellation is requested while WaitForNextEvent is blocked, that event is still
            // yielded and the loop ends on the next check.
            while (!_ct.Value.IsCancellationRequested)
            {
                yield return new ObvilixCimSubscriptionResult()
                {
                    Instance = new MelvoTroInstance(_watcher.WaitForNextEvent(), false)
                };
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Mirrors the generic enumerator; a change to either loop must be made to both.
            if (!_ct.HasValue)
            {
                while (true)
                {
                    yield return new ObvilixCimSubscriptionResult()
                    {
                        Instance = new MelvoTroInstance(_watcher.WaitForNextEvent(), false)
                    };
                }
            }
            while (!_ct.Value.IsCancellationRequested)
            {
                yield return new ObvilixCimSubscriptionResult()
                {
                    Instance = new MelvoTroInstance(_watcher.WaitForNextEvent(), false)
                };
            }
        }
    }
}
