using System.Threading;

namespace SolteLio.Threading
{
    /// <summary>
    /// A reference that is read, exchanged and compared-and-exchanged atomically.
    /// </summary>
    public sealed class InterlockedReference<T>
        where T : class
    {
        private T _value;

        public InterlockedReference()
        {
        }

        public InterlockedReference(T value)
        {
            _value = value;
        }

        public T Value => Volatile.Read(ref _value);

        /// <summary> Stores <paramref name="value"/>; returns the previous reference. </summary>
        public T Exchange(T value) => Interlocked.Exchange(ref _value, value);

        /// <summary>
        /// Stores <paramref name="replacement"/> if the current reference is <paramref name="comparand"/>;
        /// returns the reference found, which equals <paramref name="comparand"/> when the exchange happened.
        /// </summary>
        public T CompareExchange(T replacement, T comparand) => Interlocked.CompareExchange(ref _value, replacement, comparand);

        public override string ToString() => Value?.ToString() ?? string.Empty;

        public static implicit operator T(InterlockedReference<T> reference) => reference.Value;
    }
}
