using System.Globalization;
using System.Threading;

namespace SolteLio.Threading
{
    /// <summary>
    /// A 64-bit integer whose every operation is atomic.
    /// </summary>
    public sealed class InterlockedInt64
    {
        private long _value;

        public InterlockedInt64()
        {
        }

        public InterlockedInt64(long value)
        {
            _value = value;
        }

        public long Value => Volatile.Read(ref _value);

        /// <summary> Returns the incremented value. </summary>
        public long Increment() => Interlocked.Increment(ref _value);

        /// <summary> Returns the decremented value. </summary>
        public long Decrement() => Interlocked.Decrement(ref _value);

        /// <summary> Returns the value after the addition. </summary>
        public long Add(long value) => Interlocked.Add(ref _value, value);

        /// <summary> Returns the previous value. </summary>
        public long Exchange(long value) => Interlocked.Exchange(ref _value, value);

        /// <summary> Stores <paramref name="replacement"/> if the value equals <paramref name="comparand"/>; returns the previous value. </summary>
        public long CompareExchange(long replacement, long comparand) => Interlocked.CompareExchange(ref _value, replacement, comparand);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);

        public static implicit operator long(InterlockedInt64 value) => value.Value;
    }
}
