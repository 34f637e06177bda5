using PostSharp.Patterns.Contracts;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace SolteLio.Collections.Concurrent
{
    /// <summary>
    /// The extensions for the <see cref="ConcurrentDictionary{TKey,TValue}"/>.
    /// </summary>
    public static class ConcurrentDictionaryExtensions
    {
        /// <summary>
        /// Adds the specified key and value to the <paramref name="dictionary"/>.
        /// </summary>
        /// <remarks>
        /// The operation is atomic. It throws an exception if the <paramref name="key"/> already exists.
        /// </remarks>
        /// <typeparam name="TKey">The type of the keys.</typeparam>
        /// <typeparam name="TValue">The type of the values.</typeparam>
        /// <param name="dictionary">The dictionary to which the add operation should be applied.</param>
        /// <param name="key">The key which should be added.</param>
        /// <param name="value">The value which should be added.</param>
        /// <exception cref="System.OverflowException">The dictionary already contains the maximum number of elements (<see cref="int.MaxValue"/>).</exception>
        /// <exception cref="System.ArgumentNullException">
        /// The argument is <see langword="null"/>.
        /// </exception>
        public static void Add<TKey, TValue>([NotNull] this ConcurrentDictionary<TKey, TValue> dictionary, TKey key, TValue value)
            => ((IDictionary<TKey, TValue>)dictionary).Add(key, value);

        /// <summary>
        /// Adds the specified key and value to the <paramref name="dictionary"/>.
        /// </summary>
        /// <remarks>
        /// The operation is atomic. It replace a value if the <paramref name="key"/> already exists.
        /// </remarks>
        /// <typeparam name="TKey">The type of the keys.</typeparam>
        /// <typeparam name="TValue">The type of the values.</typeparam>
        /// <param name="dictionary">The dictionary to which the add operation should be applied.</param>
        /// <param name="key">The key which should be added.</param>
        /// <param name="value">The value which should be added.</param>
        /// <exception cref="System.OverflowException">The dictionary already contains the maximum number of elements (<see cref="int.MaxValue"/>).</exception>
        /// <exception cref="System.ArgumentNullException">
        /// The argument is <see langword="null"/>.
        /// </exception>
        public static void AddOrReplace<TKey, TValue>([NotNull] this ConcurrentDictionary<TKey, TValue> dictionary, TKey key, TValue value)
            => dictionary.AddOrUpdate(key, value, (_, __) => value);

        /// <summary>
        /// Adds a key value pair to the dictionary if the key does not already exist.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys.</typeparam>
        /// <typeparam name="TValue">The type of the values.</typeparam>
        /// <param name="dictionary">The dictionary to which the add operation should be applied.</param>
        /// <param name="key">The key which should be added.</param>
        /// <param name="valueFactory">The value factory which should be used when adding the key value pair.</param>
        /// <returns>The value.</returns>
        /// <exception cref="System.OverflowException">The dictionary already contains the maximum number of elements (<see cref="int.MaxValue"/>).</exception>
        /// <exception cref="System.ArgumentNullException">
        /// The argument is <see langword="null"/>.
        /// </exception>
        public static TValue GetOrAddSafe<TKey, TValue>([NotNull] this ConcurrentDictionary<TKey, TValue> dictionary, TKey key, System.Func<TKey, TValue> valueFactory)
        where TValue : System.IDisposable
        {
            // This fast path avoids calling the factory, and creating a throwaway disposable, when
            // the key already exists.
            if (dictionary.TryGetValue(key, out var result))
            {
                return result;
            }

            // Two threads can both reach this point for the same key, so the factory may run more
            // than once; only one result is kept.
            result = valueFactory(key);
            // GetOrAdd returns whichever value was stored first, which may come from another
            // thread rather than from this call.
            TValue existing = dictionary.GetOrAdd(key, result);

            // Reference equality is used because the question is whether this call's own instance
            // was stored, not whether two values are equal.
            if (!ReferenceEquals(result, existing))
            {
                // The losing instance is never stored and never returned, so it is disposed here.
                // The null check covers a factory that returns null.
                result?.Dispose();
            }

            // Every caller for the same key gets the single stored instance. Example: threads A
            // and B both create a value; B's insert wins, so A disposes its own value and returns
            // B's.
            return existing;
        }

        /// <summary>
        /// Gets the value which is mapped to the <paramref name="key"/>.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys.</typeparam>
        /// <typeparam name="TValue">The type of the values.</typeparam>
        /// <param name="dictionary">The dictionary to which the get operation should be applied.</param>
        /// <param name="key">The key which should be get.</param>
        /// <returns>The value mapped to the <paramref name="key"/> or <see langword="default"/> if the <paramref name="key"/> does not exist in the <paramref name="dictionary"/>.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// The argument is <see langword="null"/>.
        /// </exception>
        public static TValue GetValueOrDefault<TKey, TValue>([NotNull] this ConcurrentDictionary<TKey, TValue> dictionary, TKey key)
            => dictionary.TryGetValue(key, out var result)
            ? result
            : default;

        /// <summary>
        /// Removes the specified item from the dictionary.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys.</typeparam>
        /// <typeparam name="TValue">The type of the values.</typeparam>
        /// <param name="dictionary">The dictionary to which the remove operation should be applied.</param>
        /// <param name="key">The key which should be removed.</param>
        /// <exception cref="System.ArgumentNullException">
        /// The argument is <see langword="null"/>.
        /// </exception>
        public static bool Remove<TKey, TValue>([NotNull] this ConcurrentDictionary<TKey, TValue> dictionary, TKey key)
            => ((IDictionary<TKey, TValue>)dictionary).Remove(key);
    }
}
