/*
 * Turns paging positions into string tokens. A single index becomes an invariant-culture number,
 * and two tokens are wrapped into one anchored pair that Split takes apart again. Because Split
 * tracks anchor depth, a joined token may itself hold joined tokens, so levels can nest.
 */
using System;
using System.Globalization;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public static class ContinuationTokens
    {
        public const string LegacySeparator = "|";

        public const char LeftAnchor = '˂'; // U+02C2
        public const char RightAnchor = '˃'; // U+02C3
        public const char Separator = 'ǀ'; // U+01c0

        public static string IndexToToken([GreaterThanOrEqualTo(0)] int index)
        {
            return index.ToStringInvariant();
        }

        public static int TokenToIndex(string token)
        {
            // A null token means starting from index 0.
            return token == null ? 0 : token.To(x => int.Parse(x, CultureInfo.InvariantCulture));
        }

        public static string Join([NotNull] string myToken, [NotNull] string innerToken)
        {
            return
                LeftAnchor + myToken +
                Separator + innerToken +
                RightAnchor;
        }

        public static (string My, string Inner) Split(string token)
        {
            if (token == null)
            {
                return (null, null);
            }

            // A token that does not open with the left anchor is read as the older "my|inner"
            // form.
            if (token[0] != LeftAnchor)
            {
                // Legacy format without anchors
                return (token.Before(LegacySeparator, StringComparison.Ordinal), token.After(LegacySeparator, StringComparison.Ordinal));
            }

            // Depth counts the anchors opened after the outer one, so separators inside nested
            // pairs are skipped.
            var nestLevel = 0;

            // First pass, look for top level token
            foreach (var (chr, index) in token.WithIndex().Skip(1))
            {
                if (chr == LeftAnchor)
                {
                    ++nestLevel;
                    continue;
                }

                if (chr == RightAnchor)
                {
                    --nestLevel;
                    continue;
                }

                if (chr == Separator && nestLevel == 0)
                {
                    // For "˂5ǀ7˃" the separator is at index 2. That gives my "5" (from 1, length
                    // 1) and inner "7" (from 3, dropping the closing anchor).
                    var myToken = token.Substring(1, index - 1);
                    var innerToken = token.Substring(index + 1, token.Length - index - 1 - 1);
                    return (myToken, innerToken);
                }
            }

            // Reached when no separator appears at depth zero.
            throw new FormatException("Unexpected token format for token: " + token);
        }
    }
}
