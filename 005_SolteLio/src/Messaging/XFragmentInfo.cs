using System.Reflection;
using System.Xml.Linq;

namespace SolteLio.Messaging
{
	/// <summary>
	/// What a fragment kind declares about itself: the public static <c>XName</c> of its root element
	/// and the optional static <c>ElementOrder</c> of its children, read once per kind.
	/// </summary>
	/// <typeparam name="T">The fragment kind.</typeparam>
	public static class XFragmentInfo<T>
	{
		private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly;

		/// <summary>
		/// The qualified name of the root element; <see langword="null"/> for a kind that takes several
		/// names (such as a stanza). A kind that declares none takes the public one of its base (the
		/// safe zone features share the feature element of their generic base).
		/// </summary>
		public static readonly XName XName = (XName)(typeof(T).GetField("XName", Flags)
			?? typeof(T).GetField("XName", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))?.GetValue(null);

		/// <summary>
		/// The order in which the children of the root element are kept, or <see langword="null"/>.
		/// </summary>
		public static readonly XName[] ElementOrder = (XName[])typeof(T).GetField("ElementOrder", Flags)?.GetValue(null);

		/// <summary>
		/// Gets whether the kind declares an <see cref="ElementOrder"/>.
		/// </summary>
		public static bool HasElementOrder => ElementOrder != null;
	}
}
