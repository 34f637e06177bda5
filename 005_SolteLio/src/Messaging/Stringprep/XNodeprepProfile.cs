using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Stringprep
{
	/// <summary>
	/// An implementation of the Nodeprep Stringprep profile
	/// </summary>
	public class XNodeprepProfile : IXStringprepProfile
	{
		/// <summary>
		/// Prepares the specified input according to the profile.
		/// </summary>
		/// <param name="input">The string to be processed.</param>
		/// <returns></returns>
		/// <exception cref="FormatException">Nodeprep failed. See inner exception for more information.</exception>
		public string Prepare([NotNull] string input)
		{
			string result;

			try
			{
				// Stringprep exceptions become FormatException, keeping the library exception as
				// the inner exception for diagnosis.
				result = Gnu.Inet.Encoding.Stringprep.NodePrep(input);
			}
			catch (Gnu.Inet.Encoding.StringprepException e)
			{
				throw new FormatException("Nodeprep failed, see inner exception for more information.", e);
			}

			return result;
		}
	}
}
