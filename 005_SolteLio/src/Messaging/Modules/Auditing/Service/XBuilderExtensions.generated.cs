/*
 * Builds audit records requests: Get fills in the filter fields, and GetRequest wraps the result
 * in an IQ get query.
 */
using System;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Stanzas;
using static Validate;

namespace SolteLio.Messaging.Modules.Auditing.Service
{
	public static class XBuilderExtensions
	{
		/// <summary>
		/// Every argument except the builder may be null and is assigned as given.
		/// </summary>
		public static XAuditRecords Get([NotNull] this XBuilder<XAuditRecords> builder, XServerId serviceId, DateTimeOffset? from, DateTimeOffset? to, XTags tags, XRsmSet rsmSet)
		{
			Argument.IsNotNull(nameof(builder), builder);

			return new XAuditRecords
			{
				ServiceId = serviceId,
				From = from,
				To = to,
				Tags = tags,
				RsmSet = rsmSet,
			};
		}

		/// <summary>
		/// The timestamp filters are named fromTimestamp and toTimestamp so that the trailing to
		/// and from can stay the addresses of the query. Both addresses default to null.
		/// </summary>
		public static XQuery GetRequest([NotNull] this XBuilder<XAuditRecords> builder, XServerId serviceId, DateTimeOffset? fromTimestamp, DateTimeOffset? toTimestamp, XTags tags, XRsmSet rsmSet, XId to = null, XId from = null)
		{
			Argument.IsNotNull(nameof(builder), builder);

			return XQuery.Build.GetRequest(XAuditRecords.Build.Get(serviceId, fromTimestamp, toTimestamp, tags, rsmSet), to, from);
		}
	}
}
