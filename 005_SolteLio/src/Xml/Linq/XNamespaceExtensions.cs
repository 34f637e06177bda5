using System.Xml.Linq;

namespace SolteLio.Xml.Linq
{
	/// <summary>
	/// Provides extension methods for <see cref="XNamespace" />: the group names used in element
	/// orders, where one entry stands for several elements of a namespace.
	/// </summary>
	public static class XNamespaceExtensions
	{
		private const string AnyPrefix = "#any ";
		private const string OtherPrefix = "#other ";

		/// <summary>
		/// Gets the name that stands for every element in <paramref name="ns" /> that an order does
		/// not name itself.
		/// </summary>
		public static XName Any(this XNamespace ns)
		{
			return XNamespace.Get(AnyPrefix + ns.NamespaceName).GetName("any");
		}

		/// <summary>
		/// Gets the name that stands for every element outside <paramref name="ns" />.
		/// </summary>
		public static XName Other(this XNamespace ns)
		{
			return XNamespace.Get(OtherPrefix + ns.NamespaceName).GetName("other");
		}

		/// <summary>
		/// Tells whether <paramref name="element" /> belongs to the group <paramref name="name" />;
		/// an ordinary name matches only itself.
		/// </summary>
		internal static bool Matches(this XName name, XName element)
		{
			var group = name.NamespaceName;
			if (group.StartsWith(AnyPrefix))
				return element.NamespaceName == group.Substring(AnyPrefix.Length);
			if (group.StartsWith(OtherPrefix))
				return element.NamespaceName != group.Substring(OtherPrefix.Length);
			return name == element;
		}
	}
}
