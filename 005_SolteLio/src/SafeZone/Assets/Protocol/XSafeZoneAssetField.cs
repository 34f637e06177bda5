/*
 * Wraps an XML element in the asset-field namespace as a typed fragment. A data-form field child
 * and the id, safezone and timestamp values are reached through properties that delegate to the
 * base fragment's Get and Set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Assets.Protocol
{
	public class XSafeZoneAssetField : XFragment<XSafeZoneAssetField>
	{
		/// <summary>
		/// Lets a raw XElement be viewed as this fragment through the base Cast helper.
		/// </summary>
		public static explicit operator XSafeZoneAssetField(XElement value) => Cast(value);

		/// <summary>
		/// Not referenced in this class; the UsedImplicitly attribute marks it as read indirectly.
		/// It lists the data field as the one ordered child element.
		/// </summary>
		[UsedImplicitly] private static readonly XName[] ElementOrder = { XDataField.XName };

		private static readonly XName IdName = "id";
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName TimestampName = "timestamp";

		public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("field");

		public XDataField Field
		{
			get => Get<XDataField>();
			set => Set(value);
		}

		public XAccountId Id
		{
			get => Get<XAccountId>(IdName);
			set => Set(IdName, value);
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
	}
}
