/*
 * Wraps an element in the alerts namespace that holds a list of alert category child elements,
 * plus named values for the safe zone id and two default-category flags. Every property reads and
 * writes through the base fragment's Get, Set and GetAll helpers, so the element itself is the
 * only state. Add and enumeration together let collection-initializer syntax build the list in
 * document order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertCategories : XFragment<XSafeZoneAlertCategories>, IEnumerable<XSafeZoneAlertCategory>
	{
		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("categories");
		public const string JName = "szalert_categories";

		public static explicit operator XSafeZoneAlertCategories([CanBeNull] XElement value)
		{
			return Cast(value);
		}

		private static readonly XName AllowDefaultCategoriesName = "allow-defaults";

		public bool AllowDefaultCategories
		{
			get => Get<bool>(AllowDefaultCategoriesName);
			set => Set(AllowDefaultCategoriesName, value);
		}

		public IEnumerable<XSafeZoneAlertCategory> Categories
		{
			get => GetAll<XSafeZoneAlertCategory>();
			set => Set(value);
		}

		private static readonly XName SafeZoneIdName = "safezone";

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		private static readonly XName UsingDefaultCategoriesName = "using-defaults";

		public bool UsingDefaultCategories
		{
			get => Get<bool>(UsingDefaultCategoriesName);
			set => Set(UsingDefaultCategoriesName, value);
		}

		public void Add(XSafeZoneAlertCategory value)
		{
			if (value == null)
			{
				return;
			}

			// A null value is ignored. A new category goes directly after the last existing one,
			// so insertion order is kept and other children stay in place. Only when no category
			// exists yet does it fall back to the Categories setter with a one-item list. For
			// example, adding A and then B yields A followed by B.
			var last = Categories.LastOrDefault();
			if (last != null)
			{
				last.Element.AddAfterSelf((XElement) value);
				return;
			}

			Categories = [value];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Enumerates the category children present at the time of the call, read through GetAll.
		/// </summary>
		public IEnumerator<XSafeZoneAlertCategory> GetEnumerator()
		{
			return Categories.GetEnumerator();
		}
	}
}
