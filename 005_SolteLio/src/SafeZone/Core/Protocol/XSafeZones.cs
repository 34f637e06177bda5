/*
 * Wraps a list of safezones for an application, together with request flags. Flattened is
 * three-state. The two include flags are stored only when true, and an absent flag reads as false.
 * Enumerating the wrapper reads the safezone child elements each time, and Add appends in call
 * order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZones : XFragment<XSafeZones>, IEnumerable<XSafeZone>
	{
		private static readonly XName ApplicationIdName = "application";
		private static readonly XName FlattenedName = "flattened";
		private static readonly XName IncludeAlliancesName = "alliances";
		private static readonly XName IncludeAllianceExportsName = "alliance-exports";
		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("safezones");

		public static explicit operator XSafeZones(XElement value)
		{
			return Cast(value);
		}

		public XServerId ApplicationId
		{
			get
			{
				return this.Get<XServerId>(ApplicationIdName);
			}
			set
			{
				this.Set(ApplicationIdName, value);
			}
		}

		/// <summary>
		/// Nullable, unlike the include flags, so "not given" can be told apart from false.
		/// </summary>
		public bool? Flattened
		{
			get
			{
				return this.Get<bool?>(FlattenedName);
			}
			set
			{
				this.Set(FlattenedName, value);
			}
		}

		/// <summary>
		/// Writing false stores null instead of false, so a false value reads back as false through
		/// the "?? false" default.
		/// </summary>
		public bool IncludeAlliances
		{
			get
			{
				return this.Get<bool?>(IncludeAlliancesName) ?? false;
			}
			set
			{
				this.Set(IncludeAlliancesName, value ? true : (bool?)null);
			}
		}

		public bool IncludeAllianceExports
		{
			get
			{
				return this.Get<bool?>(IncludeAllianceExportsName) ?? false;
			}
			set
			{
				this.Set(IncludeAllianceExportsName, value ? true : (bool?)null);
			}
		}

		public IEnumerable<XSafeZone> SafeZones
		{
			get
			{
				return GetAll<XSafeZone>();
			}
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Null is ignored. A safezone is inserted after the last existing one, and with none
		/// present the SafeZones setter writes it.
		/// </summary>
		public void Add(XSafeZone value)
		{
			if (value == null) return;
			var last = SafeZones.LastOrDefault();
			if (last != null)
				last.Element.AddAfterSelf(value.Element);
			else
				SafeZones = new[] { value };
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<XSafeZone> GetEnumerator()
		{
			return SafeZones.GetEnumerator();
		}
	}
}
