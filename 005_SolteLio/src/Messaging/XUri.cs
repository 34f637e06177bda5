using System;
using System.Xml.Linq;

namespace SolteLio.Messaging
{
	/// <summary>
	/// A <see cref="Uri"/> read from the text of an element or attribute.
	/// </summary>
	public class XUri
	{
		private readonly Uri _value;

		public XUri(Uri value)
		{
			_value = value;
		}

		public static explicit operator XUri(string value)
		{
			return string.IsNullOrEmpty(value) ? null : new XUri(new Uri(value, UriKind.RelativeOrAbsolute));
		}

		public static explicit operator XUri(XElement value)
		{
			return (XUri)value?.Value;
		}

		public static implicit operator Uri(XUri value)
		{
			return value?._value;
		}

		public override string ToString()
		{
			return _value.ToString();
		}
	}
}
