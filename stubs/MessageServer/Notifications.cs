// Stand-in for the apps' message server: the notifications it keeps for each account (from the data file's "notifications": email, id, title, body, optional action and timestamp), given back as the history, and the push delivery receipts the apps send, kept in memory. No push is delivered: pushes are handed to the app by its start, so a test push asked for (diagnostics' push check) is kept and the push it must carry is printed for the user to hand in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Notifications.Protocol;

namespace MessageServer
{
	public partial class ServerData
	{
		public JArray Notifications { get; set; }
	}

	public partial class MessageServer
	{
		public Notifications Notifications { get; internal set; }
	}

	public class Notifications : IArea
	{
		public void Register (MessageServer server)
		{
			server.Notifications = this;
			foreach (var notification in server.Data.Notifications ?? new JArray ())
				_kept.Add (((XAccountId) (string) notification ["email"], new XSafeZoneNotification {
					Id = (string) notification ["id"],
					Timestamp = (DateTimeOffset?) notification ["timestamp"] ?? DateTimeOffset.UtcNow,
					Push = new XSafeZoneNotificationPush {
						Action = (string) notification ["action"],
						Titles = new [] { new XSafeZoneNotificationTitle { Text = (string) notification ["title"] } },
						Bodies = new [] { new XSafeZoneNotificationBody { Text = (string) notification ["body"] } }
					}
				}));
			server.Answer (XSafeZoneMyNotifications.XName, History);
			server.Answer (XPushDeliveryReceipt.XName, Receipt);
			server.Answer (XPushTest.XName, (session, query) => Test (server, query));
		}

		// The notifications kept for an account, oldest first.
		public IReadOnlyList<XSafeZoneNotification> Of (XAccountId account) =>
			_kept.Where (n => n.Account == account).Select (n => n.Notification).ToArray ();

		// Each delivery receipt the apps sent, in order: the push (PushId), its service (ServiceId), the account (UserId), DeviceId and Timestamp.
		public IReadOnlyList<XPushDeliveryReceipt> Receipts {
			get { lock (_receipts) return _receipts.ToArray (); }
		}

		XQuery History (Session session, XQuery query)
		{
			var request = (XSafeZoneMyNotifications) query.RequestOrResponse;
			var history = new XSafeZoneMyNotifications { SafeZoneId = request.SafeZoneId };
			history.Notifications = Of (session.Account ()).Where (n => request.SafeZoneId == null || n.SafeZoneId == request.SafeZoneId).Select (n => (XSafeZoneNotification) new XElement (n.Element)).ToArray ();
			return query.ToResult (history.Element);
		}

		// Each test push asked for, in order (DeviceId).
		public IReadOnlyList<XPushTest> Tests {
			get { lock (_tests) return _tests.ToArray (); }
		}

		// The test push is what Firebase would deliver: its id, the service and the type the app knows as a test.
		XQuery Test (MessageServer server, XQuery query)
		{
			lock (_tests)
				_tests.Add ((XPushTest) new XElement (query.RequestOrResponse));
			server.Log ($"test push asked: hand it in with `push id={new XStringId ()} service={MessageServer.ServerId} type=test`");
			return query.ToResult ();
		}

		XQuery Receipt (Session session, XQuery query)
		{
			var receipt = (XPushDeliveryReceipt) new XElement (query.RequestOrResponse);
			receipt.ServiceId ??= (XServerId) query.To?.ToBareString ();
			receipt.UserId ??= session.Account ();
			lock (_receipts)
				_receipts.Add (receipt);
			return query.ToResult ();
		}

		readonly List<(XAccountId Account, XSafeZoneNotification Notification)> _kept = new List<(XAccountId, XSafeZoneNotification)> ();
		readonly List<XPushDeliveryReceipt> _receipts = new List<XPushDeliveryReceipt> ();
		readonly List<XPushTest> _tests = new List<XPushTest> ();
	}
}
