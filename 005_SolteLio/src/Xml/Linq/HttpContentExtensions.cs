using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SolteLio.Xml.Linq
{
	/// <summary>
	/// Defines extension methods for <see cref="HttpContent" />.
	/// </summary>
	public static class HttpContentExtensions
	{
		#region Public Static Methods

		/// <summary>
		/// Serializes the <see cref="HttpContent" /> to an <see cref="XDocument" />.
		/// </summary>
		/// <param name="content">The <see cref="HttpContent" />.</param>
		/// <returns>
		/// A <see cref="Task{TResult}" /> representing the asynchronous operation. The return value is an
		/// <see cref="XDocument" /> represents the contents.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="content" /> is <b>null</b>.
		/// </exception>
		public static async Task<XDocument> ReadAsDocumentAsync([NotNull]this HttpContent content)
		{
			// The whole body is buffered as a string before parsing, so memory use grows with the
			// response size. Malformed XML throws XmlException from Parse.
			return XDocument.Parse(await content.ReadAsStringAsync());
		}

		/// <summary>
		/// Serializes the <see cref="HttpContent" /> to an <see cref="XElement" />.
		/// </summary>
		/// <param name="content">The <see cref="HttpContent" />.</param>
		/// <returns>
		/// A <see cref="Task{TResult}" /> representing the asynchronous operation. The return value is an
		/// <see cref="XElement" /> represents the contents.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="content" /> is <b>null</b>.
		/// </exception>
		public static async Task<XElement> ReadAsElementAsync([NotNull]this HttpContent content)
		{
			// The body must have exactly one root element; XElement.Parse rejects a document with
			// zero or several top-level elements.
			return XElement.Parse(await content.ReadAsStringAsync());
		}
		
		#endregion
	}
}
