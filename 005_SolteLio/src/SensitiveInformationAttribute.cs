using System;

namespace SolteLio
{
	/// <summary>
	/// An attribute that defines level of sensitivity of an information that the value possesses
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SensitiveInformationAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SensitiveInformationAttribute" /> class
		/// </summary>
		/// <param name="sensitivity">An instance of <see cref="InformationSensitivity"/> that represents sensitivity
		/// of the sensitive information that the instance that is marked with this attribute contains. An attribute
		/// marked with the <see cref="InformationSensitivity.None"/> must not be of a type that contains any sensitive
		/// information, nor should it potentially be ever redacted.</param>
		public SensitiveInformationAttribute(InformationSensitivity sensitivity) => Sensitivity = sensitivity;

		/// <summary>
		/// Gets the sensitivity of the sensitive information that the instance that is marked with this
		/// <see cref="Attribute" /> contains
		/// </summary>
		public InformationSensitivity Sensitivity { get; }
	}
}
