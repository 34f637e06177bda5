/*
 * Gives a one-call way to page through audit records with a cap on the number of pages fetched.
 */
using System;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using static Validate;

namespace SolteLio.Messaging.Modules.Auditing.Service
{
	public static class IAuditClientExtensions
	{
		public const int DefaultRecordsMaxPageCount = 100;
		/// <summary>
		/// Throws when maxPageCount is zero or negative. The request is built with a null
		/// result-set element, and the pageable it is handed to is then limited to at most
		/// maxPageCount pages.
		/// </summary>
		public static IPageable<XAuditRecord> GetRecords([NotNull] this IAuditClient client, XServerId serviceId, DateTimeOffset? from, DateTimeOffset? to, XTags tags, [GreaterThan(0L)] int maxPageCount = DefaultRecordsMaxPageCount)
		{
			Argument.IsNotNull(nameof(client), client);
			Argument.IsPositive32(nameof(maxPageCount), maxPageCount);

			return client.GetRecords(XAuditRecords.Build.Get(serviceId, from, to, tags, null)).Limit(maxPageCount);
		}
	}
}
