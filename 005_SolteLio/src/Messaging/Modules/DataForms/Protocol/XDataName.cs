using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
	/// <summary>
	/// The name (the <c>var</c>) of a data form field. Names compare by their exact text.
	/// </summary>
	public sealed class XDataName : IEquatable<XDataName>
	{
		private readonly string _value;

		public XDataName(string value)
		{
			_value = value ?? throw new ArgumentNullException(nameof(value));
		}

		public static implicit operator XDataName(string value)
		{
			return value == null ? null : new XDataName(value);
		}

		public static explicit operator XDataName(XElement value)
		{
			return value?.Value;
		}

		public static bool operator ==(XDataName left, XDataName right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(XDataName left, XDataName right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as XDataName);
		}

		public bool Equals(XDataName other)
		{
			return !ReferenceEquals(other, null) && string.Equals(_value, other._value, StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			return StringComparer.Ordinal.GetHashCode(_value);
		}

		/// <summary>
		/// The name's text as written in the form.
		/// </summary>
		public string Raw => _value;

		public bool StartsWith(string value)
		{
			return _value.StartsWith(value, StringComparison.Ordinal);
		}

		public override string ToString()
		{
			return _value;
		}
	}
}
