/*
 * Adds factory methods to XBuilder<T> for each alert fragment type. The plain method builds the
 * fragment, and its Request partner wraps that fragment in an XQuery. Requests that change state
 * use SetRequest, while history, search and state reads use GetRequest. The builder argument is
 * never read; the Request methods reach the factories through the static Build of the target type.
 * The to and from addresses default to default(XId) when omitted.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Alerts.Protocol;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;

namespace SolteLio.SafeZone.Alerts.Service
{
	public static class XBuilderExtensions
	{
		#region Acknowledge

		public static XSafeZoneAlertAcknowledge Acknowledge
		(
			this XBuilder<XSafeZoneAlertAcknowledge> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId)
		{
			// The timestamp is taken from Time.UtcNow when the fragment is built, so it records
			// creation time, not send time.
			return new XSafeZoneAlertAcknowledge { SafeZoneId = safeZoneId, RaiserId = raiserId, Id = alertId, Timestamp = Time.UtcNow };
		}

		public static XQuery AcknowledgeRequest
		(
			this XBuilder<XSafeZoneAlertAcknowledge> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId, XId to = default(XId), XId from = default(XId))
		{
			// Acknowledging changes alert state, so the fragment is sent as a set query.
			return XFragment<XQuery>.Build.SetRequest(Acknowledge(XFragment<XSafeZoneAlertAcknowledge>.Build, safeZoneId, raiserId, alertId), to, from);
		}

		#endregion

		#region Cancel

		public static XSafeZoneAlertCancel Cancel
		(
			this XBuilder<XSafeZoneAlertCancel> builder, XStringId alertId)
		{
			// Only the id and timestamp are filled; safe zone and raiser stay unset, so the cancel
			// names the alert by id alone.
			return new XSafeZoneAlertCancel { Id = alertId, Timestamp = Time.UtcNow };
		}

		public static XQuery CancelRequest
		(
			this XBuilder<XSafeZoneAlertCancel> builder, XStringId alertId, XId to = default(XId), XId from = default(XId))
		{
			// Sent as a set query, like acknowledge.
			return XFragment<XQuery>.Build.SetRequest(Cancel(XFragment<XSafeZoneAlertCancel>.Build, alertId), to, from);
		}

		#endregion

		#region History

		public static XSafeZoneAlertHistory Get
		(
			this XBuilder<XSafeZoneAlertHistory> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId, XRsmSet rsmSet)
		{
			// History carries no timestamp; the RsmSet from the result set management module
			// selects which page of entries to return.
			return new XSafeZoneAlertHistory { SafeZoneId = safeZoneId, RaiserId = raiserId, Id = alertId, RsmSet = rsmSet };
		}

		public static XQuery GetRequest
		(
			this XBuilder<XSafeZoneAlertHistory> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId, XRsmSet rsmSet, XId to = default(XId), XId from = default(XId))
		{
			// History is a read, so it goes out as a get query.
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneAlertHistory>.Build, safeZoneId, raiserId, alertId, rsmSet), to, from);
		}

		#endregion

		#region Raise

		public static XQuery AlertRequest
		(
			this XBuilder<XSafeZoneAlert> builder,
			XSafeZoneAlert alert, XId to = default(XId), XId from = default(XId))
		{
			// The caller's alert is wrapped as given; no timestamp or other field is added here.
			return XFragment<XQuery>.Build.SetRequest(alert, to, from);
		}

		#endregion

		#region SetAlertCategories

		public static XSafeZoneAlertCategories Get(this XBuilder<XSafeZoneAlertCategories> builder, XServerId safeZoneId)
		{
			// This Get form leaves Categories empty and sets AllowDefaultCategories to true.
			return new XSafeZoneAlertCategories { AllowDefaultCategories = true, SafeZoneId = safeZoneId };
		}

		public static XSafeZoneAlertCategories Set
		(
			this XBuilder<XSafeZoneAlertCategories> builder, XServerId safeZoneId,
			IEnumerable<XSafeZoneAlertCategory> categories)
		{
			// Unlike Get, this leaves AllowDefaultCategories unset and carries the supplied
			// categories.
			return new XSafeZoneAlertCategories { SafeZoneId = safeZoneId, Categories = categories };
		}

		public static XQuery SetRequest
		(
			this XBuilder<XSafeZoneAlertCategories> builder, XServerId safeZoneId,
			IEnumerable<XSafeZoneAlertCategory> categories, XId to = default(XId), XId from = default(XId))
		{
			// Builds the fragment through Set above before wrapping it.
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneAlertCategories>.Build.Set(safeZoneId, categories), to, from);
		}

		/// <summary>
		/// This overload wraps the prepared fragment with SetRequest, so it sends a set query,
		/// as the other SetRequest does.
		/// </summary>
		public static XQuery SetRequest
		(
			this XBuilder<XSafeZoneAlertCategories> builder,
			[NotNull] XSafeZoneAlertCategories alertCategories, XId to = default(XId), XId from = default(XId))
		{
			return XFragment<XQuery>.Build.SetRequest(alertCategories, to, from);
		}

		#endregion

		#region Resolve

		public static XSafeZoneAlertResolve Resolve
		(
			this XBuilder<XSafeZoneAlertResolve> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId, XStringId categoryId, string note)
		{
			// The note is passed through as given, null included, with the category and a
			// build-time timestamp.
			return new XSafeZoneAlertResolve { SafeZoneId = safeZoneId, RaiserId = raiserId, Id = alertId, CategoryId = categoryId, Note = note, Timestamp = Time.UtcNow };
		}

		public static XQuery ResolveRequest
		(
			this XBuilder<XSafeZoneAlertResolve> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId, XStringId categoryId, string note, XId to = default(XId), XId from = default(XId))
		{
			// Resolving is sent as a set query.
			return XFragment<XQuery>.Build.SetRequest(Resolve(XFragment<XSafeZoneAlertResolve>.Build, safeZoneId, raiserId, alertId, categoryId, note), to, from);
		}

		#endregion

		#region Restore

		public static XSafeZoneAlertRestore Restore
		(
			this XBuilder<XSafeZoneAlertRestore> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId)
		{
			// Same shape as Acknowledge: safe zone, raiser, id and a timestamp from Time.UtcNow.
			return new XSafeZoneAlertRestore { SafeZoneId = safeZoneId, RaiserId = raiserId, Id = alertId, Timestamp = Time.UtcNow };
		}

		public static XQuery RestoreRequest
		(
			this XBuilder<XSafeZoneAlertRestore> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId, XId to = default(XId), XId from = default(XId))
		{
			// Sent as a set query.
			return XFragment<XQuery>.Build.SetRequest(Restore(XFragment<XSafeZoneAlertRestore>.Build, safeZoneId, raiserId, alertId), to, from);
		}

		#endregion

		#region Search

		public static XSafeZoneAlerts Get
		(
			this XBuilder<XSafeZoneAlerts> builder,
			XServerId safeZoneId, DateTimeOffset? start, DateTimeOffset? end,
			XTags tags, XTags raiserTags, XRsmSet rsmSet)
		{
			// A null raiserTags leaves Raiser null; any other value is wrapped in a new
			// XSafeZoneAlertRaiser. Null start or end leave that bound unset, so start = null, end
			// = t passes only an upper bound.
			return new XSafeZoneAlerts { SafeZoneId = safeZoneId, StartTimestamp = start, EndTimestamp = end, Tags = tags, Raiser = raiserTags != null ? new XSafeZoneAlertRaiser { Tags = raiserTags } : null, RsmSet = rsmSet };
		}

		public static XQuery GetRequest
		(
			this XBuilder<XSafeZoneAlerts> builder,
			XSafeZoneAlerts alerts, XId to = default(XId), XId from = default(XId))
		{
			// Wraps a search fragment the caller has already built.
			return XFragment<XQuery>.Build.GetRequest(alerts, to, from);
		}

		public static XQuery GetRequest
		(
			this XBuilder<XSafeZoneAlerts> builder,
			XServerId safeZoneId, DateTimeOffset? start, DateTimeOffset? end,
			XTags tags, XTags raiserTags, XRsmSet rsmSet, XId to = default(XId), XId from = default(XId))
		{
			// Builds the search through Get above, with the same raiserTags handling.
			return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneAlerts>.Build.Get(safeZoneId, start, end, tags, raiserTags, rsmSet), to, from);
		}

		#endregion

		#region State

		public static XSafeZoneAlertState Get(this XBuilder<XSafeZoneAlertState> builder, XStringId alertId)
		{
			// Names the alert by id only, leaving safe zone and raiser unset.
			return new XSafeZoneAlertState { Id = alertId };
		}

		public static XSafeZoneAlertState Get
		(
			this XBuilder<XSafeZoneAlertState> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId)
		{
			// Fills safe zone, raiser and id; neither form sets a timestamp.
			return new XSafeZoneAlertState { SafeZoneId = safeZoneId, RaiserId = raiserId, Id = alertId };
		}

		public static XQuery GetRequest
		(
			this XBuilder<XSafeZoneAlertState> builder, XStringId alertId, XId to = default(XId), XId from = default(XId))
		{
			// Id-only state read, sent as a get query.
			return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneAlertState>.Build.Get(alertId), to, from);
		}

		public static XQuery GetRequest
		(
			this XBuilder<XSafeZoneAlertState> builder,
			XServerId safeZoneId, XAccountId raiserId, XStringId alertId, XId to = default(XId), XId from = default(XId))
		{
			// Full-key state read, also sent as a get query.
			return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneAlertState>.Build.Get(safeZoneId, raiserId, alertId), to, from);
		}

		#endregion

		#region Subscribe

		public static XSafeZoneAlertSubscribe Subscribe
		(
			this XBuilder<XSafeZoneAlertSubscribe> builder,
			XServerId safeZoneId, XAccountId userId, XTags tags)
		{
			// Subscribes the given user account to alerts matching the tags.
			return new XSafeZoneAlertSubscribe { SafeZoneId = safeZoneId, UserId = userId, Tags = tags };
		}

		public static XSafeZoneAlertSubscribe Subscribe
		(
			this XBuilder<XSafeZoneAlertSubscribe> builder,
			XServerId safeZoneId, XTags tags)
		{
			// This overload leaves UserId unset and carries only the safe zone and tags.
			return new XSafeZoneAlertSubscribe { SafeZoneId = safeZoneId, Tags = tags };
		}

		public static XQuery SubscribeRequest
		(
			this XBuilder<XSafeZoneAlertSubscribe> builder,
			XServerId safeZoneId, XAccountId userId, XTags tags, XId to = default(XId), XId from = default(XId))
		{
			// A subscription is sent as a set query.
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneAlertSubscribe>.Build.Subscribe(safeZoneId, userId, tags), to, from);
		}

		public static XQuery SubscribeRequest(this XBuilder<XSafeZoneAlertSubscribe> builder, XServerId safeZoneId, XTags tags, XId to = default(XId), XId from = default(XId))
		{
			// Same as above, but through the overload without a user.
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneAlertSubscribe>.Build.Subscribe(safeZoneId, tags), to, from);
		}
		#endregion

		#region Unsubscribe

		public static XSafeZoneAlertUnsubscribe Unsubscribe
		(
			this XBuilder<XSafeZoneAlertUnsubscribe> builder,
			XServerId safeZoneId, XTags tags)
		{
			// This overload leaves UserId unset, mirroring the Subscribe overload with the same
			// parameters.
			return new XSafeZoneAlertUnsubscribe { SafeZoneId = safeZoneId, Tags = tags };
		}

		public static XSafeZoneAlertUnsubscribe Unsubscribe
		(
			this XBuilder<XSafeZoneAlertUnsubscribe> builder,
			XServerId safeZoneId, XAccountId userId, XTags tags)
		{
			// Names the account to unsubscribe alongside the safe zone and tags.
			return new XSafeZoneAlertUnsubscribe { SafeZoneId = safeZoneId, UserId = userId, Tags = tags };
		}

		public static XQuery UnsubscribeRequest
		(
			this XBuilder<XSafeZoneAlertUnsubscribe> builder,
			XServerId safeZoneId, XTags tags, XId to = default(XId), XId from = default(XId))
		{
			// Unsubscribing changes state, so it is sent as a set query, not a get.
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneAlertUnsubscribe>.Build.Unsubscribe(safeZoneId, tags), to, from);
		}

		public static XQuery UnsubscribeRequest
		(
			this XBuilder<XSafeZoneAlertUnsubscribe> builder,
			XServerId safeZoneId, XAccountId userId, XTags tags, XId to = default(XId), XId from = default(XId))
		{
			// Same as above, but through the overload that names a user.
			return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneAlertUnsubscribe>.Build.Unsubscribe(safeZoneId, userId, tags), to, from);
		}

		#endregion
	}
}
