/*
 * Models the data-form validation extension: XDataFieldError pairs a field name with an error
 * text, and XDataValidate holds a datatype, an optional validation method element, an optional
 * list range and an optional description. The typed method properties Basic, Open, Range and Regex
 * all write through Method. Each setter of Method, ListRange or Description re-reads the other two
 * current parts and passes all three in the fixed order method, list range, description. Describe
 * turns this state into a readable hint, falling back from the explicit description to text
 * derived from DataType and any range bounds.
 */
using SolteLio.Net;
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
	[Fragment]
	public class XDataFieldError : XFragment<XDataFieldError>
	{
		/// <summary>
		/// The element name is qualified with the validation namespace, while the "var" and "error"
		/// names declared below are plain names with no namespace.
		/// </summary>
		public static readonly XName XName = XDataNames.ValidateNamespace.GetName("field");

		#region Semantic Value

		public static explicit operator XDataFieldError(XElement value)
		{
			return XFragment<XDataFieldError>.Cast(value);
		}

		public XDataName Name
		{
			get
			{
				return Get<XDataName>(NameName);
			}
			set
			{
				Set(NameName, value);
			}
		}

		public string Error
		{
			get
			{
				return Get<string>(ErrorName);
			}
			set
			{
				Set(ErrorName, value);
			}
		}

		#endregion

		#region Element Names

		private static readonly XName NameName = "var";
		private static readonly XName ErrorName = "error";

		#endregion

		public XDataFieldError()
		{
		}
	}

	[Fragment(NotEmpty=true)]
	public class XDataValidate : XFragment<XDataValidate>
	{
		public static readonly XName XName = XDataNames.ValidateNamespace.GetName("validate");

		#region Semantic Value

		/// <summary>
		/// DataTypeName has no namespace, but DescriptionName lives in the validation namespace, so
		/// the two are looked up differently.
		/// </summary>
		private static readonly XName DataTypeName = "datatype";
		private static readonly XName DescriptionName = XDataNames.ValidateNamespace.GetName("desc");

		public static explicit operator XDataValidate(XElement value)
		{
			return XFragment<XDataValidate>.Cast(value);
		}

		/// <summary>
		/// The setter routes through Method, so assigning Basic puts the new element in the method
		/// slot in place of whatever was read there before.
		/// </summary>
		public XDataValidateBasic Basic
		{
			get
			{
				return Get<XDataValidateBasic>();
			}
			set
			{
				Method = value;
			}
		}

		public string DataType
		{
			get
			{
				// An absent datatype reads as "xs:string", and the setter stores null for
				// "xs:string", so that default is never written out yet still reads back
				// unchanged.
				return Get<string>(DataTypeName) ?? "xs:string";
			}
			set
			{
				Set(DataTypeName, value == "xs:string" ? null : value);
			}
		}

		public string Description
		{
			get
			{
				return GetElem<string>(DescriptionName);
			}
			set
			{
				// A null value passes null as the third part, which drops the description element;
				// Method and ListRange are re-read first so they keep their place ahead of it.
				Set(
					Method,
					ListRange,
					value != null ? new XElement(DescriptionName, value) : null
				);
			}
		}

		private XElement DescriptionElement
		{
			get
			{
				return GetElem(DescriptionName);
			}
		}

		public bool IsBasic
		{
			get
			{
				// Also true when there is no method child at all, so a validate holding only a
				// datatype is described as basic.
				return HasElem(XDataValidateBasic.XName) || Method == null;
			}
		}

		public bool IsOpen
		{
			get
			{
				return HasElem(XDataValidateOpen.XName);
			}
		}

		public bool IsRange
		{
			get
			{
				return HasElem(XDataValidateRange.XName);
			}
		}

		public bool IsRegex
		{
			get
			{
				return HasElem(XDataValidateRegex.XName);
			}
		}

		public XDataValidateListRange ListRange
		{
			get
			{
				return Get<XDataValidateListRange>();
			}
			set
			{
				// DescriptionElement is re-read here so the description stays after the new list
				// range.
				Set(
					Method,
					value,
					DescriptionElement
				);
			}
		}

		public XElement Method
		{
			get
			{
				// The method is the first child other than the list range and the description.
				return Element.Elements().FirstOrDefault(x => x.Name != XDataValidateListRange.XName && x.Name != DescriptionName);
			}
			set
			{
				Set(
					value,
					ListRange,
					DescriptionElement
				);
			}
		}

		public XDataValidateOpen Open
		{
			get
			{
				return Get<XDataValidateOpen>();
			}
			set
			{
				Method = value;
			}
		}

		public XDataValidateRange Range
		{
			get
			{
				return Get<XDataValidateRange>();
			}
			set
			{
				Method = value;
			}
		}

		public XDataValidateRegex Regex
		{
			get
			{
				return Get<XDataValidateRegex>();
			}
			set
			{
				Method = value;
			}
		}

		#endregion

		/// <summary>
		/// Precedence: an explicit description wins, then basic or open, then range, then regex;
		/// for example an int range with no description yields range text, and a "xs:string" basic
		/// validate yields null.
		/// </summary>
		public string Describe()
		{
			if (!String.IsNullOrEmpty(Description))
				return Description;
			if (IsBasic || IsOpen)
				return DescribeBasic();
			if (IsRange)
				return DescribeRange();
			if (IsRegex)
			{
				return Culture.Current($"Must match the pattern: '{Regex.Pattern}'");
			}
			return null;
		}

		/// <summary>
		/// Only the listed schema types produce text; "xs:string" and any other datatype return
		/// null, which Describe passes on.
		/// </summary>
		private string DescribeBasic()
		{
			switch (DataType)
			{
				case "xs:anyURI":
					return "Must be a Uniform Resource Identifier (URI)";
				case "xs:byte":
					return Culture.Current($"Must be an integer between {SByte.MinValue} and {SByte.MaxValue}");
				case "xs:date":
					return "Must be a standard date";
				case "xs:dateTime":
					return "Must be a standard date and time";
				case "xs:decimal":
					return "Must be a decimal number";
				case "xs:double":
					return "Must be a 64-bit decimal number";
				case "xs:int":
					return Culture.Current($"Must be an integer between {Int32.MinValue} and {Int32.MaxValue}");
				case "xs:integer":
					return "Must be an integer";
				case "xs:language":
					return "Must be a language identifier as defined by RFC 1766";
				case "xs:long":
					return Culture.Current($"Must be an integer between {Int64.MinValue} and {Int64.MaxValue}");
				case "xs:short":
					return Culture.Current($"Must be an integer between {Int16.MinValue} and {Int16.MaxValue}");
				case "xs:time":
					return "Must be a standard time";
				default:
					return null;
			}
		}

		/// <summary>
		/// Picks the conversions per datatype; for most types a missing bound becomes the type's
		/// minimum or maximum, but decimal and integer keep it null.
		/// </summary>
		private string DescribeRange()
		{
			switch (DataType)
			{
				case "xs:byte":
					return DescribeRange<SByte>("Must be an integer", Range, value => (SByte?)value ?? SByte.MinValue, value => (SByte?)value ?? SByte.MaxValue);
				case "xs:date":
					return DescribeRange<DateTime>("Must be a standard date", Range, value => ((DateTimeOffset?)value ?? DateTimeOffset.MinValue).Date, value => ((DateTimeOffset?)value ?? DateTimeOffset.MaxValue).Date);
				case "xs:dateTime":
					return DescribeRange<DateTimeOffset>("Must be a standard date and time", Range, value => (DateTimeOffset?)value ?? DateTimeOffset.MinValue, value => (DateTimeOffset?)value ?? DateTimeOffset.MaxValue);
				case "xs:decimal":
					return DescribeRange("Must be a decimal number", Range, value => (Decimal?)value, value => (Decimal?)value);
				case "xs:double":
					return DescribeRange<Double>("Must be a 64-bit decimal number", Range, value => (Double?)value ?? Double.MinValue, value => (Double?)value ?? Double.MaxValue);
				case "xs:int":
					return DescribeRange<Int32>("Must be an integer", Range, value => (Int32?)value ?? Int32.MinValue, value => (Int32?)value ?? Int32.MaxValue);
				case "xs:integer":
					return DescribeRange("Must be an integer", Range, value => (System.Numerics.BigInteger?)value, value => (System.Numerics.BigInteger?)value);
				case "xs:long":
					return DescribeRange<Int64>("Must be an integer", Range, value => (Int64?)value ?? Int64.MinValue, value => (Int64?)value ?? Int64.MaxValue);
				case "xs:short":
					return DescribeRange<Int16>("Must be an integer", Range, value => (Int16?)value ?? Int16.MinValue, value => (Int16?)value ?? Int16.MaxValue);
				case "xs:time":
					return DescribeRange<TimeSpan>("Must be a standard time", Range, value => (TimeSpan?)value ?? TimeSpan.MinValue, value => (TimeSpan?)value ?? TimeSpan.MaxValue);
				default:
					return null;
			}
		}

		/// <summary>
		/// The two delegates turn each bound into a nullable T; whether a bound can stay null
		/// decides the wording chosen below.
		/// </summary>
		private static string DescribeRange<T>(string description, XDataValidateRange range, Func<XDataValue, T?> minExpression, Func<XDataValue, T?> maxExpression) where T : struct
		{
			// A missing bound is passed as a null XDataValue, so the nullable conversion operators
			// of XDataValue yield null for it.
			var min = minExpression(range.Min == null ? null : new XDataValue(range.Min));
			var max = maxExpression(range.Max == null ? null : new XDataValue(range.Max));

			// Example: xs:int with Min "5" and no Max gives "between 5 and 2147483647", because
			// the delegate substitutes Int32.MaxValue; xs:decimal with only Min "1.5" gives
			// "greater than 1.5".
			if (min.HasValue && max.HasValue)
				return Culture.Current($"{description} between {min} and {max}");
			else if (min.HasValue)
				return Culture.Current($"{description} greater than {min}");
			else if (max.HasValue)
				return Culture.Current($"{description} less than {max}");
			else
				return description;
		}

		/// <summary>
		/// The Set methods assign the matching property and return this, so calls can be chained.
		/// </summary>
		public XDataValidate SetBasic(XDataValidateBasic value)
		{
			Basic = value;
			return this;
		}

		public XDataValidate SetDataType(string value)
		{
			DataType = value;
			return this;
		}

		public XDataValidate SetDescription(string value)
		{
			Description = value;
			return this;
		}

		public XDataValidate SetListRange(XDataValidateListRange value)
		{
			ListRange = value;
			return this;
		}

		public XDataValidate SetMethod(XElement value)
		{
			Method = value;
			return this;
		}

		public XDataValidate SetOpen(XDataValidateOpen value)
		{
			Open = value;
			return this;
		}

		public XDataValidate SetRange(XDataValidateRange value)
		{
			Range = value;
			return this;
		}

		public XDataValidate SetRegex(XDataValidateRegex value)
		{
			Regex = value;
			return this;
		}

		public XDataValidate()
		{
		}
	}
}
