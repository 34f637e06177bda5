/*
 * Maps audit parameter values to short type codes and back. GetType picks a code from the runtime
 * type of a value, and XAuditParameter stores that code next to the element text. GetValue uses
 * the stored code to convert the text back. The round trip widens values: a DateTime comes back as
 * DateTimeOffset, any integer type comes back as long, and a float or double comes back as
 * decimal.
 */
using System;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tags.Protocol;
using static Validate;

namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
	public class AuditParameterTypes
	{
		public const string Bool      = "bool";
		public const string DateTime  = "datetime";
		public const string Decimal   = "dec";
		public const string Guid      = "guid";
		public const string Integer   = "int";
		public const string Tag       = "tag";
		public const string TimeSpan  = "timespan";
		public const string Uri       = "uri";

		public static string GetType(object value)
		{
			// A null value, and any type not listed here (for example ulong or string), falls to
			// the default case and yields null, so the parameter is written without a type code.
			switch(value)
			{
				case bool _   : return Bool;
				case DateTime _  : return DateTime;
				case DateTimeOffset _  : return DateTime;
				case float _  : return Decimal;
				case double _ : return Decimal;
				case decimal _ : return Decimal;
				case Guid _ : return Guid;
				case XGuid _ : return Guid;
				case byte _ : return Integer;
				case sbyte _ : return Integer;
				case ushort _ : return Integer;
				case short _ : return Integer;
				case uint _ : return Integer;
				case int _ : return Integer;
				case long _ : return Integer;
				case XTag _ : return Tag;
				case TimeSpan _ : return TimeSpan;
				case Uri _ : return Uri;
				case XUri _ : return Uri;
				default    : return null;
			}
		}

		/// <summary>
		/// A type of null or an unknown code falls to the default branch, which returns the raw
		/// element text as a string.
		/// </summary>
		public static object GetValue([NotNull] XAuditParameter parameter, string type)
		{
			Argument.IsNotNull(nameof(parameter), parameter);

			switch(type)
			{
				case Bool      : return (bool?) parameter.Element;
				case DateTime  : return (DateTimeOffset?) parameter.Element;
				case Decimal   : return (decimal?) parameter.Element;
				case Guid      : return (Guid) (XGuid) parameter.Element;
				case Integer   : return (long?) parameter.Element;
				// Tag parameters are not converted from text: the tag is rebuilt as "Name=Value"
				// from the parameter's name attribute and element text.
				case Tag       : return new XTag(string.Format("{0}={1}", parameter.Name, parameter.Value));
				case TimeSpan  : return (TimeSpan?) parameter.Element;
				case Uri       : return (Uri) (XUri) parameter.Element;
				default        : return parameter.Element.Value;
			}
		}
	}
}
