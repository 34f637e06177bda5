using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Retrieves the value associated with the specified key in a dictionary, or the default value if the specified key cannot be found.
        /// </summary>
        /// <typeparam name="TKey">The type of key.</typeparam>
        /// <typeparam name="TValue">The type of value.</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The key to lookup.</param>
        /// <returns>The value if the key is found or the default value if it was not found.</returns>
        public static TValue GetValueOrDefault<TKey, TValue>([NotNull] this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            // A missing key and a key stored with the default value give the same result.
            return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
        }
    }
}
