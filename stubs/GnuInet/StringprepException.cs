// Stand-in for Gnu.Inet.Encoding.StringprepException (GNU libidn's .NET port): thrown when a profile refuses its input.
using System;

namespace Gnu.Inet.Encoding
{
	public class StringprepException : Exception
	{
		public StringprepException(string message) : base(message)
		{
		}
	}
}
