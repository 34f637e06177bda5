using System.Xml.Linq;

namespace SolteLio.Xml.Linq
{
	/// <summary>
	/// Names of the attributes that the XML specification itself defines.
	/// </summary>
	public static class XNames
	{
		/// <summary>
		/// The <c>xml:lang</c> attribute.
		/// </summary>
		public static readonly XName XmlLang = XNamespace.Xml.GetName("lang");

		/// <summary>
		/// The <c>xmlns</c> attribute that declares the default namespace.
		/// </summary>
		public static readonly XName Xmlns = XNamespace.None.GetName("xmlns");
	}
}
