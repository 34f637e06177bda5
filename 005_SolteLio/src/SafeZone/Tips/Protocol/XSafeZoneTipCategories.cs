/*
 * Category list fragment for one safe zone, plus a fixed set of eight default categories.
 * Categories and Add work on the category children of the element. Enumerating the object itself
 * yields the static defaults, not those children.
 */
namespace SolteLio.SafeZone.Tips.Protocol
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using SolteLio.Linq;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.DataForms.Protocol;
	using SolteLio.Messaging.Stanzas;

	public class XSafeZoneTipCategories : XFragment<XSafeZoneTipCategories>, IEnumerable<XSafeZoneTipCategory>
	{
		public static explicit operator XSafeZoneTipCategories(XElement value)
			=> XFragment<XSafeZoneTipCategories>.Cast(value);

		private static readonly XName SafeZoneIdName = "safezone";

		public static readonly XName XName = XSafeZoneTipNames.Namespace.GetName("categories");

		/// <summary>
		/// This is a deferred Select over an iterator, so each enumeration builds new category
		/// objects. Edits made to items from one pass do not carry over to the next. The nested
		/// initializer sets DisplayName on the form-fields view that each new category's Fields
		/// getter returns.
		/// </summary>
		public static IEnumerable<XSafeZoneTipCategory> DefaultCategories { get; } = DefaultCategoryNames
			.Select(x => new XSafeZoneTipCategory {
				Id = x.idName,
				Fields = { DisplayName = x.displayName }
			});

		private static IEnumerable<(XStringId idName, string displayName)> DefaultCategoryNames
		{
			get
			{
				yield return ("default-category-assault", "Assault / Abuse / Harassment");
				yield return ("default-category-disturbance", "Disturbance");
				yield return ("default-category-repair", "Damage / Repair");
				yield return ("default-category-mental-health", "Mental Health");
				yield return ("default-category-suspicious-activity", "Suspicious Activity");
				yield return ("default-category-theft", "Theft");
				yield return ("default-category-vandalism", "Vandalism");
				yield return ("default-category-other", "Other");
			}
		}

		public XServerId SafeZoneId
		{
			get => this.Get<XServerId>(XSafeZoneTipCategories.SafeZoneIdName);
			set => this.Set(XSafeZoneTipCategories.SafeZoneIdName, value);
		}

		public IEnumerable<XSafeZoneTipCategory> Categories
		{
			get => this.GetAll<XSafeZoneTipCategory>();
			set => this.Set<XSafeZoneTipCategory>(value);
		}

		/// <summary>
		/// A null value is ignored. When categories already exist, the new element goes directly
		/// after the last one, so the order is kept: with A and B present, Add(C) gives A, B, C.
		/// With none present, the Categories setter creates the first child.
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
		/// Only the safe zone id is required, so an empty category list still passes.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(this.SafeZoneId), this.SafeZoneId);
		}

		IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
		/// <summary>
		/// This returns the defaults, not the Categories children, so a foreach over this object
		/// ignores categories that were added.
		/// </summary>
		public IEnumerator<XSafeZoneTipCategory> GetEnumerator() => XSafeZoneTipCategories.DefaultCategories.GetEnumerator();
	}
}
