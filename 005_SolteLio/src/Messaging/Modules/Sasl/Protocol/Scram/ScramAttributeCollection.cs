/*
 * Parses comma-separated SCRAM attributes into a map from one-character key to raw string value,
 * with no unescaping or type conversion.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    using System;
    using System.Collections.Generic;
    using PostSharp.Patterns.Contracts;

    public class ScramAttributeCollection
    {
        private const char AttributeSeparator = ',';

        private readonly Dictionary<char, string> _dictionary;

        public bool ContainsKey(char key)
        {
            return this._dictionary.ContainsKey(key);
        }

        public static bool TryParse([NotNull] string input, out ScramAttributeCollection value)
        {
            var dictionary = new Dictionary<char, string>();

            // Splitting on every comma means a value cannot contain one; empty entries such as the
            // one between ",," are dropped.
            string[] attributeStrings = input.Split(new[] { AttributeSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string attributeString in attributeStrings)
            {
                // Any entry of two or more characters must have '=' as its second character, or
                // the whole parse fails.
                if (attributeString.Length >= 2 && attributeString[1] != '=')
                {
                    value = null;
                    return false;
                }

                // A lone character maps to null, "x=" maps to an empty string, and longer entries
                // keep all text after the first '=', so "s=abc==" gives "abc==".
                if (attributeString.Length == 1)
                {
                    // Later duplicates overwrite earlier ones: "n,,n=user,r=xyz" leaves 'n' mapped
                    // to "user" and 'r' to "xyz".
                    dictionary[attributeString[0]] = null;
                }
                else if (attributeString.Length == 2)
                {
                    dictionary[attributeString[0]] = string.Empty;
                }
                else
                {
                    dictionary[attributeString[0]] = attributeString.Substring(2);
                }
            }

            // An empty input yields an empty collection and still returns true.
            value = new ScramAttributeCollection(dictionary);
            return true;
        }

        private ScramAttributeCollection(Dictionary<char, string> dictionary)
        {
            this._dictionary = dictionary;
        }

        public bool TryGetValue(char key, out string value)
        {
            return this._dictionary.TryGetValue(key, out value);
        }
    }
}
