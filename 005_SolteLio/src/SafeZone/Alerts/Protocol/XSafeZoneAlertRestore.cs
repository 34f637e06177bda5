/*
 * Represents an alert restore request as an element in the alert namespace. It carries the alert
 * id, its raiser, the safezone and an optional timestamp under unqualified names, read and written
 * through the base fragment's Get and Set. It has the same identifying values as the resolve
 * request but no category or note.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;


namespace SolteLio.SafeZone.Alerts.Protocol
{
	// ReSharper disable once InconsistentNaming
	public class XSafeZoneAlertRestore : XFragment<XSafeZoneAlertRestore>
	{
		#region Construction

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("restore");
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName RaiserIdName = "raiser";
		private static readonly XName IdName = "id";
		private static readonly XName TimestampName = "timestamp";


		public static explicit operator XSafeZoneAlertRestore(XElement value)
		{
			return Cast(value);
		}

		#endregion


		#region Elements

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		public XAccountId RaiserId
		{
			get => Get<XAccountId>(RaiserIdName);
			set => Set(RaiserIdName, value);
		}

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		public DateTimeOffset? Timestamp
		{
			get => Get<DateTimeOffset?>(TimestampName);
			set => Set(TimestampName, value);
		}

		#endregion


		#region Validation

		/// <summary>
		/// Requires id, safezone and raiser, checked in that order; timestamp may be absent, and
		/// context is not used.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(Id), Id);
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(RaiserId), RaiserId);
		}

		#endregion
	}
}
