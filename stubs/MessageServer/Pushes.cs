// Stand-in for the apps' message server: what the areas that keep state share — the account a session signed in as, and a message the server starts itself, sent to each session of an account.
using System;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;

namespace MessageServer
{
	public static class Pushes
	{
		// The bare account of a signed-in session.
		public static XAccountId Account (this Session session) => (XAccountId) session.From.ToBareString ();

		// Sends a message from the server carrying this content to every session of the account; a session that closes meanwhile is skipped.
		public static void Push (this MessageServer server, XBareId account, XElement content)
		{
			foreach (var session in server.Sessions.Where (s => s.From != null && s.From.ToBare () == account))
				Push (session, content);
		}

		public static async void Push (this Session session, XElement content)
		{
			try {
				await session.SendAsync (new XMessage { Id = new XStringId (), To = session.From, From = MessageServer.ServerId, OtherElements = new [] { new XElement (content) } });
			} catch (Exception) {
				// The session closed; it reads what it missed when it asks again.
			}
		}
	}
}
