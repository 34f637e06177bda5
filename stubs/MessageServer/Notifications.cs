// Stand-in for the apps' message server: the notifications it keeps for each account (from the data file's "notifications": email, id, title, body, optional action and timestamp), given back as the history, and the push delivery receipts the apps send, kept in memory. No push is delivered: pushes are handed to the app by its start.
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
	}
}
