using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace SolteLio
{
	/// <summary>
	/// Implements support for the treatment of sensitive information
	/// </summary>
	public static class SensitiveInformation
	{
		/// <summary>
		/// A constant used as a textual replacement for sensitive information
		/// </summary>
		[PublicAPI]
		public const string Redacted = "<redacted>";

		/// <summary>
		/// A reference object that can take the place of an information that contains <see cref="SensitiveInformation"/>
		/// </summary>
		public static readonly object RedactedObject = Formattable.Delegate((_, __) => Redacted);

		/// <summary>
		/// Decorates a value with additional sensitivity metadata. Use this method when the <paramref name="value"/>
		/// cannot use a <see cref="SensitiveInformationAttribute"/>.
		/// </summary>
		/// <param name="value">The value to be decorated</param>
		/// <returns>A decorated value.</returns>
		[PublicAPI]
		public static object GeoLocation(object value) => new CustomSensitiveInformation(value, InformationSensitivity.GeoLocation);

		/// <summary>
		/// Gets the sensitivity of the specified <paramref name="value"/>
		/// </summary>
		/// <param name="value">An object to get sensitivity of</param>
		/// <returns>A <see cref="InformationSensitivity" /> representing level of sensitivity of the
		/// <paramref name="value"/></returns>
		[PublicAPI]
		public static InformationSensitivity GetSensitivity(object value)
		{
			// Case order matters: an ISensitiveFormattable that is also a FormattableString
			// reports its own sensitivity instead of the accumulated one from its arguments.
			switch (value)
			{
				case ISensitiveFormattable sensitiveFormattable:
					return sensitiveFormattable.Sensitivity;

				case FormattableString formattableString:
				{
					// Flags from all arguments are combined with OR; for example, one location
					// argument and one personal argument yield both flags, and no arguments yield
					// None.
					var accumulated = InformationSensitivity.None;

					for (var argument = 0; argument < formattableString.ArgumentCount; argument++)
					{
						var current = formattableString.GetArgument(argument);

						// Recurses, so nested formattable strings contribute the sensitivity of
						// their own arguments.
						accumulated |= GetSensitivity(current);
					}

					return accumulated;
				}

				default:
					// Null values and types without the attribute count as None; only the
					// attribute on the runtime type is read.
					var attribute = value?.GetType().GetCustomAttribute<SensitiveInformationAttribute>();

					return attribute != null ? attribute.Sensitivity : InformationSensitivity.None;
			}
		}

		/// <summary>
		/// Decorates a value with additional sensitivity metadata. Use this method when the <paramref name="value"/>
		/// cannot use a <see cref="SensitiveInformationAttribute"/>.
		/// </summary>
		/// <param name="value">The value to be decorated</param>
		/// <returns>A decorated value.</returns>
		[PublicAPI]
		public static object PersonallyIdentifiable(object value) =>
			new CustomSensitiveInformation(value, InformationSensitivity.PersonallyIdentifiable);

		/// <summary>
		/// Copies and redacts an information that is of a sensitivity level specified by the <paramref name="sensitivity"/>
		/// </summary>
		/// <param name="value">An original value that may contain sensitive information</param>
		/// <param name="sensitivity">A level of <see cref="SensitiveInformation"/> that should be redacted</param>
		/// <returns>A tuple containing the value that is either a redacted copy of the original <paramref name="value"/>,
		/// if the original contained any level of <see cref="SensitiveInformation"/> specified by the
		/// <paramref name="sensitivity"/>, or the original <paramref name="value"/> otherwise; a value indicating whether
		/// the original object has been copied when it was redacted, or returned as-is when no redaction was necessary.
		/// </returns>
		[PublicAPI]
		public static (bool redacted, object value) Redact(object value, InformationSensitivity sensitivity)
		{
			// This single place ignores null value. Ignoring nulls in this method is built into the contract.
			if (value is string)
				return (false, value);

			// Only flags present in both the request and the value trigger redaction; requesting
			// None never redacts anything.
			if ((sensitivity & GetSensitivity(value)) == 0)
				return (false, value);

			switch (value)
			{
				// Must come before the FormattableString case, because an already decorated string
				// would otherwise be wrapped again.
				case SensitiveFormattableString sensitiveFormattableString:
					return (true, sensitiveFormattableString.Redact(sensitivity));

				case FormattableString formattableString:
					return (true, new SensitiveFormattableString(formattableString).Redact(sensitivity));

				case ISensitiveFormattable sensitiveFormattable:
					return (true, sensitiveFormattable.Redact(sensitivity));

				default:
					var attribute = value?.GetType().GetCustomAttribute<SensitiveInformationAttribute>();

					// Attributed values are swapped whole for the shared placeholder object rather
					// than copied field by field.
					return attribute != null ? (true, RedactedObject) : (false, value);
			}
		}

		/// <summary>
		/// Decorates a value with additional sensitivity metadata. Use this method when the <paramref name="value"/>
		/// cannot use a <see cref="SensitiveInformationAttribute"/>.
		/// </summary>
		/// <param name="value">The value to be decorated</param>
		/// <param name="sensitivity">The sensitivity level of the information</param>
		/// <returns>A decorated value.</returns>
		[PublicAPI]
		public static object Sensitive(object value, InformationSensitivity sensitivity) =>
			new CustomSensitiveInformation(value, sensitivity);

		/// <summary>
		/// Wraps an arbitrary value with caller-chosen flags, for values whose types cannot carry
		/// the attribute.
		/// </summary>
		private class CustomSensitiveInformation : SensitiveFormattable
		{
			public CustomSensitiveInformation(object value, InformationSensitivity sensitivity)
			{
				_value = value;
				Sensitivity = sensitivity;
			}

			/// <inheritdoc/>
			public override InformationSensitivity Sensitivity { get; }

			/// <inheritdoc/>
			public override string ToString(string format, IFormatProvider formatProvider, InformationSensitivity sensitivity)
			{
				// Any overlap between the requested and the stored flags yields the placeholder
				// text instead of the value.
				if ((sensitivity & Sensitivity) != 0)
					return RedactedObject.ToString();

				if (_value is IFormattable formattable)
					return formattable.ToString(format, formatProvider);

				// A null value formats as null rather than as an empty string.
				return _value?.ToString();
			}

			private readonly object _value;
		}
	}
}
