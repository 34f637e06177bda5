/*
 * Extension methods on XBuilder<T> that build check-in payloads and wrap them in IQ queries. Read
 * operations (history, sessions, current check-ins) are wrapped with GetRequest, and write
 * operations (check-in, check-out) with SetRequest. The *Request overloads build the payload
 * through the matching XFragment<T>.Build method and then pass it to XFragment<XQuery>.Build with
 * the same to/from addresses, so a change to a payload builder also changes its request overloads.
 */
using System;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.CheckIns.Protocol;

namespace SolteLio.SafeZone.CheckIns.Service
{
	public static class XBuilderExtensions
	{
		#region Safe zone check-in history
		/// <summary>
		/// Builds only the history payload; the to and from parameters are never placed on the
		/// result. EndTimestamp is nullable here, unlike in the sessions builder.
		/// </summary>
		public static XSafeZoneCheckInHistory Get(this XBuilder<XSafeZoneCheckInHistory> builder, XServerId safeZoneId, 
			DateTimeOffset startTimestamp, DateTimeOffset? endTimestamp, XTags tags, XRsmSet rsmSet = null, XId to = null, XId from = null)
		{
			return new XSafeZoneCheckInHistory
			{
				SafeZoneId = safeZoneId,
				StartTimestamp = startTimestamp,
				EndTimestamp = endTimestamp,
				Tags = tags,
				RsmSet = rsmSet
			};
		}

		/// <summary>
		/// Wraps an already built history payload, so callers can adjust its fields before the
		/// query is created.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneCheckInHistory> builder, XSafeZoneCheckInHistory history, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(history, to, from);
		}

