// Stand-in for the apps' message server: the alerts the apps raise (with their type and place; a later raise of the same alert moves its place), their cancel and their state, kept in memory; a responder's acknowledgement or resolution is sent to the raiser.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.SafeZone.Alerts.Protocol;

namespace MessageServer
{
	public partial class MessageServer
	{
		public Alerts Alerts { get; internal set; }
	}

	public class Alerts : IArea
	{
		public void Register (MessageServer server)
		{
			_server = server;
			server.Alerts = this;
			server.Answer (XSafeZoneAlert.XName, Raise);
			server.Answer (XSafeZoneAlertCancel.XName, Cancel);
			server.Answer (XSafeZoneAlertState.XName, State);
		}

		// Each alert raised, in the order raised: its raiser, id, type, latest place (Location) and state (active, canceled, acknowledged).
		public IReadOnlyList<XSafeZoneAlert> Raised {
			get { lock (_raised) return _raised.ToArray (); }
		}

		// A responder acknowledges an alert: its state becomes acknowledged and the raiser's sessions are told.
		public void Acknowledge (XStringId alertId)
		{
			var alert = Change (alertId, a => { a.State = XSafeZoneAlertStates.Acknowledged; a.AcknowledgedTimestamp = DateTimeOffset.UtcNow; });
			if (alert != null)
				_server.Push (alert.RaiserId, new XSafeZoneAlertAcknowledge { Id = alert.Id, RaiserId = alert.RaiserId, SafeZoneId = alert.SafeZoneId }.Element);
		}

		// A responder resolves an alert: its state becomes resolved and the raiser's sessions are told.
		public void Resolve (XStringId alertId)
		{
			var alert = Change (alertId, a => { a.State = XSafeZoneAlertStates.Resolved; a.ResolvedTimestamp = DateTimeOffset.UtcNow; });
			if (alert != null)
				_server.Push (alert.RaiserId, new XSafeZoneAlertResolve { Id = alert.Id, RaiserId = alert.RaiserId, SafeZoneId = alert.SafeZoneId, Timestamp = alert.ResolvedTimestamp }.Element);
		}

		XSafeZoneAlert Change (XStringId alertId, Action<XSafeZoneAlert> change)
		{
			lock (_raised) {
				var alert = _raised.FirstOrDefault (a => a.Id == alertId);
				if (alert != null)
					change (alert);
				return alert;
			}
		}

		XQuery Raise (Session session, XQuery query)
		{
			var request = (XSafeZoneAlert) query.RequestOrResponse;
			lock (_raised) {
				var alert = _raised.FirstOrDefault (a => a.Id == request.Id && a.RaiserId == session.Account ());
				if (alert == null) {
					alert = (XSafeZoneAlert) new XElement (request.Element);
					alert.RaiserId = session.Account ();
					alert.State = XSafeZoneAlertStates.Active;
					alert.RaisedTimestamp = request.Timestamp;
					alert.ServerRaisedTimestamp = DateTimeOffset.UtcNow;
					_raised.Add (alert);
				} else {
					alert.Location = request.Location;
					alert.Timestamp = request.Timestamp;
				}
			}
			return query.ToResult ();
		}

		XQuery Cancel (Session session, XQuery query)
		{
			var request = (XSafeZoneAlertCancel) query.RequestOrResponse;
			lock (_raised) {
				var alert = _raised.FirstOrDefault (a => a.Id == request.Id && a.RaiserId == session.Account ());
				if (alert != null) {
					alert.State = XSafeZoneAlertStates.Canceled;
					alert.CanceledTimestamp = request.Timestamp ?? DateTimeOffset.UtcNow;
				}
			}
			return query.ToResult ();
		}

		XQuery State (Session session, XQuery query)
		{
			var request = (XSafeZoneAlertState) query.RequestOrResponse;
			lock (_raised) {
				var alert = _raised.FirstOrDefault (a => a.Id == request.Id);
				if (alert == null)
					return query.ToError (XStanzaErrors.ItemNotFound);
				return query.ToResult (new XSafeZoneAlertState { Id = alert.Id, RaiserId = alert.RaiserId, SafeZoneId = alert.SafeZoneId, State = alert.State }.Element);
			}
		}

		MessageServer _server;
		readonly List<XSafeZoneAlert> _raised = new List<XSafeZoneAlert> ();
	}
}
