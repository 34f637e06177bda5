/*
 * Token-bucket limiter: the bucket starts full at QuotaPerSecond and refills continuously at that
 * rate, up to the same cap. TryTake spends from the bucket under a lock, and a quota of -1
 * disables limiting.
 */
using System;

using SolteLio.Diagnostics;
using SolteLio.Collections.Generic;
using SolteLio.Validation;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    public class SmppRateLimiter
    {
        private readonly ConcurrentStopwatch _stopwatch = ConcurrentStopwatch.StartNew();
        private readonly object _syncRoot = new object();
        private double _remaining;

        public SmppRateLimiter([NegativeOneOrGreaterThanZero]long quotaPerSecond)
        {
            QuotaPerSecond = quotaPerSecond;
            _remaining = quotaPerSecond;
        }

        public bool IsInfinite
        {
            get { return QuotaPerSecond < 0; }
        }

        public long MaxQuotaPerTake
        {
            get { return IsInfinite ? Int64.MaxValue : QuotaPerSecond; }
        }

        public long QuotaPerSecond { get; }

        public bool TryTake([GreaterThan(0)]long quotaConsumed)
        {
            // Shortcut if infinite.
            if (IsInfinite)
                return true;

            if (quotaConsumed > MaxQuotaPerTake)
                throw new ArgumentException("Cannot consume more than the max quota per take");

            lock (_syncRoot.CheckLock())
            {
                // Refill is elapsed seconds times the rate, capped at one second's quota. With a
                // quota of 10, 2 left and 0.5 s elapsed, remaining becomes 7; taking 8 then fails
                // but keeps the 7, and the stopwatch restarts either way.
                _remaining = Compare.Min(QuotaPerSecond, _remaining + _stopwatch.Elapsed.TotalSeconds * QuotaPerSecond);
                _stopwatch.Restart();

                if (_remaining >= quotaConsumed)
                {
                    _remaining = _remaining - quotaConsumed;

                    return true;
                }
            }
            return false;
        }
    }
}
