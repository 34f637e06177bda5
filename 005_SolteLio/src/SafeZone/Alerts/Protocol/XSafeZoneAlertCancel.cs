/*
 * Models an alert cancellation as an XML fragment under the same id, raiser, safezone and
 * timestamp names as the acknowledge fragment. An XElement becomes this type through the explicit
 * cast. Unlike acknowledge, it adds no validation of its own.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	public class XSafeZoneAlertCancel : XFragment<XSafeZoneAlertCancel>
	{
		private static readonly XName IdName = "id";
		private static readonly XName RaiserIdName = "raiser";
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName TimestampName = "timestamp";

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("cancel");

		public static explicit operator XSafeZoneAlertCancel(XElement value)
		{
			return Cast(value);
		}

		public XStringId Id
		{
			get { return Get<XStringId>(IdName); }
			set { Set(IdName, value); }
		}

		public XAccountId RaiserId
		{
			get { return Get<XAccountId>(RaiserIdName); }
			set { Set(RaiserIdName, value); }
		}

		public XServerId SafeZoneId
		{
			get { return Get<XServerId>(SafeZoneIdName); }
			set { Set(SafeZoneIdName, value); }
		}

		public DateTimeOffset? Timestamp
		{
			get { return Get<DateTimeOffset?>(TimestampName); }
			set { Set(TimestampName, value); }
		}
	}
}