		/// <summary>
		/// rsmSet has no default here, so callers must pass it explicitly, even as null.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneCheckInHistory> builder, XServerId safeZoneId,
			DateTimeOffset startTimestamp, DateTimeOffset? endTimestamp, XTags tags, XRsmSet rsmSet, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneCheckInHistory>.Build
				.Get(safeZoneId, startTimestamp, endTimestamp, tags, rsmSet), to, from);
		}
		#endregion

		#region Safe zone check-in
		/// <summary>
		/// Timestamp is read from Time.UtcNow when the payload is built, not when the query is
		/// sent, so a payload held back before sending carries the earlier time.
		/// </summary>
		public static XSafeZoneCheckIn CheckIn(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location)
		{
			return new XSafeZoneCheckIn
			{
				Timestamp = Time.UtcNow,
				Location = location,
			};
		}

		/// <summary>
		/// Leaves IsAuto unset, so it keeps whatever value XSafeZoneCheckIn gives it by default.
		/// </summary>
		public static XSafeZoneCheckIn CheckIn(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location, DateTimeOffset? escalateTimestamp, XStringId escalateId)
		{
			return new XSafeZoneCheckIn
			{
				Timestamp = Time.UtcNow,
				Location = location,
				EscalateTimestamp = escalateTimestamp,
				EscalateId = escalateId
			};
		}

		/// <summary>
		/// Same as the escalation overload, plus an explicit IsAuto flag.
		/// </summary>
		public static XSafeZoneCheckIn CheckIn(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location, DateTimeOffset? escalateTimestamp, XStringId escalateId, bool isAuto)
		{
			return new XSafeZoneCheckIn
			{
				Timestamp = Time.UtcNow,
				Location = location,
				EscalateTimestamp = escalateTimestamp,
				EscalateId = escalateId,
				IsAuto = isAuto,
			};
		}

		/// <summary>
		/// "Fields = { ... }" is a nested object initializer, so it sets UserNote on the Fields
		/// instance the new check-in already holds rather than creating a new one. If that property
		/// were null, this line would throw.
		/// </summary>
		public static XSafeZoneCheckIn CheckIn(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location, DateTimeOffset? escalateTimestamp, XStringId escalateId, bool isAuto, string userNote)
		{
			return new XSafeZoneCheckIn
			{
				Timestamp = Time.UtcNow,
				Location = location,
				EscalateTimestamp = escalateTimestamp,
				EscalateId = escalateId,
				IsAuto = isAuto,
				Fields =
				{
					UserNote = userNote
				}
			};
		}

		/// <summary>
		/// Check-ins change state, so they are sent as a set-type query rather than a get.
		/// </summary>
		public static XQuery CheckInRequest(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location, DateTimeOffset? escalateTimestamp, XStringId escalateId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location, escalateTimestamp, escalateId), to, from);
		}

		public static XQuery CheckInRequest(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location, DateTimeOffset? escalateTimestamp, XStringId escalateId, bool isAuto, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location, escalateTimestamp, escalateId, isAuto), to, from);
		}

		public static XQuery CheckInRequest(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location, DateTimeOffset? escalateTimestamp, XStringId escalateId, bool isAuto, string userNote, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location, escalateTimestamp, escalateId, isAuto, userNote), to, from);
		}

		/// <summary>
		/// Lets callers send a check-in built by hand, such as one with both a user note and other
		/// Fields values set.
		/// </summary>
		public static XQuery CheckInRequest(this XBuilder<XSafeZoneCheckIn> builder, XSafeZoneCheckIn checkIn, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(checkIn, to, from);
		}

		/// <summary>
		/// Builds a check-in with only location and timestamp; no escalation or auto flag is set.
		/// </summary>
		public static XQuery CheckInRequest(this XBuilder<XSafeZoneCheckIn> builder, XGeoLocation location, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location), to, from);
		}
		#endregion

		#region Safe zone check-in sessions
		/// <summary>
		/// Unlike history, EndTimestamp is a non-nullable DateTimeOffset here, so a session query
		/// always needs a closed time window.
		/// </summary>
		public static XSafeZoneCheckInSessions Get(this XBuilder<XSafeZoneCheckInSessions> builder, XServerId safeZoneId,
			DateTimeOffset startTimestamp, DateTimeOffset endTimestamp, XTags tags, XRsmSet rsmSet = null, XId to = null, XId from = null)
		{
			return new XSafeZoneCheckInSessions
			{
				SafeZoneId = safeZoneId,
				StartTimestamp = startTimestamp,
				EndTimestamp = endTimestamp,
				Tags = tags,
				RsmSet = rsmSet
			};
		}

		/// <summary>
		/// This overload has no form that takes a prebuilt sessions payload; the payload is always
		/// built from the given arguments.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneCheckInSessions> builder, XServerId safeZoneId,
			DateTimeOffset startTimestamp, DateTimeOffset endTimestamp, XTags tags, XRsmSet rsmSet, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneCheckInSessions>.Build
				.Get(safeZoneId, startTimestamp, endTimestamp, tags, rsmSet), to, from);
		}
		#endregion

		#region Safe zone check-ins
		/// <summary>
		/// Sets only SafeZoneId, so no result-set paging is requested.
		/// </summary>
		public static XSafeZoneCheckIns Get(this XBuilder<XSafeZoneCheckIns> builder, XServerId safeZoneId)
		{
			return new XSafeZoneCheckIns
			{
				SafeZoneId = safeZoneId
			};
		}

		public static XSafeZoneCheckIns Get(this XBuilder<XSafeZoneCheckIns> builder, XServerId safeZoneId, XRsmSet rsmSet)
		{
			return new XSafeZoneCheckIns
			{
				SafeZoneId = safeZoneId,
				RsmSet = rsmSet
			};
		}
		/// <summary>
		/// Passing a null rsmSet builds the same payload as the overload without paging.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneCheckIns> builder, XServerId safeZoneId, XRsmSet rsmSet, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneCheckIns>.Build.Get(safeZoneId, rsmSet), to, from);
		}

		public static XQuery GetRequest(this XBuilder<XSafeZoneCheckIns> builder, XServerId safeZoneId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneCheckIns>.Build.Get(safeZoneId), to, from);
		}
		#endregion

		#region Safe zone check-out
		/// <summary>
		/// A check-out carries only its build-time UTC timestamp and no location.
		/// </summary>
		public static XSafeZoneCheckOut CheckOut(this XBuilder<XSafeZoneCheckOut> builder)
		{
			return new XSafeZoneCheckOut
			{
				Timestamp = Time.UtcNow,
			};
		}

		/// <summary>
		/// Sent as a set-type query, like a check-in.
		/// </summary>
		public static XQuery CheckOutRequest(this XBuilder<XSafeZoneCheckOut> builder, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneCheckOut>.Build.CheckOut(), to, from);
		}
		#endregion
	}
}
