// Stand-in for Gnu.Inet.Encoding.Stringprep (GNU libidn's .NET port): the nodeprep, nameprep and resourceprep profiles as the messaging ids call them.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Gnu.Inet.Encoding
{
	public static class Stringprep
	{
		// Characters nodeprep refuses on top of the common ones.
		private const string NodeProhibited = "\"&'/:<>@";

		// Characters every profile maps to nothing (soft hyphen, joiners, variation selectors...).
		private static bool MapsToNothing(char c) =>
			c == '\u00AD' || c == '\u034F' || c == '\u1806' || (c >= '\u180B' && c <= '\u180D') ||
			(c >= '\u200B' && c <= '\u200D') || c == '\u2060' || (c >= '\uFE00' && c <= '\uFE0F') || c == '\uFEFF';

		public static string NamePrep(string input) => Prepare(input, true, "", false);

		public static string NodePrep(string input) => Prepare(input, true, NodeProhibited, false);

		public static string ResourcePrep(string input) => Prepare(input, false, "", true);

		private static string Prepare(string input, bool caseFold, string prohibited, bool allowAsciiSpace)
		{
			if (input == null)
				throw new ArgumentNullException(nameof(input));
			var mapped = new string(input.Where(c => !MapsToNothing(c)).ToArray());
			if (caseFold)
				mapped = mapped.ToLowerInvariant();
			var output = mapped.Normalize(NormalizationForm.FormKC);
			foreach (var c in output)
			{
				var category = char.GetUnicodeCategory(c);
				var space = c == ' ' ? !allowAsciiSpace : char.IsWhiteSpace(c);
				if (space || char.IsControl(c) || prohibited.IndexOf(c) >= 0 ||
					category == UnicodeCategory.PrivateUse ||
					category == UnicodeCategory.OtherNotAssigned || (c >= '\uFFF9' && c <= '\uFFFD'))
					throw new StringprepException($"Prohibited character U+{(int)c:X4} in '{input}'.");
			}
			return output;
		}
	}
}
