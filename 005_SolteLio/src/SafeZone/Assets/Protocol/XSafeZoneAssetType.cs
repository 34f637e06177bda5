/*
 * Represents an asset type as an XML fragment named type in the asset namespace. Its properties
 * read and write values keyed id, safezone, timestamp and type through the XFragment Get and Set
 * helpers.
 */
namespace SolteLio.SafeZone.Assets.Protocol
{
	using SolteLio.Messaging;
	using System;
	using System.Xml.Linq;

	/// <summary>
	/// Asset type representation.
	/// </summary>
	public class XSafeZoneAssetType : XFragment<XSafeZoneAssetType>
	{
		/// <summary>
		/// These keys only name values inside the fragment; XName below names the element itself.
		/// </summary>
		private static readonly XName IdName = "id";
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName TimestampName = "timestamp";
		private static readonly XName TypeName = "type";

		public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("type");

		/// <summary>
		/// Lets callers write (XSafeZoneAssetType)element, handing the conversion to
		/// XFragment.Cast.
		/// </summary>
		public static explicit operator XSafeZoneAssetType(XElement value)
		{
			return XFragment<XSafeZoneAssetType>.Cast(value);
		}

		public XAccountId Id
		{
			// The ! only silences nullable warnings and performs no check, so a missing value is
			// not caught here.
			get { return Get<XAccountId>(IdName)!; }
			set { Set(IdName, value); }
		}

		public XServerId SafeZoneId
		{
			get { return Get<XServerId>(SafeZoneIdName)!; }
			set { Set(SafeZoneIdName, value); }
		}

		public DateTimeOffset? Timestamp
		{
			// Nullable, so a type without a timestamp can be represented.
			get { return Get<DateTimeOffset?>(TimestampName); }
			set { Set(TimestampName, value); }
		}

		public string Type
		{
			get { return Get<string>(TypeName)!; }
			set { Set(TypeName, value); }
		}
	}
}
