using System.Net.Sockets;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Sockets
{
    /// <summary>
    /// The built-in socket profiles: <see cref="Default"/> leaves the socket as created,
    /// <see cref="Realtime"/> sends small writes at once and keeps an idle connection checked.
    /// </summary>
    public static class SocketProfile
    {
        public static readonly ISocketProfile Default = new DefaultSocketProfile();
        public static readonly ISocketProfile Realtime = new RealtimeSocketProfile();

        private class DefaultSocketProfile : ISocketProfile
        {
            public void Apply([NotNull] Socket socket)
            {
            }
        }

        private class RealtimeSocketProfile : ISocketProfile
        {
            public void Apply([NotNull] Socket socket)
            {
                socket.NoDelay = true;
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            }
        }
    }
}
