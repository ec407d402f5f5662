/*
 * Throttles callers with a token bucket whose refill interval steps through a configured list of
 * periods, moving to a longer one after a run of failed responses and back to a shorter one after
 * successes. Permits live in a double that either a timer or explicit TryReplenish calls refill.
 * Callers that cannot be served at once wait in a FIFO queue of task completion sources, which
 * each refill drains from the head. The queue object guards permit and queue state, while a
 * separate lock guards the back-off counters in TrackResponse. Nested types supply the lease with
 * retry-after metadata, the queue entry and the cancellable waiter.
 */
using System.Diagnostics;
using System.Threading.RateLimiting;
using Microsoft.Extensions.Logging;

namespace Obvilix.Core.Common.RateLimiting;

public class BackOffRateLimiter : ReplenishingRateLimiter
{
    /// <summary>
    /// Kept as a double because manual refills add fractional permits based on elapsed time.
    /// </summary>
    private double _permitCount;
    /// <summary>
    /// Total permits requested by queued waiters, not the number of waiters; QueueLimit is compared
    /// against it.
    /// </summary>
    private int _queueCount;
    /// <summary>
    /// Net failures since the period last changed: failures add one and successes subtract one, so
    /// it can reach -1, which triggers a step back to a shorter period.
    /// </summary>
    private int _failedResponsesCount;
    private long _failedLeasesCount;
    private long _successfulLeasesCount;
    private bool _disposed;
    /// <summary>
    /// Stopwatch timestamp of the last refill, used by manual refills to measure elapsed time.
    /// </summary>
    private long _lastReplenishmentTick;
    /// <summary>
    /// Null while permits are below the limit; set when the bucket is full again.
    /// </summary>
    private long? _idleSince;
    /// <summary>
    /// Index into ReplenishmentPeriods of the current base period; 0 is the shortest back-off step.
    /// </summary>
    private int _currentReplenishmentPeriodIndex;
    /// <summary>
    /// Permits per TimeSpan tick for the current offset period, e.g. 10 permits over 1 s
    /// (10,000,000 ticks) gives 0.000001.
    /// </summary>
    private double _fillRate;
    /// <summary>
    /// Current period with any random offset applied; used for the timer, the fill rate and
    /// retry-after hints.
    /// </summary>
    private TimeSpan _currentOffsetReplenishmentPeriod;

    private readonly Queue<RequestRegistration> _queue = new();
    private readonly object _responsesLock = new();
    private readonly Timer _renewTimer;
    private readonly BackOffRateLimiterOptions _options;
    private readonly ILogger<BackOffRateLimiter> _logger;

    /// <summary>
    /// Shared lease instances without retry-after metadata, so granting or denying without a hint
    /// allocates nothing.
    /// </summary>
    private static readonly RateLimitLease SuccessfulLease = new BackOffLease(true, null);
    private static readonly RateLimitLease FailedLease = new BackOffLease(false, null);
    /// <summary>
    /// Converts Stopwatch ticks to TimeSpan ticks, since Stopwatch.Frequency varies by machine.
    /// </summary>
    private static readonly double TickFrequency = TimeSpan.TicksPerSecond / (double)Stopwatch.Frequency;

