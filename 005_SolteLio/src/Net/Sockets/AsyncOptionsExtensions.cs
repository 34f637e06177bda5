/*
 * Converts general async options into socket async options. Only the cancellation token is carried
 * over, and it is paired with either the shared default event-args provider or one supplied by the
 * caller.
 */
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Sockets
{
    public static class AsyncOptionsExtensions
    {
        public static SocketAsyncOptions ToSocketAsyncOptions([NotNull] this AsyncOptions asyncOptions)
        {
            return new SocketAsyncOptions(SocketAsyncEventArgsProvider.Default, asyncOptions.CancellationToken);
        }

        public static SocketAsyncOptions ToSocketAsyncOptions([NotNull] this AsyncOptions asyncOptions, ISocketAsyncEventArgsProvider eventArgsProvider)
        {
            return new SocketAsyncOptions(eventArgsProvider, asyncOptions.CancellationToken);
        }
    }
}
