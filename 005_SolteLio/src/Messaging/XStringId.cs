using System;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SolteLio.Messaging
{
	/// <summary>
	/// An identifier carried as a string (stanza ids, item ids, feature names): one or more characters
	/// and no white space. A new instance made with the parameterless constructor is a fresh unique id.
	/// </summary>
	public class XStringId : IEquatable<XStringId>, IComparable<XStringId>, IComparable
	{
		/// <summary>
		/// The pattern every id matches, for forms that take an id as text.
		/// </summary>
		public const string RegexPattern = @"^\S+$";

		private static readonly Regex Pattern = new Regex(RegexPattern, RegexOptions.CultureInvariant);

		private readonly string _value;

		public XStringId()
			: this(Guid.NewGuid().ToString("N"))
		{
		}

		/// <exception cref="FormatException"><paramref name="value"/> is empty or holds white space.</exception>
		public XStringId(string value)
		{
			if (value == null)
				throw new ArgumentNullException(nameof(value));
			if (!Pattern.IsMatch(value))
				throw new FormatException($"'{value}' is not a valid id.");
			_value = value;
		}

		public static implicit operator XStringId(string value)
		{
			return value == null ? null : new XStringId(value);
		}

		public static implicit operator XStringId(XNamespace value)
		{
			return value == null ? null : new XStringId(value.NamespaceName);
		}

		/// <summary>
		/// A guid id in its protocol text (see <see cref="XGuid.ToString"/>); no value gives null.
		/// </summary>
		public static implicit operator XStringId(XGuid? value)
		{
			return value == null ? null : new XStringId(value.Value.ToString());
		}

		/// <summary>
		/// An address used as an id keeps its text, e.g. a user's account id as a check-in's local id.
		/// </summary>
		public static explicit operator XStringId(XId value)
		{
			return value == null ? null : new XStringId(value.ToString());
		}

		public static explicit operator XStringId(XElement value)
		{
			return value == null ? null : new XStringId(value.Value);
		}

		public static explicit operator string(XStringId value)
		{
			return value?._value;
		}

		public static bool operator ==(XStringId left, XStringId right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(XStringId left, XStringId right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as XStringId);
		}

		public bool Equals(XStringId other)
		{
			return !ReferenceEquals(other, null) && string.Equals(_value, other._value, StringComparison.Ordinal);
		}

		/// <summary>
		/// Ids sort by their text, compared ordinally; a null id sorts first.
		/// </summary>
		public int CompareTo(XStringId other)
		{
			return ReferenceEquals(other, null) ? 1 : string.CompareOrdinal(_value, other._value);
		}

		int IComparable.CompareTo(object obj)
		{
			return CompareTo(obj as XStringId);
		}

		public override int GetHashCode()
		{
			return StringComparer.Ordinal.GetHashCode(_value);
		}

		/// <summary>
		/// The id's text as it was given.
		/// </summary>
		public string Raw => _value;

		public override string ToString()
		{
			return _value;
		}

		/// <summary>
		/// True when this id's text begins with the text of <paramref name="value"/>, compared ordinally.
		/// </summary>
		public bool StartsWith(XStringId value)
		{
			return value != null && _value.StartsWith(value._value, StringComparison.Ordinal);
		}

		/// <summary>
		/// True when this id's text ends with the text of <paramref name="value"/>, compared ordinally.
		/// </summary>
		public bool EndsWith(XStringId value)
		{
			return value != null && _value.EndsWith(value._value, StringComparison.Ordinal);
		}
	}
}
