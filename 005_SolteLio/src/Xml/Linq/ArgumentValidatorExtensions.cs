using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace SolteLio.Xml.Linq
{
	#region Public Static Classes

	/// <summary>
	/// Defines extension methods for <see cref="Validation.ArgumentValidator" /> use by this assembly.
	/// </summary>
	public static class ArgumentValidatorExtensions
	{
		#region Public Static Methods

		/// <summary>
		/// Validates an element reference is not <b>null</b> and has the expected XML name.
		/// </summary>
		/// <param name="validator">The <see cref="Validation.ArgumentValidator" />.</param>
		/// <param name="name">The name of the parameter.</param>
		/// <param name="value">The reference to validate.</param>
		/// <param name="elementName">
		/// An <see cref="XName" /> to validate that <paramref name="value" /> has.
		/// </param>
		/// <returns>The original <paramref name="value" />.</returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="name" /> is <b>null</b>.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value" /> is <b>null</b>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="value" /> does not have XML name <paramref name="elementName" />.
		/// </exception>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static XElement IsNamed(this Validation.ArgumentValidator validator, String name,
			[Validation.ValidatedNotNull] XElement value, XName elementName)
		{
			// This null check comes before the name comparison, so a null value reports
			// ArgumentNullException instead of NullReferenceException.
			Validate.Argument.IsNotNull(name, value);

			// XName equality covers both namespace and local name. For example, an element "a" in
			// one namespace does not match "a" with no namespace, even though the local names are
			// the same.
			if (value.Name != elementName)
			{
				// The message includes the parameter name and the expected name in its text, and
				// the parameter name is also passed on for ArgumentException.ParamName.
				throw Validation.ArgumentValidator.CreateArgumentException(
					Culture.Current($"XElement '{name}' must have XML name '{elementName}'."), name);
			}

			return value;
		}

		/// <summary>
		/// Validates an attribute reference is not <b>null</b> and has the expected XML name.
		/// </summary>
		/// <param name="validator">The <see cref="Validation.ArgumentValidator" />.</param>
		/// <param name="name">The name of the parameter.</param>
		/// <param name="value">The reference to validate.</param>
		/// <param name="attributeName">
		/// An <see cref="XName" /> to validate that <paramref name="value" /> has.
		/// </param>
		/// <returns>The original <paramref name="value" />.</returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="name" /> is <b>null</b>.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value" /> is <b>null</b>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="value" /> does not have XML name <paramref name="attributeName" />.
		/// </exception>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static XAttribute IsNamed(this Validation.ArgumentValidator validator, String name,
			[Validation.ValidatedNotNull] XAttribute value, XName attributeName)
		{
			// This mirrors the element overload: the null check comes first, then a comparison of
			// the full namespace-qualified name.
			Validate.Argument.IsNotNull(name, value);

			if (value.Name != attributeName)
			{
				// A mismatch throws an ArgumentException rather than returning false, so callers
				// can validate and assign in one expression.
				throw Validation.ArgumentValidator.CreateArgumentException(
					Culture.Current($"XAttribute '{name}' must have XML name '{attributeName}'."), name);
			}

			return value;
		}

		#endregion
	}

	#endregion
}
