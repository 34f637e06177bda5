using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SolteLio.Xml.Linq
{
	#region Public Static Classes

	/// <summary>
	/// Provides extension methods for <see cref="XDocument" />.
	/// </summary>
	public static class XDocumentExtensions
	{
		#region Public Static Methods

		/// <summary>
		/// Deserializes an <see cref="XDocument" /> into object instance.
		/// </summary>
		/// <typeparam name="T">The <see cref="Type" /> to deserialize.</typeparam>
		/// <param name="document">
		/// The <see cref="XDocument" /> containing the XML of the transfer object.
		/// </param>
		/// <returns>The deserialized object instance of Type <typeparamref name="T" />.</returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="document" /> is <b>null</b>.
		/// </exception>
		[SuppressMessage("ReSharper", "AccessToDisposedClosure")]
		public static T Deserialize<T>([NotNull]this XDocument document)
		{
			// A new XmlSerializer is built on every call. If the root element does not match the
			// type T, Deserialize throws InvalidOperationException.
			var serializer = new XmlSerializer(typeof(T));
			// The reader is disposed only after Deserialize has returned, so the cast result never
			// depends on an open reader.
			using (var reader = document.CreateReader())
				return (T)serializer.Deserialize(reader);
		}

		/// <summary>
		/// Serializes the current <see cref="XDocument" /> to an array of bytes.
		/// </summary>
		/// <param name="document">The <see cref="XDocument" /> to serialize.</param>
		/// <returns>An array of <see cref="Byte" /> containing the <see cref="XDocument" />.</returns>
		public static Byte[] ToArray([NotNull]this XDocument document)
		{
			// ToArray copies the buffer even after disposal starts, but it is taken inside the
			// using block so the copy is made before the stream is released.
			using (var stream = new MemoryStream())
			{
				// Save writes an XML declaration and uses the document's declared encoding where
				// one exists, so the bytes may not be UTF-16 text.
				document.Save(stream);

				return stream.ToArray();
			}
		}

		/// <summary>
		/// Serializes the current <see cref="XDocument" /> to an array of bytes.
		/// </summary>
		/// <param name="document">The <see cref="XDocument" /> to serialize.</param>
		/// <param name="saveOptions"><see cref="SaveOptions" />.</param>
		/// <returns>An array of <see cref="Byte" /> containing the <see cref="XDocument" />.</returns>
		public static Byte[] ToArray([NotNull]this XDocument document, SaveOptions saveOptions)
		{
			using (var stream = new MemoryStream())
			{
				// With SaveOptions.DisableFormatting the output has no added indentation or
				// whitespace.
				document.Save(stream, saveOptions);

				return stream.ToArray();
			}
		}

		#endregion
	}

	#endregion
}
