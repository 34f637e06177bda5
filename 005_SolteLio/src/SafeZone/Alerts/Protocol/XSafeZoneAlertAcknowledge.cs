/*
 * Models an alert acknowledgement as an XML fragment whose values are stored under the names id,
 * raiser, safezone and timestamp. An XElement becomes this type through the explicit cast.
 * ArgumentValidate then checks the fields that must be present before the fragment is used.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	public class XSafeZoneAlertAcknowledge : XFragment<XSafeZoneAlertAcknowledge>
	{
		private static readonly XName IdName = "id";
		private static readonly XName RaiserIdName = "raiser";
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName TimestampName = "timestamp";

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("acknowledge");

		public static explicit operator XSafeZoneAlertAcknowledge(XElement value)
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

		/// <summary>
		/// Id, safe zone and raiser must all be non-null, while Timestamp may be absent; the
		/// context argument is not read here.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(Id), Id);
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(RaiserId), RaiserId);
		}
	}
}