    public BackOffRateLimiter(
        BackOffRateLimiterOptions options,
        ILogger<BackOffRateLimiter> logger
    )
    {
        if (options == null)
        {
            throw new ArgumentNullException(nameof(options));
        }

        if (options.PermitLimit <= 0)
        {
            throw new ArgumentException("PermitLimit must be greater than 0.", nameof(options));
        }

        if (options.PermitsPerPeriod <= 0)
        {
            throw new ArgumentException("PermitsPerPeriod must be greater than 0.", nameof(options));
        }

        if (options.QueueLimit < 0)
        {
            throw new ArgumentException("QueueLimit must be greater than or equal to 0.", nameof(options));
        }

        if (!options.ReplenishmentPeriods.Any())
        {
            throw new ArgumentException("At least one replenishment period must be provided in ReplenishmentPeriods.",
                nameof(options));
        }

        if (options.FailedResponsesBeforeBackoff < 0)
        {
            throw new ArgumentException("FailedResponsesBeforeBackoff must be greater than or equal to 0.",
                nameof(options));
        }

        if (options.AddRandomOffset)
        {
            if (options.RandomOffset < 0 || options.RandomOffset > 1)
            {
                throw new ArgumentException("RandomOffset must be between 0 and 1.", nameof(options));
            }
        }

        // Copies the settings so later changes to the caller's object do not alter this limiter's
        // values.
        _options = new BackOffRateLimiterOptions
        {
            PermitLimit = options.PermitLimit,
            QueueLimit = options.QueueLimit,
            ReplenishmentPeriods = options.ReplenishmentPeriods,
            PermitsPerPeriod = options.PermitsPerPeriod,
            AutoReplenishment = options.AutoReplenishment,
            FailedResponsesBeforeBackoff = options.FailedResponsesBeforeBackoff,
            AddRandomOffset = options.AddRandomOffset,
            RandomOffset = options.RandomOffset,
        };

        _logger = logger;
        // Starts with a full bucket.
        _permitCount = _options.PermitLimit;
        _currentOffsetReplenishmentPeriod = GetReplenishmentPeriodWithOffset();
        _fillRate = ((double)_options.PermitsPerPeriod) / _currentOffsetReplenishmentPeriod.Ticks;
        _idleSince = _lastReplenishmentTick = Stopwatch.GetTimestamp();
        if (_options.AutoReplenishment)
        {
            // The timer passes this instance as state to the static Replenish callback; with
            // auto-replenishment each tick adds PermitsPerPeriod regardless of elapsed time.
            _renewTimer = new Timer(
                Replenish,
                this,
                _currentOffsetReplenishmentPeriod,
                _currentOffsetReplenishmentPeriod
            );
        }

        _logger.LogDebug($"BackOffRateLimiterOptions: {_options}");
    }

    /// <summary>
    /// The queue doubles as the lock for permits, queue contents and disposal state.
    /// </summary>
    private object Lock => _queue;

    /// <summary>
    /// Compares the current base period with the last configured entry.
    /// </summary>
    public virtual bool IsFullyBackedOff =>
        ReplenishmentPeriod == _options.ReplenishmentPeriods[^1];

    public override TimeSpan ReplenishmentPeriod =>
        _options.ReplenishmentPeriods[_currentReplenishmentPeriodIndex];

    public override bool IsAutoReplenishing => _options.AutoReplenishment;

    public override TimeSpan? IdleDuration =>
        _idleSince is { } tick
            ? TimeSpan.FromTicks((long)((Stopwatch.GetTimestamp() - tick) * TickFrequency))
            : null;

    /// <summary>
    /// Example with FailedResponsesBeforeBackoff 3 and periods [1s, 5s, 30s]: three failures at
    /// index 0 move to 5 s and reset the count; one success there drives the count to -1 and
    /// returns to 1 s. Failures at the last index and successes at index 0 with no pending failures
    /// are ignored. Back-off is disabled when the threshold is 0 or only one period exists.
    /// </summary>
    public virtual void TrackResponse(bool successful)
    {
        if (_options.FailedResponsesBeforeBackoff == 0 || _options.ReplenishmentPeriods.Length == 1)
        {
            return;
        }

        lock (_responsesLock)
        {
            if (!successful)
            {
                if (_currentReplenishmentPeriodIndex == _options.ReplenishmentPeriods.Length - 1)
                {
                    return;
                }

                Interlocked.Increment(ref _failedResponsesCount);

                _logger.LogDebug($"Failed response counted, new value: {_failedResponsesCount}");
            }
            else
            {
                if (_currentReplenishmentPeriodIndex == 0 && _failedResponsesCount == 0)
                {
                    return;
                }

                Interlocked.Decrement(ref _failedResponsesCount);

                _logger.LogDebug($"Successful response counted, new value: {_failedResponsesCount}");
            }

            if (_failedResponsesCount == -1)
            {
                Interlocked.Decrement(ref _currentReplenishmentPeriodIndex);

                UpdateReplenishRateForNewReplenishmentPeriod();
                return;
            }

            if (_failedResponsesCount == _options.FailedResponsesBeforeBackoff)
            {
                Interlocked.Increment(ref _currentReplenishmentPeriodIndex);
                UpdateReplenishRateForNewReplenishmentPeriod();
            }
        }
    }

