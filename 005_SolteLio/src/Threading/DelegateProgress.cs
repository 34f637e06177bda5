using System;

namespace SolteLio.Threading
{
    /// <summary>
    /// Reports progress by calling the delegate at once on the reporting thread (unlike
    /// <see cref="Progress{T}"/>, which posts to the context it was created on).
    /// </summary>
    public sealed class DelegateProgress<T> : IProgress<T>
    {
        private readonly Action<T> _action;

        public DelegateProgress([NotNull] Action<T> action)
        {
            _action = action;
        }

        public void Report(T value) => _action(value);
    }
}
