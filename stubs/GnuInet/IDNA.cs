// Stand-in for Gnu.Inet.Encoding.IDNA (GNU libidn's .NET port): the ASCII form of a host label.
using System.Globalization;

namespace Gnu.Inet.Encoding
{
	public static class IDNA
	{
		public static string ToASCII(string input) => new IdnMapping().GetAscii(input);
	}
}