    public override RateLimiterStatistics GetStatistics()
    {
        ThrowIfDisposed();

        return new RateLimiterStatistics
        {
            CurrentAvailablePermits = (long)_permitCount,
            CurrentQueuedCount = _queueCount,
            TotalFailedLeases = Interlocked.Read(ref _failedLeasesCount),
            TotalSuccessfulLeases = Interlocked.Read(ref _successfulLeasesCount)
        };
    }

    /// <summary>
    /// Only meaningful in manual mode; returns false without refilling when a timer drives refills.
    /// </summary>
    public override bool TryReplenish()
    {
        if (IsAutoReplenishing)
        {
            return false;
        }

        Replenish(this);

        return true;
    }

    private static void Replenish(object? state)
    {
        var limiter = (state as BackOffRateLimiter)!;
        var now = Stopwatch.GetTimestamp();
        limiter.ReplenishInternal(now);
    }

    /// <summary>
    /// Refills the bucket, then grants queued requests strictly in order, stopping at the first
    /// head entry that still needs more permits than are available.
    /// </summary>
    private void ReplenishInternal(long nowTicks)
    {
        lock (Lock)
        {
            if (_disposed)
            {
                return;
            }

            // A full bucket returns early, so the queue is not examined on this call.
            if (_permitCount == _options.PermitLimit)
            {
                return;
            }

            double recalc;
            if (IsAutoReplenishing)
            {
                recalc = _options.PermitsPerPeriod;
            }
            else
            {
                var durationTicks = nowTicks - _lastReplenishmentTick;
                // Manual refill is proportional to elapsed time, e.g. 0.5 s elapsed at 10 permits
                // per 1 s adds 5 permits.
                recalc = _fillRate * durationTicks * TickFrequency;
            }

            _permitCount = Math.Min(_options.PermitLimit, _permitCount + recalc);
            _lastReplenishmentTick = nowTicks;

            while (_queue.Count > 0)
            {
                var next = _queue.Peek();

                // Entries already completed, such as cancelled waiters, are removed here; their
                // permits were already taken off _queueCount by the cancel callback.
                if (next.Tcs.Task.IsCompleted)
                {
                    _queue.Dequeue();
                    next.CancellationTokenRegistration.Dispose();
                    continue;
                }

                if (_permitCount < next.Count)
                {
                    break;
                }

                _queue.Dequeue();
                _queueCount -= next.Count;
                _permitCount -= next.Count;

                if (next.Tcs.TrySetResult(SuccessfulLease))
                {
                    Interlocked.Increment(ref _successfulLeasesCount);
                }
                else
                {
                    // If the waiter completed in the meantime, its permits go back to the bucket
                    // and its count is restored, because the cancel callback subtracts it from
                    // _queueCount.
                    _permitCount += next.Count;
                    _queueCount += next.Count;
                }

                next.CancellationTokenRegistration.Dispose();
            }

            if (_permitCount == _options.PermitLimit)
            {
                _idleSince = Stopwatch.GetTimestamp();
            }
        }
    }

    /// <summary>
    /// Grants at once when possible; otherwise queues the request if the remaining queue capacity
    /// in permits covers it, else returns a failed lease with a retry-after hint.
    /// </summary>
    protected override ValueTask<RateLimitLease> AcquireAsyncCore(
        int permitCount,
        CancellationToken cancellationToken
    )
    {
        if (permitCount > _options.PermitLimit)
        {
            throw new ArgumentOutOfRangeException(nameof(permitCount), permitCount,
                $"Permit limit exceeded, unable to retrieve {permitCount} permits due to the limit being {_options.PermitLimit}.");
        }

        ThrowIfDisposed();

        // A zero-permit request succeeds without locking whenever at least one permit is
        // available.
        if (permitCount == 0 && _permitCount > 0)
        {
            Interlocked.Increment(ref _successfulLeasesCount);
            return new ValueTask<RateLimitLease>(SuccessfulLease);
        }

        lock (Lock)
        {
            if (TryLeaseUnsynchronized(permitCount, out var lease))
            {
                return new ValueTask<RateLimitLease>(lease);
            }

            var queuedPermits = _options.QueueLimit - _queueCount;
            if (queuedPermits < permitCount)
            {
                Interlocked.Increment(ref _failedLeasesCount);
                return new ValueTask<RateLimitLease>(CreateFailedLease(permitCount));
            }

            // The state object is itself the waiter's completion source, so cancellation can both
            // cancel the task and release its queued permit count.
            var state = new CancelQueueState(permitCount, this, cancellationToken);
            var ctr = new CancellationTokenRegistration();

            if (cancellationToken.CanBeCanceled)
            {
                ctr = cancellationToken.Register(
                    static obj => ((CancelQueueState)obj!).TrySetCanceled(),
                    state
                );
            }

            // Queued permits are reserved in _queueCount now but taken from the bucket only when
            // ReplenishInternal grants the entry.
            var registration = new RequestRegistration(permitCount, state, ctr);
            _queue.Enqueue(registration);
            _queueCount += permitCount;

            return new ValueTask<RateLimitLease>(registration.Tcs.Task);
        }
    }

