/*
 * Wraps a Guid so its text goes through XmlConvert, the XML form, in both directions. Equality and
 * hashing use the wrapped Guid alone. Implicit conversions both ways let it stand in for a plain
 * Guid.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace SolteLio.Messaging
{
	/// <summary>
	/// A <see cref="Guid"/> as the protocol writes it: 32 lower-case hexadecimal digits with hyphens.
	/// </summary>
	public struct XGuid : IEquatable<XGuid>
	{
		public static readonly XGuid Empty = new XGuid(Guid.Empty);

		private readonly Guid _value;

		public XGuid(Guid value)
		{
			_value = value;
		}

		public static XGuid NewGuid()
		{
			return new XGuid(Guid.NewGuid());
		}

		public static XGuid Parse(string value)
		{
			return new XGuid(XmlConvert.ToGuid(value));
		}

		public static implicit operator XGuid(Guid value)
		{
			return new XGuid(value);
		}

		public static implicit operator Guid(XGuid value)
		{
			return value._value;
		}

		/// <summary>
		/// Parses the element's text, the same as Parse does.
		/// </summary>
		public static explicit operator XGuid(XElement value)
		{
			return Parse(value.Value);
		}

		/// <summary>
		/// Compares only the wrapped Guid, so it agrees with Equals and GetHashCode.
		/// </summary>
		public static bool operator ==(XGuid left, XGuid right)
		{
			return left._value == right._value;
		}

		public static bool operator !=(XGuid left, XGuid right)
		{
			return left._value != right._value;
		}

		public override bool Equals(object obj)
		{
			return obj is XGuid other && Equals(other);
		}

		public bool Equals(XGuid other)
		{
			return _value == other._value;
		}

		public override int GetHashCode()
		{
			return _value.GetHashCode();
		}

		/// <summary>
		/// Writes the text that Parse reads back to an equal value.
		/// </summary>
		public override string ToString()
		{
			return XmlConvert.ToString(_value);
		}
	}
}
