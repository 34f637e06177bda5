namespace SolteLio.Messaging.Modules.Tags.Domain
{
    using System.Linq;

    using SolteLio.Messaging.Modules.Tags.Protocol;

    using PostSharp.Patterns.Contracts;

    public static class TagParser
    {
        /// <summary>
        ///     The initial character of a namespace must consist of <a href="http://www.w3.org/TR/REC-xml/#NT-NameStartChar">
        ///         NameStartChar
        ///     </a> minus 
        ///     <code>":" | [A-Z] | "_" | [a-z]</code>.
        /// </summary>
        public static bool IsValidInitialNamespaceCharacter(char c)
        {
            // Not called by TryParseInto, so a digit-first namespace like "1a" still parses.
            return (c >= 'a' && c <= 'z') || c >= 'A' && c <= 'Z';
        }

        /// <summary>
        ///     The initial character of a predicate must consist of <a href="http://www.w3.org/TR/REC-xml/#NT-NameStartChar">
        ///         NameStartChar
        ///     </a> minus 
        ///     <code>":" | [A-Z] | "_" | [a-z]</code>.
        /// </summary>
        public static bool IsValidInitialPredicateCharacter(char c)
        {
            return (c >= 'a' && c <= 'z') || c >= 'A' && c <= 'Z';
        }

        /// <summary>
        ///     From <a href="http://www.w3.org/TR/REC-xml/#NT-NameStartChar">NameStartChar</a> minus <code>":"</code>
        ///     .
        /// </summary>
        public static bool IsValidName(string s)
        {
            return !string.IsNullOrEmpty(s) && s.All(IsValidNameCharacter);
        }

        /// <summary>
        ///     From <a href="http://www.w3.org/TR/REC-xml/#NT-NameStartChar">NameStartChar</a> minus <code>":"</code>
        ///     .
        /// </summary>
        public static bool IsValidNameCharacter(char c)
        {
            // Only ASCII letters, digits and underscore are accepted; '-' and '.' are rejected.
            return c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '_';
        }

        /// <summary>
        ///     From <a href="http://www.w3.org/TR/REC-xml/#NT-NameStartChar">NameStartChar</a> minus the
        ///     <code>NameChar</code>.
        /// </summary>
        public static bool IsValidNamespace(string s)
        {
            return !string.IsNullOrEmpty(s) && s.All(IsValidNamespaceCharacter);
        }

        /// <summary>
        ///     From <a href="http://www.w3.org/TR/REC-xml/#NT-NameStartChar">NameStartChar</a> minus the
        ///     <code>NameChar</code>.
        /// </summary>
        public static bool IsValidNamespaceCharacter(char c)
        {
            return c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '_';
        }

        /// <summary>   Query if the character is a valid operator character. </summary>
        public static bool IsValidOperator(char c)
        {
            return c == XTag.RequiredOperator || c == XTag.NotOperator;
        }

        /// <summary>   Query if the string is a valid value. </summary>
        public static bool IsValidValue(string s)
        {
            // Any value is accepted, including an empty one, which acts as a wildcard.
            return true;
        }

        /// <summary>   Attempts to parse a tag into the given output. </summary>
        /// <param name="tag">      The tag. </param>
        /// <param name="op">       [out] The operator. </param>
        /// <param name="ns">       [out] The namespace. </param>
        /// <param name="name">     [out] The name. </param>
        /// <param name="value">    [out] The value. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public static bool TryParseInto([NotEmpty] string tag, out char op, out string ns, out string name, out string value)
        {
            op = '\0';
            ns = null;
            name = null;
            value = null;

            // Only the first ':' and '=' count, so in "a:b=c=d" the value is "c=d" and a ':' after
            // '=' is left in the value.
            var start = tag.IndexOfOrdinal(':');
            var end = tag.IndexOfOrdinal('=');

            // The shortest possible tag is "a:b=", with ':' at index 1 or later and '=' at index 3
            // or later; a ':' after '=' is rejected.
            if (start < 1 || end < 3 || start > end)
            {
                return false;
            }

            var aOp = IsValidOperator(tag[0]) ? tag[0] : XTag.NullOperator;
            // With an operator the namespace starts after it: for "*a:b=c" start is 2, giving ns
            // "a".
            var aNs = tag.Substring(aOp == XTag.NullOperator ? 0 : 1, aOp == XTag.NullOperator ? start : start - 1);
            var aName = tag.Substring(start + 1, end - (start + 1));
            // The value may be empty, for example "a:b=" gives "".
            var aValue = tag.Substring(end + 1);

            // This also rejects an empty name or namespace, such as "*:b=c" or "ab:=c".
            if (!IsValidNamespace(aNs) || !IsValidName(aName))
            {
                return false;
            }

            op = aOp;
            ns = aNs;
            name = aName;
            value = aValue;
            return true;
        }
    }
}
