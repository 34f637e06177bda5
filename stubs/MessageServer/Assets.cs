// Stand-in for the apps' message server: the SafeTrans assets' status and the places they report, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Assets.Protocol;

namespace MessageServer
{
	public partial class MessageServer
	{
		public Assets Assets { get; internal set; }
	}

	public class Assets : IArea
	{
		public void Register (MessageServer server)
		{
			server.Assets = this;
			server.Answer (XSafeZoneAssetStatus.XName, SetStatus);
			server.Answer (XSafeZoneAssetLocation.XName, SetLocation);
		}

		// The status each asset (account) last set, offline until it sets one.
		public string StatusOf (XAccountId asset)
		{
			lock (_locations)
				return _statuses.TryGetValue (asset, out var status) ? status : XSafeZoneAssetStatuses.Offline;
		}

		// Every place the assets reported, in order: the asset (Id), Location, Status and Timestamp.
		public IReadOnlyList<XSafeZoneAssetLocation> Locations {
			get { lock (_locations) return _locations.ToArray (); }
		}

		XQuery SetStatus (Session session, XQuery query)
		{
			var request = (XSafeZoneAssetStatus) query.RequestOrResponse;
			lock (_locations)
				_statuses [request.Id ?? session.Account ()] = request.Status;
			return query.ToResult ();
		}

		XQuery SetLocation (Session session, XQuery query)
		{
			var location = (XSafeZoneAssetLocation) new XElement (query.RequestOrResponse);
			location.Id ??= session.Account ();
			lock (_locations) {
				_locations.Add (location);
				if (location.Status != null)
					_statuses [location.Id] = location.Status;
			}
			return query.ToResult ();
		}

		readonly Dictionary<XAccountId, string> _statuses = new Dictionary<XAccountId, string> ();
		readonly List<XSafeZoneAssetLocation> _locations = new List<XSafeZoneAssetLocation> ();
	}
}
