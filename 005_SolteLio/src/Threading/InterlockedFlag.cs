using System.Threading;

namespace SolteLio.Threading
{
    /// <summary>
    /// A flag that is set and reset atomically; TrySet succeeds for exactly one caller until the
    /// flag is reset.
    /// </summary>
    public sealed class InterlockedFlag
    {
        private int _value;

        public InterlockedFlag()
        {
        }

        public InterlockedFlag(bool isSet)
        {
            _value = isSet ? 1 : 0;
        }

        public bool IsSet => Volatile.Read(ref _value) != 0;

        /// <summary>
        /// Sets the flag; returns true only if this call changed it from reset to set.
        /// </summary>
        public bool TrySet() => Interlocked.Exchange(ref _value, 1) == 0;

        /// <summary>
        /// Resets the flag; returns true only if this call changed it from set to reset.
        /// </summary>
        public bool TryReset() => Interlocked.Exchange(ref _value, 0) != 0;

        public void Set() => Interlocked.Exchange(ref _value, 1);

        public void Reset() => Interlocked.Exchange(ref _value, 0);

        public override string ToString() => IsSet.ToString();

        public static implicit operator bool(InterlockedFlag flag) => flag.IsSet;
    }
}
