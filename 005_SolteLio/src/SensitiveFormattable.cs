using System;
using JetBrains.Annotations;

namespace SolteLio
{
	/// <summary>
	/// Implements <see cref="IFormattable"/> and <see cref="ISensitiveFormattable"/> interfaces
	/// </summary>
	public abstract class SensitiveFormattable : Formattable, ISensitiveFormattable
	{
		/// <inheritdoc/>
		/// <remarks>
		/// Calls the overriding <see cref="ToString(string, IFormatProvider, InformationSensitivity)"/> method with
		/// the same <paramref name="format"/> and <paramref name="formatProvider"/>, but a sensitivity of
		/// <see cref="InformationSensitivity.None"/>
		/// </remarks>
		[PublicAPI]
		public override string ToString(string format, IFormatProvider formatProvider) =>
			ToString(format, formatProvider, InformationSensitivity.None);

		/// <inheritdoc/>
		public abstract string ToString(string format, IFormatProvider formatProvider, InformationSensitivity sensitivity);

		/// <inheritdoc/>
		[PublicAPI]
		public abstract InformationSensitivity Sensitivity { get; }
	}
}
