using System.Net.Sockets;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Sockets
{
    /// <summary>
    /// The built-in socket profiles: <see cref="Default"/> keeps the system's settings;
    /// <see cref="Realtime"/> sends each write at once (no Nagle delay) and keeps an idle
    /// connection alive, for a messaging session that must see a dead peer.
    /// </summary>
    public static class SocketProfile
    {
        public static readonly ISocketProfile Default = new DefaultSocketProfile();

        public static readonly ISocketProfile Realtime = new RealtimeSocketProfile();

        private class DefaultSocketProfile : ISocketProfile
        {
            public void Apply([NotNull] Socket socket)
            {
                Validate.Argument.IsNotNull("socket", socket);
            }
        }

        private class RealtimeSocketProfile : ISocketProfile
        {
            public void Apply([NotNull] Socket socket)
            {
                Validate.Argument.IsNotNull("socket", socket);

                socket.NoDelay = true;
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            }
        }
    }
}
