using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Sockets
{
    public static class SocketExtensions
    {
        /// <summary>
        /// Connects with the options' cancellation token; a host name endpoint is resolved first.
        /// </summary>
        public static Task ConnectAsync([NotNull] this Socket socket, [NotNull] EndPoint endpoint, [NotNull] AsyncOptions asyncOptions)
        {
            return socket.ConnectAsync(endpoint, asyncOptions.CancellationToken).AsTask();
        }
    }
}
