// Stand-in for the apps' message server: the apps' check-ins, kept in memory — a check-in opens one (with its place, timer and note), a later check-in of the same user moves its place or timer, a check-out closes it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.CheckIns.Protocol;

namespace MessageServer
{
	public partial class MessageServer
	{
		public CheckIns CheckIns { get; internal set; }
	}

	public class CheckIns : IArea
	{
		public void Register (MessageServer server)
		{
			server.CheckIns = this;
			server.Answer (XSafeZoneCheckIn.XName, CheckIn);
			server.Answer (XSafeZoneCheckOut.XName, CheckOut);
		}

		// Each check-in, in the order opened: its user, place (Location), timer (EscalateTimestamp), note (Fields.UserNote), whether automatic (IsAuto), when checked in and out (CheckInTimestamp, CheckOutTimestamp: null while open).
		public IReadOnlyList<XSafeZoneCheckIn> All {
			get { lock (_all) return _all.ToArray (); }
		}

		XQuery CheckIn (Session session, XQuery query)
		{
			var request = (XSafeZoneCheckIn) query.RequestOrResponse;
			lock (_all) {
				var open = _all.LastOrDefault (c => c.UserId == session.Account () && c.CheckOutTimestamp == null);
				if (open == null) {
					open = (XSafeZoneCheckIn) new XElement (request.Element);
					open.UserId = session.Account ();
					open.Status = XSafeZoneCheckInStatuses.Normal;
					open.CheckInTimestamp = request.Timestamp ?? DateTimeOffset.UtcNow;
					_all.Add (open);
				} else {
					open.Location = request.Location;
					open.Timestamp = request.Timestamp;
					open.EscalateTimestamp = request.EscalateTimestamp;
					open.EscalateId = request.EscalateId;
					open.IsAuto = request.IsAuto;
					open.Fields.UserNote = request.Fields.UserNote;
				}
			}
			return query.ToResult ();
		}

		XQuery CheckOut (Session session, XQuery query)
		{
			var request = (XSafeZoneCheckOut) query.RequestOrResponse;
			lock (_all) {
				var open = _all.LastOrDefault (c => c.UserId == session.Account () && c.CheckOutTimestamp == null);
				if (open != null)
					open.CheckOutTimestamp = request.Timestamp ?? DateTimeOffset.UtcNow;
			}
			return query.ToResult ();
		}

		readonly List<XSafeZoneCheckIn> _all = new List<XSafeZoneCheckIn> ();
	}
}
