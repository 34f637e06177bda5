/*
 * A TypeConverter for one target type, fixed at construction. It routes conversions through
 * Convert.ChangeType whenever IConvertible applies and falls back to the TypeConverter base
 * otherwise.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.ComponentModel
{
	public class ConvertibleTypeConverter : TypeConverter
	{
		private readonly Type _type;

		public ConvertibleTypeConverter(
			[ImplementationOf(typeof(IConvertible))]Type type)
		{
			Validate.Argument.IsNotNull(nameof(type), type);

			_type = type;
		}

		public override bool CanConvertFrom(
			ITypeDescriptorContext context,
			[NotNull]Type sourceType)
		{
			Validate.Argument.IsNotNull(nameof(sourceType), sourceType);

			return
				sourceType.GetInterfaces().Contains(typeof(IConvertible)) ||
				base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(
			ITypeDescriptorContext context,
			Type destinationType)
		{
			// Every TypeCode except Empty and Object, such as Int32, String or DateTime, is
			// accepted. For those, ConvertTo uses Convert.ChangeType.
			switch (destinationType.GetTypeCode())
			{
				case TypeCode.Empty:
				case TypeCode.Object:
					return base.CanConvertTo(context, destinationType);
				default:
					return true;
			}
		}

		public override object ConvertFrom(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value)
		{
			if (value is IConvertible)
			{
				// Converts to the constructor's type, not to the value's own. E.g. the string "42"
				// with an int target gives 42 boxed as Int32, parsed with the given culture.
				return Convert.ChangeType(value, _type, culture);
			}

			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType)
		{
			switch (destinationType.GetTypeCode())
			{
				case TypeCode.Empty:
				case TypeCode.Object:
					return base.ConvertTo(context, culture, value, destinationType);
				default:
					return Convert.ChangeType(value, destinationType, culture);
			}
		}
	}
}
