using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Stringprep
{
	/// <summary>
	/// An implementation of the Resourceprep Stringprep profile
	/// </summary>
	public class XResourceprepProfile : IXStringprepProfile
	{
		/// <summary>
		/// Prepares the specified input according to the profile.
		/// </summary>
		/// <param name="input">The string to be processed.</param>
		/// <returns></returns>
		/// <exception cref="FormatException">Resourceprep failed. See inner exception for more information.</exception>
		public string Prepare([NotNull] string input)
		{
			string result;

			try
			{
				// The library exception is wrapped as FormatException, matching the other profiles
				// so callers need not reference the library.
				result = Gnu.Inet.Encoding.Stringprep.ResourcePrep(input);
			}
			catch (Gnu.Inet.Encoding.StringprepException e)
			{
				throw new FormatException("Resourceprep failed, see inner exception for more information.", e);
			}

			return result;
		}
	}
}
