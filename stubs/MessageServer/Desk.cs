// Stand-in for the apps' message server: the responders' desk, one typed line (stdin) each — `ack` and `resolve` the open alert
// (the latest raised that is neither canceled nor resolved), `say TEXT` in its raiser's chat room as the responder (and prints the message's push to hand in); each is logged.
using System.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Alerts.Protocol;

namespace MessageServer
{
	public static class Desk
	{
		public static readonly XAccountId Responder = (XAccountId) "responder@soltelio.local";

		public static void Do (MessageServer server, string line)
		{
			var words = line.Trim ().Split (' ', 2);
			var alert = server.Alerts.Raised.LastOrDefault (a => a.State == XSafeZoneAlertStates.Active || a.State == XSafeZoneAlertStates.Acknowledged);
			if (words [0] == "")
				return;
			if (alert == null || !(words [0] == "ack" || words [0] == "resolve" || words [0] == "say" && words.Length == 2)) {
				server.Log ($"desk  {line.Trim ()}: {(alert == null ? "no open alert" : "use ack, resolve or say TEXT")}");
				return;
			}
			server.Log ($"desk  {line.Trim ()} (alert {alert.Id} of {alert.RaiserId})");
			if (words [0] == "ack")
				server.Alerts.Acknowledge (alert.Id);
			else if (words [0] == "resolve")
				server.Alerts.Resolve (alert.Id);
			else {
				server.Chat.Post (alert.SafeZoneId, (XStringId) (XId) alert.RaiserId, Responder, words [1]);
				// The message also goes out as a push to the raiser's phone, which Firebase would deliver.
				server.Log ($"message push: hand it in with `push id={new XStringId ()} service={MessageServer.ServerId} type=message title={server.Data.SafeZone? ["config"]? ["display_name"]} alert={words [1]}`");
			}
		}
	}
}
