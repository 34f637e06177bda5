// Stand-in for the apps' message server: the tip categories of the data file ("tipCategories": id, name, optional safeZone — the data file's safe zone when left out — and disabled) and the tips the apps send, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Tips.Protocol;

namespace MessageServer
{
	public partial class MessageServer
	{
		public Tips Tips { get; internal set; }
	}

	public class Tips : IArea
	{
		public void Register (MessageServer server)
		{
			_data = server.Data;
			server.Tips = this;
			server.Answer (XSafeZoneTipCategories.XName, Categories);
			server.Answer (XSafeZoneTip.XName, Raise);
		}

		// Each tip sent, in order: its safe zone, category (CategoryId), Summary, Location, HasPhoto, the sender (SenderId; RaiserId unless anonymous) and RaisedTimestamp.
		public IReadOnlyList<XSafeZoneTip> Sent {
			get { lock (_sent) return _sent.ToArray (); }
		}

		XQuery Categories (Session session, XQuery query)
		{
			var request = (XSafeZoneTipCategories) query.RequestOrResponse;
			var defaultSafeZone = (string) _data.SafeZone?["id"];
			var categories = new XSafeZoneTipCategories { SafeZoneId = request.SafeZoneId };
			foreach (var category in _data.TipCategories ?? new JArray ()) {
				var tipCategory = new XSafeZoneTipCategory {
					SafeZoneId = (XServerId) ((string) category ["safeZone"] ?? defaultSafeZone),
					Id = (string) category ["id"],
					Fields = { DisplayName = (string) category ["name"], IsDisabled = (bool?) category ["disabled"] }
				};
				if (request.SafeZoneId == null || request.SafeZoneId == tipCategory.SafeZoneId)
					categories.Add (tipCategory);
			}
			return query.ToResult (categories.Element);
		}

		XQuery Raise (Session session, XQuery query)
		{
			var tip = (XSafeZoneTip) new XElement (query.RequestOrResponse);
			tip.SenderId = session.Account ();
			if (tip.IsAnonymous != true)
				tip.RaiserId = session.Account ();
			tip.RaisedTimestamp = DateTimeOffset.UtcNow;
			tip.State = XSafeZoneTipStates.Open;
			lock (_sent)
				_sent.Add (tip);
			return query.ToResult (new XElement (tip.Element));
		}

		ServerData _data;
		readonly List<XSafeZoneTip> _sent = new List<XSafeZoneTip> ();
	}
}
