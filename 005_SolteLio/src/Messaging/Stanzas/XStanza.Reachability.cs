using SolteLio.Net;

namespace SolteLio.Messaging.Stanzas
{
	public partial class XStanza
	{
		/// <summary>
		/// The reachability of the network the last stanza came in over, kept with the stream.
		/// </summary>
		public static readonly XProperty<Reachability> IncomingReachabilityProperty = new XProperty<Reachability>("XStanza.IncomingReachability");
	}
}
