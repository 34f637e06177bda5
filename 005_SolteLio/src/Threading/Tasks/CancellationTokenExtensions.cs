using System;
using System.Threading;

namespace SolteLio.Threading.Tasks
{
    public static class CancellationTokenExtensions
    {
        /// <summary>
        /// Registers <paramref name="callback"/> like Register, but a token whose source is already
        /// disposed gives an empty registration instead of throwing.
        /// </summary>
        public static CancellationTokenRegistration RegisterSafe(this CancellationToken cancellationToken, [NotNull] Action callback)
        {
            try
            {
                return cancellationToken.Register(callback);
            }
            catch (ObjectDisposedException)
            {
                return default(CancellationTokenRegistration);
            }
        }
    }
}