    protected override RateLimitLease AttemptAcquireCore(int permitCount)
    {
        if (permitCount > _options.PermitLimit)
        {
            throw new ArgumentOutOfRangeException(nameof(permitCount), permitCount,
                $"Permit limit exceeded, unable to retrieve {permitCount} permits due to the limit being {_options.PermitLimit}.");
        }

        // Zero-permit attempts are answered without locking: success when a permit exists,
        // otherwise a failed lease.
        if (permitCount == 0 && !_disposed)
        {
            if (_permitCount > 0)
            {
                Interlocked.Increment(ref _successfulLeasesCount);
                return SuccessfulLease;
            }

            Interlocked.Increment(ref _failedLeasesCount);
            return CreateFailedLease(permitCount);
        }

        lock (Lock)
        {
            if (TryLeaseUnsynchronized(permitCount, out var lease))
            {
                return lease;
            }

            Interlocked.Increment(ref _failedLeasesCount);
            return CreateFailedLease(permitCount);
        }
    }

    /// <summary>
    /// Must be called under Lock. Nonzero requests succeed only when the queue is empty, so a new
    /// caller cannot overtake queued waiters.
    /// </summary>
    private bool TryLeaseUnsynchronized(int permitCount, out RateLimitLease? lease)
    {
        ThrowIfDisposed();

        if (_permitCount >= permitCount && _permitCount != 0)
        {
            if (permitCount == 0)
            {
                Interlocked.Increment(ref _successfulLeasesCount);
                lease = SuccessfulLease;
                return true;
            }

            if (_queueCount == 0)
            {
                _idleSince = null;
                _permitCount -= permitCount;
                Interlocked.Increment(ref _successfulLeasesCount);
                lease = SuccessfulLease;
                return true;
            }
        }

        lease = null;
        return false;
    }

    /// <summary>
    /// Estimates how many periods must pass before the request could be served, at least one, using
    /// integer division. Example: 5 permits requested, 1 available, 4 queued, 4 per period gives (5
    /// - 1 + 4) / 4 = 2 periods.
    /// </summary>
    private BackOffLease CreateFailedLease(int permitCount)
    {
        var replenishPeriodCount = Math.Max(
            ((permitCount - (int)_permitCount + _queueCount) / _options.PermitsPerPeriod), 
            1);
        return new BackOffLease(false,
            TimeSpan.FromTicks(_currentOffsetReplenishmentPeriod.Ticks * replenishPeriodCount));
    }

    /// <summary>
    /// Called under _responsesLock after the index changes; resets the failure count and recomputes
    /// the offset period, fill rate and timer interval.
    /// </summary>
    private void UpdateReplenishRateForNewReplenishmentPeriod()
    {
        _failedResponsesCount = 0;
        _currentOffsetReplenishmentPeriod = GetReplenishmentPeriodWithOffset();
        _fillRate = ((double)_options.PermitsPerPeriod) / _currentOffsetReplenishmentPeriod.Ticks;

        if (IsAutoReplenishing)
        {
            _renewTimer.Change(_currentOffsetReplenishmentPeriod, _currentOffsetReplenishmentPeriod);
        }

        if (IsFullyBackedOff)
        {
            _logger.LogWarning(
                $"Rate limiting has reached the maximum value of {_currentOffsetReplenishmentPeriod.TotalSeconds} seconds.");
            return;
        }

        _logger.LogDebug(
            $"{nameof(BackOffRateLimiter)} replenishment period updated to {_currentOffsetReplenishmentPeriod.TotalSeconds} seconds.");
    }

