using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Stringprep
{
	/// <summary>
	/// An implementation of the Nameprep Stringprep profile
	/// </summary>
	public class XNameprepProfile : IXStringprepProfile
	{
		/// <summary>
		/// Prepares the specified input according to the profile.
		/// </summary>
		/// <param name="input">The string to be processed.</param>
		/// <returns></returns>
		/// <exception cref="FormatException">Nameprep failed. See inner exception for more information.</exception>
		public string Prepare([NotNull] string input)
		{
			string result;

			try
			{
				// Library failures are rewrapped as FormatException so callers handle one
				// exception type across all profiles.
				result = Gnu.Inet.Encoding.Stringprep.NamePrep(input);
			}
			catch (Gnu.Inet.Encoding.StringprepException e)
			{
				throw new FormatException("Nameprep failed, see inner exception for more information.", e);
			}

			return result;
		}
	}
}
