using System.Globalization;
using System.Threading;

namespace SolteLio.Threading
{
    /// <summary>
    /// A 32-bit integer whose every operation is atomic.
    /// </summary>
    public sealed class InterlockedInt32
    {
        private int _value;

        public InterlockedInt32()
        {
        }

        public InterlockedInt32(int value)
        {
            _value = value;
        }

        public int Value => Volatile.Read(ref _value);

        /// <summary> Returns the incremented value. </summary>
        public int Increment() => Interlocked.Increment(ref _value);

        /// <summary> Returns the decremented value. </summary>
        public int Decrement() => Interlocked.Decrement(ref _value);

        /// <summary> Returns the value after the addition. </summary>
        public int Add(int value) => Interlocked.Add(ref _value, value);

        /// <summary> Returns the previous value. </summary>
        public int Exchange(int value) => Interlocked.Exchange(ref _value, value);

        /// <summary> Stores <paramref name="replacement"/> if the value equals <paramref name="comparand"/>; returns the previous value. </summary>
        public int CompareExchange(int replacement, int comparand) => Interlocked.CompareExchange(ref _value, replacement, comparand);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);

        public static implicit operator int(InterlockedInt32 value) => value.Value;
    }
}
