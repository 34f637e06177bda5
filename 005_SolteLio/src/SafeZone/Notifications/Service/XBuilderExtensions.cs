#region Using Directives

using System;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Notifications.Protocol;

#endregion

namespace SolteLio.SafeZone.Notifications.Service
{
	#region Class XBuilderExtensions

	/// <summary>
	/// Class to build XML fragments specific to the safe zone notifications protocol.
	/// </summary>
	public static class XBuilderExtensions
	{
		/// <summary>
		/// Builds a request for the list of notifications sent to the current user.
		/// </summary>
		/// <param name="builder"></param>
		/// <returns></returns>
		public static XSafeZoneMyNotifications Get(this XBuilder<XSafeZoneMyNotifications> builder)
		{
			// No safe zone is set here, so the request is not limited to one safe zone.
			return new XSafeZoneMyNotifications();
		}

		/// <summary>
		/// Builds a request for the list of notifications sent to the current user for a specific
		/// safe zone.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <returns></returns>
		public static XSafeZoneMyNotifications Get(this XBuilder<XSafeZoneMyNotifications> builder,
			XServerId safeZoneId)
		{
			// The same request as the parameterless overload, limited to one safe zone.
			return new XSafeZoneMyNotifications { SafeZoneId = safeZoneId };
		}

		/// <summary>
		/// Builds a request for a notification template deletion.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="templateId"></param>
		/// <returns></returns>
		public static XSafeZoneNotificationDeleteTemplate Delete(this XBuilder<XSafeZoneNotificationDeleteTemplate> builder,
			XServerId safeZoneId, XStringId templateId)
		{
			// Both the safe zone and the ID are required to identify the template, because
			// template IDs are read within their owning safe zone.
			return new XSafeZoneNotificationDeleteTemplate { SafeZoneId = safeZoneId, Id = templateId };
		}

		/// <summary>
		/// Builds a request for a notification template category deletion.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="categoryId"></param>
		/// <returns></returns>
		public static XSafeZoneNotificationDeleteTemplateCategory Delete(this XBuilder<XSafeZoneNotificationDeleteTemplateCategory> builder,
			XServerId safeZoneId, XStringId categoryId)
		{
			// Mirrors the template deletion, but targets the category element, so the same ID
			// string deletes a category rather than a template.
			return new XSafeZoneNotificationDeleteTemplateCategory { SafeZoneId = safeZoneId, Id = categoryId };
		}

		/// <summary>
		/// Builds a query request for a notification template deletion.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="templateId"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery DeleteRequest(this XBuilder<XSafeZoneNotificationDeleteTemplate> builder,
			XServerId safeZoneId, XStringId templateId, XId? to = null, XId? from = null)
		{
			// Deletion changes server state, so it is wrapped as a set query rather than a get.
			// The inner fragment is built through its own builder so the payload matches what
			// Delete returns on its own.
			return XFragment<XQuery>.Build.SetRequest(
				Delete(XFragment<XSafeZoneNotificationDeleteTemplate>.Build, safeZoneId, templateId), to, from);
		}

