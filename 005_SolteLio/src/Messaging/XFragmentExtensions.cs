using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Provides extension methods for fragments and for elements that hold them.
	/// </summary>
	public static class XFragmentExtensions
	{
		/// <summary>
		/// Duplicates the fragment and lets <paramref name="action"/> change the copy; the original
		/// stays as it was.
		/// </summary>
		public static T DeepClone<T>(this T fragment, Action<T> action)
			where T : XFragment<T>, new()
		{
			var clone = fragment.DeepClone();
			action(clone);
			return clone;
		}

		/// <summary>
		/// Replaces the content of the element with the elements of <paramref name="fragments"/>, in
		/// order; null fragments are skipped.
		/// </summary>
		public static void ReplaceFragments(this XElement element, params XFragment[] fragments)
		{
			element.ReplaceNodes(fragments.Where(x => x != null).Select(x => x.Element).ToArray());
		}

		/// <summary>
		/// Adds the element of <paramref name="fragment"/> as the last child; a null fragment adds nothing.
		/// </summary>
		public static void AddFragment(this XElement element, XFragment fragment)
		{
			if (fragment != null)
				element.Add(fragment.Element);
		}

		/// <summary>
		/// Adds one child <paramref name="name"/> holding each value's text after the present children;
		/// null values are skipped and nothing is removed.
		/// </summary>
		public static void AddElements<T>(this XElement element, XName name, IEnumerable<T> values)
		{
			if (values != null)
				element.Add(values.Where(x => x != null).Select(x => new XElement(name, x)).ToArray());
		}
	}
}
