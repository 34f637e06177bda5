/*
 * Represents an alert resolve request as an element in the alert namespace, with its parts read
 * and written through the base fragment's Get and Set helpers. The safezone, raiser, id, timestamp
 * and category values use unqualified names. The note is a namespaced element that falls back to
 * an older unqualified note when absent. ArgumentValidate requires safezone, raiser and id and
 * leaves timestamp, category and note optional.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;


namespace SolteLio.SafeZone.Alerts.Protocol
{
	// ReSharper disable InconsistentNaming
	public class XSafeZoneAlertResolve : XFragment<XSafeZoneAlertResolve>
	{
		#region Construction

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("resolve");
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName RaiserIdName = "raiser";
		private static readonly XName IdName = "id";
		private static readonly XName TimestampName = "timestamp";
		private static readonly XName CategoryIdName = "category";
		/// <summary>
		/// Older unqualified form of the note, only read as a fallback by Note.
		/// </summary>
		private static readonly XName LegacyNoteName = "note";
		private static readonly XName NoteName = XSafeZoneAlertNames.Namespace.GetName("note");
		// ReSharper restore InconsistentNaming


		public static explicit operator XSafeZoneAlertResolve(XElement value)
		{
			return Cast(value);
		}

		#endregion


		#region Elements

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		public XAccountId RaiserId
		{
			get => Get<XAccountId>(RaiserIdName);
			set => Set(RaiserIdName, value);
		}

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		public DateTimeOffset? Timestamp
		{
			get => Get<DateTimeOffset?>(TimestampName);
			set => Set(TimestampName, value);
		}

		public XStringId CategoryId
		{
			get => Get<XStringId>(CategoryIdName);
			set => Set(CategoryIdName, value);
		}

		public string Note
		{
			// Prefers the namespaced note and reads the legacy unqualified note only when the
			// first gives null, so a message carrying either form yields a note.
			get => GetElem<string>(NoteName) ?? Get<string>(LegacyNoteName);
			// Writes only the namespaced note element; the legacy form is never written here.
			set => SetElem(NoteName, value);
		}

		#endregion


		#region Validation

		/// <summary>
		/// The context argument is unused; checks run in this order, so the first missing one of
		/// safezone, raiser and id is the one reported.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(RaiserId), RaiserId);
			Argument.IsNotNull(nameof(Id), Id);
		}

		#endregion
	}
}
