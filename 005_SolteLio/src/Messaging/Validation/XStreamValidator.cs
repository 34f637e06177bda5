using System;
using System.Xml.Linq;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using PostSharp.Patterns.Formatters;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Validation
{
	/// <summary>
	/// A set of common validations
	/// </summary>
	public class XStreamValidator
	{
		/// <summary>
		/// Ensures the supplied <paramref name="value"/> exists and has the supplied <paramref name="name"/>.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="name">The name.</param>
		/// <param name="error">The error.</param>
		/// <returns></returns>
		/// <exception cref="StreamErrorException">Thrown if the validation fails..</exception>
		public XElement IsNamed(
			[NotNull] XElement value,
			[NotNull] XName name,
			[NotNull] XStreamError error)
		{
			// The comparison is on the full XName, so a matching local name in a different
			// namespace still fails.
			if (value.Name != name)
				throw CreateStreamErrorException(error);

			return value;
		}

		/// <summary>
		/// Ensures the supplied <paramref name="expression" /> evaluates to a non-null <see cref="XId" />.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <param name="error">The error.</param>
		/// <returns></returns>
		/// <exception cref="StreamErrorException">Thrown if the validation fails..</exception>
		public XId IsNotNull(
			[NotNull] Func<XId> expression,
			[NotNull] XStreamError error)
		{
			// Address format errors raised while evaluating are turned into an improper-addressing
			// stream error here, so the null check only sees expressions that completed.
			var value = Evaluate(expression);

			if (value == null)
				throw CreateStreamErrorException(error);

			return value;
		}

		/// <summary>
		/// Ensures that the supplied <paramref name="value"/> is a valid stanza's element name.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		/// <exception cref="StreamErrorException">Thrown if the validation fails.</exception>
		public XElement IsStanza(
			[NotNull] XElement value)
		{
			if (!XStanzaNames.IsStanzaName(value.Name))
				throw CreateUnsupportedStanzaTypeException();

			return value;
		}

		/// <summary>
		/// Ensures that the supplied <paramref name="value"/> has the Stanza namespace.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="error">The error.</param>
		/// <returns></returns>
		/// <exception cref="StreamErrorException">Thrown if the validation fails..</exception>
		public XStanza IsStanzaNamespace(
			[NotNull] XStanza value,
			[NotNull] XStreamError error)
		{
			if (value.Element.Name.Namespace != XStanzaNames.Namespace)
				throw CreateStreamErrorException(error);

			return value;
		}

		/// <summary>
		/// Ensures that the supplied <paramref name="expression"/> evaluates to a valid <see cref="XId"/>.
		/// </summary>
		/// <param name="expression">The expression.</param>
		/// <returns></returns>
		/// <exception cref="StreamErrorException">Thrown if the validation fails.</exception>
		public XId IsValid(
			[NotNull] Func<XId> expression)
		{
			// Validity here means only that evaluation did not throw an XIdFormatException; a null
			// result is returned as is.
			var value = Evaluate(expression);

			return value;
		}

		/// <summary>
		/// The format exception is kept as the inner exception so the parsing detail survives the
		/// protocol error.
		/// </summary>
		private static Exception CreateImproperAddressingException(Exception innerException)
		{
			return new XStreamErrorException(XStreamErrors.ImproperAddressing, "Invalid or unrecognized request.", innerException);
		}

		/// <summary>
		/// This throws itself rather than returning, so the throw at each call site is never
		/// reached; the Exception return type only lets callers write "throw".
		/// </summary>
		private static Exception CreateStreamErrorException(XStreamError error)
		{
			throw new XStreamErrorException(error);
		}

		private static Exception CreateUnsupportedStanzaTypeException()
		{
			return new XStreamErrorException(XStreamErrors.UnsupportedStanzaType);
		}

		/// <summary>
		/// Only XIdFormatException is translated; any other exception from the expression
		/// propagates unchanged.
		/// </summary>
		private static XId Evaluate(Func<XId> expression)
		{
			try
			{
				return expression();
			}
			catch (XIdFormatException e)
			{
				throw CreateImproperAddressingException(e);
			}
		}
	}
}
