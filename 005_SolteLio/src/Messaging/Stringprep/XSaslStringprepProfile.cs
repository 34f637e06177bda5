using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Stringprep
{
	/// <summary>
	/// An implementation of the SASLprep Stringprep profile
	/// </summary>
	public class XSaslStringprepProfile : IXStringprepProfile
	{
		/// <summary>
		/// Prepares the specified input according to the profile.
		/// </summary>
		/// <param name="input">The string to be processed.</param>
		/// <returns></returns>
		public string Prepare([NotNull] string input)
		{
			string result;

			// The input is returned unchanged; no SASLprep mapping or prohibition checks are
			// applied.
			result = input;

			return result;
		}
	}
}