    /// <summary>
    /// Stretches the base period by a random fraction of RandomOffset, e.g. 10 s with RandomOffset
    /// 0.2 and a draw of 0.5 gives 11 s; zero draws are retried, so any enabled offset lengthens
    /// the period.
    /// </summary>
    private TimeSpan GetReplenishmentPeriodWithOffset()
    {
        if (_options.AddRandomOffset == false)
        {
            return ReplenishmentPeriod;
        }

        var random = new Random();
        double randomDouble;
        do
        {
            randomDouble = random.NextDouble();
        } while (randomDouble == 0);

        var multiplier = _options.RandomOffset * randomDouble;

        return TimeSpan.FromTicks(
            Convert.ToInt64(ReplenishmentPeriod.Ticks + ReplenishmentPeriod.Ticks * multiplier)
        );
    }

    /// <summary>
    /// Only explicit disposal does work; queued waiters then all complete with the shared failed
    /// lease.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        lock (Lock)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            _renewTimer?.Dispose();

            while (_queue.Count > 0)
            {
                var request = _queue.Dequeue();
                request.CancellationTokenRegistration.Dispose();
                request.Tcs.TrySetResult(FailedLease);
            }
        }

        base.Dispose(disposing);
    }

    protected override ValueTask DisposeAsyncCore()
    {
        Dispose(true);
        return default;
    }

    private void ThrowIfDisposed()
    {
        if (_disposed)
        {
            throw new ObjectDisposedException(nameof(BackOffRateLimiter));
        }
    }

    /// <summary>
    /// Exposes only RetryAfter metadata, and only when a retry-after value was supplied.
    /// </summary>
    private sealed class BackOffLease(bool isAcquired, TimeSpan? retryAfter) : RateLimitLease
    {
        private readonly TimeSpan? _retryAfter = retryAfter;
        private static readonly string[] s_allMetadataNames = [MetadataName.RetryAfter.Name];

        public override bool IsAcquired { get; } = isAcquired;

        public override IEnumerable<string> MetadataNames => s_allMetadataNames;

        public override bool TryGetMetadata(string metadataName, out object? metadata)
        {
            if (metadataName == MetadataName.RetryAfter.Name && _retryAfter.HasValue)
            {
                metadata = _retryAfter.Value;
                return true;
            }

            metadata = null;
            return false;
        }
    }

    private readonly struct RequestRegistration
    {
        public RequestRegistration(
            int permitCount,
            TaskCompletionSource<RateLimitLease> tcs,
            CancellationTokenRegistration cancellationTokenRegistration
        )
        {
            Count = permitCount;
            Tcs = tcs;
            CancellationTokenRegistration = cancellationTokenRegistration;
        }

        public int Count { get; }

        public TaskCompletionSource<RateLimitLease> Tcs { get; }

        public CancellationTokenRegistration CancellationTokenRegistration { get; }
    }

    /// <summary>
    /// Completion source for a queued waiter whose continuations run asynchronously, so they do not
    /// run on the thread completing it, which may be holding Lock.
    /// </summary>
    private sealed class CancelQueueState(
        int permitCount,
        BackOffRateLimiter limiter,
        CancellationToken cancellationToken
    )
        : TaskCompletionSource<RateLimitLease>(TaskCreationOptions.RunContinuationsAsynchronously)
    {
        private readonly int _permitCount = permitCount;
        private readonly BackOffRateLimiter _limiter = limiter;
        private readonly CancellationToken _cancellationToken = cancellationToken;

        /// <summary>
        /// Only the call that actually cancels the task subtracts the permits, so a waiter already
        /// granted is not subtracted again.
        /// </summary>
        public bool TrySetCanceled()
        {
            if (TrySetCanceled(_cancellationToken))
            {
                lock (_limiter.Lock)
                {
                    _limiter._queueCount -= _permitCount;
                }

                return true;
            }

            return false;
        }
    }
}
