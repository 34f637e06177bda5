using System.Threading;

namespace SolteLio.Threading
{
    /// <summary>
    /// A value of any type that is read and exchanged atomically; the value is kept boxed so that
    /// values larger than a machine word are never seen half written.
    /// </summary>
    public sealed class InterlockedValue<T>
        where T : struct
    {
        private object _value;

        public InterlockedValue()
            : this(default(T))
        {
        }

        public InterlockedValue(T value)
        {
            _value = value;
        }

        public T Value => (T)Volatile.Read(ref _value);

        /// <summary> Stores <paramref name="value"/>; returns the previous value. </summary>
        public T Exchange(T value) => (T)Interlocked.Exchange(ref _value, value);

        public override string ToString() => Value.ToString();

        public static implicit operator T(InterlockedValue<T> value) => value.Value;
    }
}
