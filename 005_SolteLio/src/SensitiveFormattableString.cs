/*
 * Wraps a FormattableString, forwarding its format, arguments and plain formatting, and adds a
 * sensitivity taken from SensitiveInformation.GetSensitivity plus a redacting ToString. That
 * overload runs each argument through SensitiveInformation.Redact and rebuilds the string only
 * when some argument was replaced.
 */
using System;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace SolteLio
{
	/// <inheritdoc />
	/// <summary>
	/// Decorates a <see cref="FormattableString" /> with information about its sensitivity
	/// </summary>
	public sealed class SensitiveFormattableString : FormattableString, ISensitiveFormattable
	{
		/// <inheritdoc/>
		[PublicAPI]
		public static SensitiveFormattableString As([NotNull] FormattableString value)
		{
			// A value that is already this wrapper is returned as is rather than wrapped again.
			return value as SensitiveFormattableString ?? new SensitiveFormattableString(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SensitiveFormattableString"/> class
		/// </summary>
		/// <param name="formattableString">The formattable string to decorate</param>
		public SensitiveFormattableString(FormattableString formattableString) => _formattableString = formattableString;

		/// <inheritdoc/>
		public override int ArgumentCount => _formattableString.ArgumentCount;

		/// <inheritdoc/>
		public override string Format => _formattableString.Format;

		/// <inheritdoc/>
		public override object GetArgument(int index) => _formattableString.GetArgument(index);

		/// <inheritdoc/>
		public override object[] GetArguments() => _formattableString.GetArguments();

		/// <inheritdoc/>
		public override string ToString(IFormatProvider formatProvider) => _formattableString.ToString(formatProvider);

		/// <inheritdoc/>
		public string ToString(string format, IFormatProvider formatProvider, InformationSensitivity sensitivity)
		{
			// Becomes true once any argument is replaced; with zero arguments the loop never runs,
			// so the wrapped string is formatted unchanged.
			var stringCopied = false;
			var arguments = new object[_formattableString.ArgumentCount];

			for (var argument = 0; argument < _formattableString.ArgumentCount; argument++)
			{
				var original = _formattableString.GetArgument(argument);
				// Strings, and arguments whose sensitivity shares no flag with the requested one,
				// come back unchanged with copied false.
				var (copied, copy) = SensitiveInformation.Redact(original, sensitivity);

				stringCopied = stringCopied || copied;
				arguments[argument] = copy;
			}

			// Rebuilding keeps the original format text but substitutes the replacement arguments,
			// so only the redacted placeholders change.
			return stringCopied
				? FormattableStringFactory.Create(_formattableString.Format, arguments).ToString(formatProvider)
				: ToString(formatProvider);
		}

		/// <inheritdoc/>
		public InformationSensitivity Sensitivity => SensitiveInformation.GetSensitivity(_formattableString);

		private readonly FormattableString _formattableString;
	}
}
