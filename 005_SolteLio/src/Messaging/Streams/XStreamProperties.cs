/*
 * Declares the typed property keys for a stream's identifier, TLS state, protocol and remote IP
 * address. Each key is named with the "XStream." prefix.
 */
using System.Net;

namespace SolteLio.Messaging.Streams {
    public static class XStreamProperties {
        public static readonly XProperty<string> Id = new XProperty<string>("XStream.Id");
        public static readonly XProperty<bool> IsTlsEnabled = new XProperty<bool>("XStream.IsTlsEnabled");
        public static readonly XProperty<string> Protocol = new XProperty<string>("XStream.Protocol");

        public static readonly XProperty<IPAddress> RemoteIPAddress =
            new XProperty<IPAddress>("XStream.RemoteIPAddress");
    }
}
