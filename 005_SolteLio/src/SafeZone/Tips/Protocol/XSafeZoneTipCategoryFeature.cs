/*
 * Safe zone feature that carries a list of tip categories as child elements. It gets its name,
 * data form and safe zone id from the XSafeZoneFeature base. Unlike XSafeZoneTipCategories,
 * enumerating it walks the categories actually held in the element.
 */
namespace SolteLio.SafeZone.Tips.Protocol
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.DataForms.Protocol;
	using SolteLio.SafeZone.Core.Protocol;

	public class XSafeZoneTipCategoryFeature : XSafeZoneFeature<XSafeZoneTipCategoryFeature>, IEnumerable<XSafeZoneTipCategory>
	{
		public static explicit operator XSafeZoneTipCategoryFeature(XElement value)
			=> XFragment<XSafeZoneTipCategoryFeature>.Cast(value);

		/// <summary>
		/// Converts through the feature's underlying element, so both casts produce the same
		/// wrapper type over the same XML.
		/// </summary>
		public static explicit operator XSafeZoneTipCategoryFeature(XSafeZoneFeature value)
			=> XFragment<XSafeZoneTipCategoryFeature>.Cast((XElement)value);

		public IEnumerable<XSafeZoneTipCategory> Categories
		{
			get => this.GetAll<XSafeZoneTipCategory>();
			set => this.Set<XSafeZoneTipCategory>(value);
		}

		/// <summary>
		/// A null value is ignored. A new category is inserted after the last existing one, or
		/// through the setter when the list is empty, so insertion order is preserved.
		/// </summary>
		public void Add(XSafeZoneTipCategory value)
		{
			if (value == null)
			{
				return;
			}

			if (this.Categories.LastOrDefault() is XSafeZoneTipCategory last)
			{
				last.Element.AddAfterSelf((XElement)value);
			}
			else
			{
				this.Categories = new[] { value };
			}
		}

		/// <summary>
		/// This replaces the base validation, so a feature needs at least one category, while its
		/// name and safe zone id are not checked here.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotEmpty(nameof(this.Categories), this.Categories);
		}

		IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
		public IEnumerator<XSafeZoneTipCategory> GetEnumerator() => this.Categories.GetEnumerator();
	}
}
