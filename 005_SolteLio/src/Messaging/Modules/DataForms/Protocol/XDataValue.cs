/*
 * Wraps one data-form value element and converts between its text and typed .NET values. Reading
 * goes through conversion operators: the nullable and reference-type ones return null for a null
 * wrapper, while the non-nullable ones dereference the wrapper and throw when the text does not
 * parse. Writing goes through SetValue(object) or the object constructor, both of which call
 * GetStringValue to produce XML-schema text. Flatten expands a single value or a nested collection
 * into a lazy sequence of wrappers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
	[Fragment(NotEmpty = true)]
	public class XDataValue : XFragment<XDataValue>
	{
		public static readonly XName XName = XDataNames.Namespace.GetName("value");

		#region Semantic Value

		public static explicit operator XDataValue(XElement value)
		{
			return XFragment<XDataValue>.Cast(value);
		}

		[CLSCompliant(false)]
		public static explicit operator sbyte([NotNull] XDataValue value)
		{
			// sbyte and short parse the Value text with XmlConvert, while the wider types below
			// cast the underlying XElement, which also parses with XML-schema rules.
			return XmlConvert.ToSByte(value.Value);
		}

		[CLSCompliant(false)]
		public static explicit operator sbyte?(XDataValue value)
		{
			if (value == null)
				return null;
			return XmlConvert.ToSByte(value.Value);
		}

		public static explicit operator short([NotNull] XDataValue value)
		{
			return XmlConvert.ToInt16(value.Value);
		}

		public static explicit operator short?(XDataValue value)
		{
			if (value == null)
				return null;
			return XmlConvert.ToInt16(value.Value);
		}

		public static explicit operator int([NotNull] XDataValue value)
		{
			return (int)value.Element;
		}

		/// <summary>
		/// int?, bool?, Uri, XStringId and string convert implicitly, so a wrapper can be used
		/// directly where those types are expected.
		/// </summary>
		public static implicit operator int?(XDataValue value)
		{
			if (value == null)
				return null;
			return (int)value.Element;
		}

		public static explicit operator long([NotNull] XDataValue value)
		{
			return (long)value.Element;
		}

		public static explicit operator long?(XDataValue value)
		{
			if (value == null)
				return null;
			return (long)value.Element;
		}

		public static explicit operator bool([NotNull] XDataValue value)
		{
			return (bool)value.Element;
		}

		public static implicit operator bool?(XDataValue value)
		{
			if (value == null)
				return null;
			return (bool)value.Element;
		}

		public static explicit operator float([NotNull] XDataValue value)
		{
			return (float)value.Element;
		}

		public static explicit operator float?(XDataValue value)
		{
			if (value == null)
				return null;
			return (float)value.Element;
		}

		public static explicit operator double([NotNull] XDataValue value)
		{
			return (double)value.Element;
		}

		public static explicit operator double?(XDataValue value)
		{
			if (value == null)
				return null;
			return (double)value.Element;
		}

		public static explicit operator decimal([NotNull] XDataValue value)
		{
			return (decimal)value.Element;
		}

		public static explicit operator System.Numerics.BigInteger?(XDataValue value)
		{
			// Parsed with the invariant culture, so a value such as "12345678901234567890", beyond
			// the range of long, still converts.
			return value != null ? System.Numerics.BigInteger.Parse((string)value.Element, CultureInfo.InvariantCulture) : default(System.Numerics.BigInteger?);
		}

		public static explicit operator System.Numerics.BigInteger([NotNull] XDataValue value)
		{
			return System.Numerics.BigInteger.Parse((string)value.Element, CultureInfo.InvariantCulture);
		}

		public static explicit operator decimal?(XDataValue value)
		{
			if (value == null)
				return null;
			return (decimal)value.Element;
		}

		public static explicit operator TimeSpan([NotNull] XDataValue value)
		{
			return (TimeSpan)value.Element;
		}

		public static explicit operator TimeSpan?(XDataValue value)
		{
			if (value == null)
				return null;
			return (TimeSpan)value.Element;
		}

		public static explicit operator DateTime([NotNull] XDataValue value)
		{
			return (DateTime)value.Element;
		}

		public static explicit operator DateTime?(XDataValue value)
		{
			if (value == null)
				return null;
			return (DateTime)value.Element;
		}

		public static explicit operator DateTimeOffset([NotNull] XDataValue value)
		{
			return (DateTimeOffset)value.Element;
		}

		public static explicit operator DateTimeOffset?(XDataValue value)
		{
			if (value == null)
				return null;
			return (DateTimeOffset)value.Element;
		}

		public static implicit operator Uri(XDataValue value)
		{
			// Goes through the XUri conversion of the element, and a null wrapper gives a null
			// Uri.
			return (Uri)(value != null ? (XUri)value.Element : null);
		}

		public static explicit operator XId(XDataValue value)
		{
			if (value != null)
				return (XId)value.Element;
			return null;
		}

		public static explicit operator XServerId(XDataValue value)
		{
			if (value != null)
				return (XServerId)value.Element;
			return null;
		}

		public static explicit operator XAccountId(XDataValue value)
		{
			if (value != null)
				return (XAccountId)value.Element;
			return null;
		}

		public static implicit operator XStringId(XDataValue value)
		{
			if (value != null)
				return (XStringId)value.Element;
			return null;
		}

		public static implicit operator string(XDataValue value)
		{
			if (value != null)
				return (string)value.Element;
			return null;
		}

		public static explicit operator SolteLio.Net.DomainName(XDataValue value)
		{
			if (value != null)
				return (SolteLio.Net.DomainName)value.Element;
			return null;
		}

		public static explicit operator SolteLio.Net.EmailAddress(XDataValue value)
		{
			if (value != null)
				return (SolteLio.Net.EmailAddress)value.Element;
			return null;
		}

		public static explicit operator SolteLio.Telephony.PhoneNumber(XDataValue value)
		{
			if (value != null)
				return (SolteLio.Telephony.PhoneNumber)value.Element;
			return null;
		}

		public static explicit operator XDataName(XDataValue value)
		{
			if (value != null)
				return (XDataName)value.Element;
			return null;
		}

		public string Value
		{
			get
			{
				return Element.Value;
			}
			set
			{
				// Null removes all child nodes instead of storing text, so the element becomes
				// empty and Value then reads back as "" rather than null.
				if (value == null)
					Element.RemoveNodes();
				else
					Element.Value = value;
			}
		}

		public XDataValue SetValue(string value)
		{
			Value = value;
			return this;
		}

		/// <summary>
		/// A string argument binds to the string overload at compile time; this overload formats
		/// any other supported object through GetStringValue.
		/// </summary>
		public XDataValue SetValue(object value)
		{
			Value = GetStringValue(value);
			return this;
		}

		/// <summary>
		/// Maps a typed value to its stored text; null maps to null, which the Value setter turns
		/// into an empty element.
		/// </summary>
		private static string GetStringValue(object value)
		{
			XDataName name;
			string str;
			XId id;
			XStringId stringId;
			System.Uri uri;
			SolteLio.Net.DomainName domainName;
			SolteLio.Net.EmailAddress emailAddress;
			SolteLio.Telephony.PhoneNumber phoneNumber;
			bool b;
			byte u1;
			short i2;
			int i4;
			long i8;
			double r8;
			float r4;
			decimal dec;
			TimeSpan time;
			DateTime dt;
			DateTimeOffset dto;
			if (value == null)
				return null;
			// XDataName is tested first and written as its Raw text, not through ToString like the
			// reference types that follow.
			if ((name = (value as XDataName)) != null)
				return name.Raw;
			if ((str = (value as String)) != null)
				return str;
			if ((id = (value as XId)) != null)
				return id.ToString();
			if ((stringId = (value as XStringId)) != null)
				return stringId.ToString();
			if ((uri = (value as System.Uri)) != null)
				return uri.ToString();
			if ((domainName = (value as SolteLio.Net.DomainName)) != null)
				return domainName.ToString();
			if ((emailAddress = (value as SolteLio.Net.EmailAddress)) != null)
				return emailAddress.ToString();
			if ((phoneNumber = (value as SolteLio.Telephony.PhoneNumber)) != null)
				return phoneNumber.ToString();
			// Value types are formatted with XmlConvert, for example true gives "true" and the
			// double 2.5 gives "2.5".
			if (value is Boolean)
			{
				b = (Boolean)value;
				return XmlConvert.ToString(b);
			}
			if (value is Byte)
			{
				u1 = (Byte)value;
				return XmlConvert.ToString(u1);
			}
			if (value is Int16)
			{
				i2 = (Int16)value;
				return XmlConvert.ToString(i2);
			}
			if (value is Int32)
			{
				i4 = (Int32)value;
				return XmlConvert.ToString(i4);
			}
			if (value is Int64)
			{
				i8 = (Int64)value;
				return XmlConvert.ToString(i8);
			}
			if (value is Double)
			{
				r8 = (Double)value;
				return XmlConvert.ToString(r8);
			}
			if (value is Single)
			{
				r4 = (Single)value;
				return XmlConvert.ToString(r4);
			}
			if (value is Decimal)
			{
				dec = (Decimal)value;
				return XmlConvert.ToString(dec);
			}
			if (value is TimeSpan)
			{
				time = (TimeSpan)value;
				return XmlConvert.ToString(time);
			}
			if (value is DateTime)
			{
				dt = (DateTime)value;
				// RoundtripKind keeps the DateTime kind: a UTC time ends in "Z", a local time
				// carries its offset, and an unspecified one has neither.
				return XmlConvert.ToString(dt, XmlDateTimeSerializationMode.RoundtripKind);
			}
			if (value is DateTimeOffset)
			{
				dto = (DateTimeOffset)value;
				return XmlConvert.ToString(dto);
			}
			// Any type not matched above, such as Guid or char, ends here.
			throw new ArgumentException(Culture.Current($"'{value}' is not a supported data type."), "value");
		}

		#endregion

		public XDataValue()
		{
		}

		public XDataValue(object value)
			: this()
		{
			Value = GetStringValue(value);
		}

		/// <summary>
		/// Lazy iterator: nothing runs until the result is enumerated, so an unsupported element
		/// type only throws at that point; a null input yields an empty sequence.
		/// </summary>
		internal static IEnumerable<XDataValue> Flatten(object value)
		{
			if (value != null)
			{
				// Strings are tested before the collection cases because a string is also
				// IEnumerable<char> and would otherwise split into one value per character.
				if (value is string str)
				{
					yield return new XDataValue { Value = str };
				}
				else if (value is IEnumerable<XDataValue> items)
				{
					foreach (var item in items)
						yield return item;
				}
				else if (value is XDataValue single)
				{
					yield return single;
				}
				else if (value is System.Collections.IEnumerable items2)
				{
					// Nested collections recurse, so a list holding "a" and an array of 1 and 2
					// yields the values "a", "1" and "2"; null items yield nothing.
					foreach (var item in items2)
					{
						foreach (var itemX in Flatten(item))
						{
							yield return itemX;
						}
					}
				}
				else
				{
					// Any other single object is converted by the constructor through
					// GetStringValue.
					yield return new XDataValue(value);
				}
			}
		}
	}
}
