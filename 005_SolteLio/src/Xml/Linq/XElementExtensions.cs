using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Xml.Linq
{
	/// <summary>
	/// Provides extension methods for <see cref="XElement" />.
	/// </summary>
	public static class XElementExtensions
	{
		#region Public Static Methods

		/// <summary>
		/// Creates a detached copy of the element and all of its content.
		/// </summary>
		public static XElement DeepClone(this XElement element)
		{
			return new XElement(element);
		}

		/// <summary>
		/// Replaces the children of the group <paramref name="name" /> with <paramref name="elements" />,
		/// in the place of the first old one, or at the end when there was none.
		/// </summary>
		public static void Replace(this XElement element, XName name, params XElement[] elements)
		{
			Replace(element, Array.Empty<XName>(), name, elements);
		}

		/// <summary>
		/// Replaces the children of the group <paramref name="name" /> with <paramref name="elements" />
		/// at the place <paramref name="order" /> gives the group.
		/// </summary>
		public static void Replace(this XElement element, IEnumerable<XName> order, XName name, params XElement[] elements)
		{
			Replace(element, order, name, (IEnumerable<XElement>)elements);
		}

		/// <summary>
		/// Replaces the children of the group <paramref name="name" /> with <paramref name="elements" />
		/// and puts them where <paramref name="order" /> places the group: before the first child whose
		/// group comes later in the order. Children the order does not name count as last.
		/// </summary>
		public static void Replace(this XElement element, IEnumerable<XName> order, XName name, IEnumerable<XElement> elements)
		{
			var names = order as XName[] ?? order.ToArray();
			var items = (elements ?? Enumerable.Empty<XElement>()).Where(x => x != null).ToArray();
			var index = Array.IndexOf(names, name);
			var old = element.Elements().Where(x => InGroup(names, name, x.Name)).ToArray();

			if (index < 0 && old.Length > 0)
				old[0].AddBeforeSelf(items);
			else
			{
				if (index < 0)
					index = names.Length;
				var next = element.Elements().FirstOrDefault(x => !old.Contains(x) && IndexOf(names, x.Name) > index);
				if (next != null)
					next.AddBeforeSelf(items);
				else
					element.Add(items);
			}

			foreach (var x in old)
				x.Remove();
		}

		#endregion

		#region Private Static Methods

		/// <summary>
		/// A group entry takes only the children that no plain name of the order takes.
		/// </summary>
		private static bool InGroup(XName[] names, XName name, XName child)
		{
			if (name == child)
				return true;
			return name.Matches(child) && Array.IndexOf(names, child) < 0;
		}

		private static int IndexOf(XName[] names, XName child)
		{
			var index = Array.IndexOf(names, child);
			if (index >= 0)
				return index;
			index = Array.FindIndex(names, x => x.Matches(child));
			return index >= 0 ? index : names.Length;
		}

		#endregion
	}
}