		/// <summary>
		/// Builds a notification report request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public static XSafeZoneNotificationReport DeliveryReport(this XBuilder<XSafeZoneNotificationReport> builder,
			XServerId safeZoneId, XStringId id)
		{
			// Identifies the notification to report on by its safe zone and ID.
			return new XSafeZoneNotificationReport { SafeZoneId = safeZoneId, Id = id };
		}

		/// <summary>
		/// Builds a query request for a notification report request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="id"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery DeliveryReportRequest(this XBuilder<XSafeZoneNotificationReport> builder,
			XServerId safeZoneId, XStringId id, XId? to = null, XId? from = null)
		{
			// A report is only read, yet it is wrapped as a set query. Other reads in this class
			// use GetRequest, so keep this difference in mind when changing it.
			return XFragment<XQuery>.Build.SetRequest(
				DeliveryReport(XFragment<XSafeZoneNotificationReport>.Build, safeZoneId, id), to, from);
		}

		/// <summary>
		/// Builds a query request for a notification send.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="notification"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery NotifyRequest(this XBuilder<XSafeZoneNotification> builder,
			XSafeZoneNotification notification, XId? to = null, XId? from = null)
		{
			// The caller builds the notification in full; it is wrapped as is, with no safe zone
			// or ID added here.
			return XFragment<XQuery>.Build.SetRequest(notification, to, from);
		}

		/// <summary>
		/// Builds a notification list request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="tags"></param>
		/// <param name="rsmSet"></param>
		/// <returns></returns>
		public static XSafeZoneNotifications Get(this XBuilder<XSafeZoneNotifications> builder,
			XServerId safeZoneId, XTags? tags, XRsmSet rsmSet)
		{
			// A null tags value leaves the list unfiltered by tag; rsmSet carries the paging.
			return new XSafeZoneNotifications { SafeZoneId = safeZoneId, Tags = tags, RsmSet = rsmSet };
		}

		/// <summary>
		/// Builds a notification list request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="tags"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="rsmSet"></param>
		/// <returns></returns>
		public static XSafeZoneNotifications Get(this XBuilder<XSafeZoneNotifications> builder,
			XServerId safeZoneId, XTags? tags, DateTimeOffset start, DateTimeOffset end,
			XRsmSet rsmSet)
		{
			// Adds a time window to the tag and paging filter. The start and end are stored as
			// given, with no check that start comes before end.
			return new XSafeZoneNotifications
			{
				SafeZoneId = safeZoneId,
				Tags = tags,
				RsmSet = rsmSet,
				StartTimestamp = start,
				EndTimestamp = end
			};
		}

		/// <summary>
		/// Builds a query request for a notification list request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="rsmSet"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery GetRequest(this XBuilder<XSafeZoneNotifications> builder,
			XServerId safeZoneId, XRsmSet rsmSet, XId? to = null, XId? from = null)
		{
			// Passes null tags, so this overload lists every notification of the safe zone, page
			// by page.
			return XFragment<XQuery>.Build.GetRequest(
				Get(XFragment<XSafeZoneNotifications>.Build, safeZoneId, null, rsmSet), to, from);
		}

		/// <summary>
		/// Builds a query request for a notification list request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="tags"></param>
		/// <param name="rsmSet"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery GetRequest(this XBuilder<XSafeZoneNotifications> builder,
			XServerId safeZoneId, XTags? tags, XRsmSet rsmSet, XId? to = null, XId? from = null)
		{
			// Same as the overload above, but keeps the tag filter when it is given.
			return XFragment<XQuery>.Build.GetRequest(
				Get(XFragment<XSafeZoneNotifications>.Build, safeZoneId, tags, rsmSet), to, from);
		}

		/// <summary>
		/// Builds a notification template request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="templateId"></param>
		/// <returns></returns>
		public static XSafeZoneNotificationTemplate Get(this XBuilder<XSafeZoneNotificationTemplate> builder,
			XServerId safeZoneId, XStringId templateId)
		{
			// Only the safe zone and ID are set, so the element names the template to fetch and
			// carries no content.
			return new XSafeZoneNotificationTemplate { SafeZoneId = safeZoneId, Id = templateId };
		}

		/// <summary>
		/// Builds a query request for a notification template request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="templateId"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery GetRequest(this XBuilder<XSafeZoneNotificationTemplate> builder,
			XServerId safeZoneId, XStringId templateId, XId? to = null, XId? from = null)
		{
			// Reads one template by ID, wrapped as a get query.
			return XFragment<XQuery>.Build.GetRequest(
				Get(XFragment<XSafeZoneNotificationTemplate>.Build, safeZoneId, templateId), to, from);
		}

		/// <summary>
		/// Builds a query request for a notification template send.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="template"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery SetRequest(this XBuilder<XSafeZoneNotificationTemplate> builder,
			XSafeZoneNotificationTemplate template, XId? to = null, XId? from = null)
		{
			// Sends a full template, created or replaced on the server, wrapped as a set query.
			return XFragment<XQuery>.Build.SetRequest(template, to, from);
		}

		/// <summary>
		/// Builds a notification template list request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <returns></returns>
		public static XSafeZoneNotificationTemplates Get(this XBuilder<XSafeZoneNotificationTemplates> builder,
			XServerId safeZoneId)
		{
			// The template list is scoped only by safe zone; there is no paging or tag filter.
			return new XSafeZoneNotificationTemplates { SafeZoneId = safeZoneId };
		}

		/// <summary>
		/// Builds a query request for a notification template list request.
		/// </summary>
		/// <param name="builder"></param>
		/// <param name="safeZoneId"></param>
		/// <param name="to"></param>
		/// <param name="from"></param>
		/// <returns></returns>
		public static XQuery GetRequest(this XBuilder<XSafeZoneNotificationTemplates> builder,
			XServerId safeZoneId, XId? to = null, XId? from = null)
		{
			// Reads all templates of the safe zone in a single get query.
			return XFragment<XQuery>.Build.GetRequest(
				Get(XFragment<XSafeZoneNotificationTemplates>.Build, safeZoneId), to, from);
		}
	}

	#endregion
}
