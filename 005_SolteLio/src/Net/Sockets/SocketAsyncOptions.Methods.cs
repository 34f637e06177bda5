/*
 * Copy-style setters: each With builds a new options object that replaces one value, keeps the
 * other and leaves the original unchanged.
 */
using System.Threading;

namespace SolteLio.Net.Sockets
{
    public partial class SocketAsyncOptions
    {
        public SocketAsyncOptions With(CancellationToken value)
        {
            return new SocketAsyncOptions(this.EventArgsProvider, value);
        }

        public SocketAsyncOptions With(ISocketAsyncEventArgsProvider value)
        {
            return new SocketAsyncOptions(value, this.CancellationToken);
        }
    }
}
