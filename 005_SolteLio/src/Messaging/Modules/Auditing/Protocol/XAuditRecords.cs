/*
 * Carries an audit records query and its reply in one element. The from and to timestamps and the
 * service id are attributes. The records, tags and result-set paging data are child elements. The
 * request builder fills in the filters and paging, and the reply read in GetRecordsAsync is cast
 * back to this type, where Records holds the results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
	public class XAuditRecords : XFragment<XAuditRecords>
	{
		public static readonly XName XName = XAuditNames.Namespace.GetName("records");
		private static readonly XName FromName = "from";
		private static readonly XName ServiceIdName = "service";
		private static readonly XName ToName = "to";

		/// <summary>
		/// Fixes the child order as records, then tags, then the result-set element; the attribute
		/// marks the field as read without a direct reference, so removing it as unused would lose
		/// that order.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = new XName[]
		{
			XAuditRecord.XName,
			XTags.XName,
			XRsmSet.XName,
		};


		public static explicit operator XAuditRecords(XElement value)
		{
			return Cast(value);
		}

		public DateTimeOffset? From
		{
			get { return Get<DateTimeOffset?>(FromName); }
			set { Set(FromName, value); }
		}

		public IEnumerable<XAuditRecord> Records
		{
			get { return GetAll<XAuditRecord>(); }
			set { Set<XAuditRecord>(value); }
		}

		public XRsmSet RsmSet
		{
			get { return Get<XRsmSet>(); }
			set { Set(value); }
		}

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		public XTags Tags
		{
			get { return Get<XTags>(); }
			set { Set(value); }
		}

		public DateTimeOffset? To
		{
			get { return Get<DateTimeOffset?>(ToName); }
			set { Set(ToName, value); }
		}
	}
}
