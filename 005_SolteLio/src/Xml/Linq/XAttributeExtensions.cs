using System.Xml.Linq;

namespace SolteLio.Xml.Linq
{
	/// <summary>
	/// Provides extension methods for <see cref="XAttribute" />.
	/// </summary>
	public static class XAttributeExtensions
	{
		#region Public Static Methods

		/// <summary>
		/// Creates a copy of the specified attribute that can be added to new <see cref="XDocument" />
		/// instances. The new attribute is detached from this instance.
		/// </summary>
		/// <param name="attribute">The <see cref="XAttribute" /> to copy.</param>
		/// <returns>A new <see cref="XAttribute" /> instance.</returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="attribute" /> is <b>null</b>.
		/// </exception>
		public static XAttribute Clone([NotNull]this XAttribute attribute)
		{
			// The XAttribute copy constructor produces an attribute with no parent, so it can be
			// added to another element without being removed from the original.
			return new XAttribute(attribute);
		}
		
		#endregion
	}
}
