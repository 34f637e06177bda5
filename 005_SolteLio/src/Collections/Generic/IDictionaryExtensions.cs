using System;
using System.Collections.Generic;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
	/// <summary>
	///     Provides extended functionality for <see cref="IDictionary{TKey,TValue}" /> instances.
	/// </summary>
	public static class IDictionaryExtensions
	{
		/// <summary>
		///     Adds a <see cref="KeyValuePair{TKey,TValue}" /> to an <see cref="IDictionary{TKey,TValue}" />.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The extended <see cref="IDictionary{TKey,TValue}" /> instance.</param>
		/// <param name="item">The <see cref="KeyValuePair{TKey,TValue}" /> to add to <paramref name="dictionary" />.</param>
		public static void Add<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			KeyValuePair<TKey, TValue> item)
		{
			// IDictionary.Add throws when the key already exists. This overload only unpacks the
			// pair and does not turn Add into an overwrite.
			dictionary.Add(item.Key, item.Value);
		}

		/// <summary>
		///     Adds multiple <see cref="KeyValuePair{TKey,TValue}" /> instances to an <see cref="IDictionary{TKey,TValue}" />.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The extended <see cref="IDictionary{TKey,TValue}" /> instance.</param>
		/// <param name="items">The <see cref="KeyValuePair{TKey,TValue}" /> instances to add to <paramref name="dictionary" />.</param>
		public static void Add<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			IEnumerable<KeyValuePair<TKey, TValue>> items)
		{
			// Pairs are added in enumeration order. A duplicate key makes Add throw, so pairs
			// added before it remain in the dictionary.
			items.ForEach(dictionary.Add);
		}

		/// <summary>
		///     Adds a <see cref="KeyValuePair{TKey,TValue}" /> with the provided key and value to the
		///     <see cref="IDictionary{TKey,TValue}" /> if it does not already exist, or updates a key/value pair in the
		///     <see cref="IDictionary{TKey,TValue}" /> if the key already exists.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="key">The <typeparamref name="TKey" /> of the element to add or update.</param>
		/// <param name="addValueFactory">
		///     The <see cref="Func{T,TResult}" /> used to generate a value for an absent key.
		///     The key is the argument.
		/// </param>
		/// <param name="updateValueFactory">
		///     The <see cref="Func{T,TResult}" /> used to generate a new value for an existing key.
		///     The key is the first argument, the current value is the second.
		/// </param>
		/// <returns>The final value for <paramref name="key" />.</returns>
		public static TValue AddOrUpdate<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			TKey key,
			[NotNull] Func<TKey, TValue> addValueFactory,
			[NotNull] Func<TKey, TValue, TValue> updateValueFactory)
		{
			TValue retVal;

			// The factory runs before anything is written. If it throws, the dictionary is left
			// unchanged.
			if (dictionary.TryGetValue(key, out retVal))
			{
				retVal = updateValueFactory(key, retVal);
			}
			else
			{
				retVal = addValueFactory(key);
			}

			// The indexer both inserts and overwrites, so one write covers both branches. The
			// value returned is exactly the value stored.
			dictionary[key] = retVal;
			return retVal;
		}

		/// <summary>
		///     Adds a <see cref="KeyValuePair{TKey,TValue}" /> with the provided key and value to the
		///     <see cref="IDictionary{TKey,TValue}" /> if it does not already exist, or updates a key/value pair in the
		///     <see cref="IDictionary{TKey,TValue}" /> if the key already exists.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="key">The key of the element to add or update.</param>
		/// <param name="addValue">The value to add if the <paramref name="key" /> does not already exist.</param>
		/// <param name="updateValueFactory">
		///     The <see cref="Func{T,TResult}" /> used to generate a new value for an existing key.
		///     The key is the first argument, the current value is the second.
		/// </param>
		/// <returns>The final value for <paramref name="key" />.</returns>
		public static TValue AddOrUpdate<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			TKey key,
			TValue addValue,
			[NotNull] Func<TKey, TValue, TValue> updateValueFactory)
		{
			TValue retVal;

			// The add value is stored as given. The update factory runs only when the key is
			// already present.
			if (dictionary.TryGetValue(key, out retVal))
			{
				retVal = updateValueFactory(key, retVal);
			}
			else
			{
				retVal = addValue;
			}

			dictionary[key] = retVal;
			return retVal;
		}

		/// <summary>
		///     Deeply clones the contents of a <see cref="IDictionary{TKey,TValue}" /> instance.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to be deeply cloned.</param>
		/// <param name="deepCloningFunction">The deep cloning function to be used by the method.</param>
		/// <returns>A deeply cloned copy of <paramref name="dictionary" />.</returns>
		public static Dictionary<TKey, TValue> DeepClone<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			[NotNull] Func<KeyValuePair<TKey, TValue>, KeyValuePair<TKey, TValue>>
				deepCloningFunction)
		{
			// The copy always uses the default key comparer, not the source's comparer. The result
			// is always a new Dictionary, whatever the source implementation is.
			var retVal = new Dictionary<TKey, TValue>();
			foreach (KeyValuePair<TKey, TValue> kp in dictionary)
			{
				// The cloning function may change keys. If two cloned pairs share a key, Add
				// throws and the partial copy is discarded.
				retVal.Add(deepCloningFunction(kp));
			}

			return retVal;
		}

		/// <summary>
		///     Gets the value of an existing key, or adds a default value and then returns that value in the
		///     <see cref="IDictionary{TKey,TValue}" /> if
		///     the key does not already exist.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="key">The key for which to retrieve the value.</param>
		/// <param name="valueFunction">A <see cref="Func{TResult}" /> that provides the value to add (if necessary).</param>
		/// <returns>
		///     Returns the existing value if the key already exists, or adds a key/value pair to the
		///     <see cref="IDictionary{TKey,TValue}" /> and returns the
		///     new value if the key does not exist.
		/// </returns>
		public static TValue GetOrAdd<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			TKey key,
			[NotNull] Func<TKey, TValue> valueFunction)
		{
			TValue retVal;
			if (dictionary.TryGetValue(key, out retVal))
			{
				return retVal;
			}

			// The factory is only called for an absent key. An exception from it leaves the
			// dictionary unchanged.
			var newValue = valueFunction(key);
			// The lookup is repeated because the factory may have added the key itself. In that
			// case the stored value wins and newValue is discarded.
			if (dictionary.TryGetValue(key, out retVal))
			{
				return retVal;
			}

			dictionary.Add(key, newValue);
			return newValue;
		}

		/// <summary>
		///     Gets the value of an existing key, or adds the value and returns the <typeparamref name="TValue" /> in the
		///     <see cref="IDictionary{TKey,TValue}" /> if
		///     the key does not already exist.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="key">The key for which to retrieve the value.</param>
		/// <param name="value">A value to add, if necessary.</param>
		/// <returns>
		///     Returns the existing value if the key already exists, or adds a key/value pair to the
		///     <see cref="IDictionary{TKey,TValue}" /> and returns the
		///     new value if the key does not exist.
		/// </returns>
		public static TValue GetOrAdd<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			TKey key,
			TValue value)
		{
			TValue retVal;
			// The supplied value is evaluated by the caller even when the key exists. It is only
			// stored when the key is absent.
			if (dictionary.TryGetValue(key, out retVal))
			{
				return retVal;
			}

			dictionary.Add(key, value);
			return value;
		}

		/// <summary>
		///     Gets the value for a supplied key from an <see cref="IDictionary{TKey,TValue}" />, or returns the
		///     default value for a <typeparamref name="TValue" /> if the key
		///     does not exist in the <see cref="IDictionary{TKey,TValue}" />.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="key">The key to look for..</param>
		/// <returns>Returns the value of a key if found, or a default value.</returns>
		public static TValue GetValueOrDefault<TKey, TValue>([NotNull] this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			TValue retVal;
			if (!dictionary.TryGetValue(key, out retVal))
			{
				// When the key is absent, nothing is added to the dictionary, and null or zero is
				// returned depending on TValue. A stored default value therefore cannot be told
				// apart from a missing key.
				retVal = default(TValue);
			}

			return retVal;
		}

		/// <summary>
		///     Removes all keys in a <see cref="IDictionary{TKey,TValue}" /> with a matching value.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="value">The value to look for.</param>
		/// <returns>Returns <see langword="true" /> if and only if an item is removed, otherwise <see langword="false" />.</returns>
		public static bool RemoveValue<TKey, TValue>([NotNull] this IDictionary<TKey, TValue> dictionary, TValue value)
		{
			// We can't modify elements in a dictionary while in a foreach loop, so
			// we use a List<T> to keep the keys.  We can then remove them in a
			// separate step.
			var keysToRemove = new List<TKey>();
			// Values are matched with the default equality comparer for TValue, so null matches
			// stored nulls. Every matching key is collected, not only the first.
			foreach (KeyValuePair<TKey, TValue> kp in dictionary)
			{
				if (EqualityComparer<TValue>.Default.Equals(kp.Value, value))
				{
					keysToRemove.Add(kp.Key);
				}
			}

			foreach (var key in keysToRemove)
			{
				dictionary.Remove(key);
			}

			// True means at least one key was removed. An empty dictionary or a value with no
			// matches gives false.
			return keysToRemove.Count > 0;
		}

		/// <summary>
		///     Tries to add a key/value pair to the <see cref="IDictionary{TKey,TValue}" />.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="key">The key to look for..</param>
		/// <param name="value">The value that was added.</param>
		/// <returns>Returns <see langword="true" /> if and only if an item is added, otherwise <see langword="false" />.</returns>
		public static bool TryAdd<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			TKey key,
			TValue value)
		{
			// The check and the add are two separate calls with no locking. A key added by another
			// thread in between makes Add throw instead of returning false.
			if (dictionary.ContainsKey(key))
			{
				return false;
			}

			dictionary.Add(key, value);
			return true;
		}

		/// <summary>
		///     Attempts to remove an item from the dictionary and get access to the value that was removed.
		/// </summary>
		/// <typeparam name="TKey">The type of key.</typeparam>
		/// <typeparam name="TValue">The type of value.</typeparam>
		/// <param name="dictionary">The <see cref="IDictionary{TKey,TValue}" /> to operate against.</param>
		/// <param name="key">The key to look for..</param>
		/// <param name="value">The value that was removed.</param>
		/// <returns>Returns <see langword="true" /> if and only if an item is removed, otherwise <see langword="false" />.</returns>
		public static bool TryRemove<TKey, TValue>(
			[NotNull] this IDictionary<TKey, TValue> dictionary,
			TKey key,
			out TValue value)
		{
			// On failure, value is left as whatever TryGetValue set it to, which is the type's
			// default for standard dictionaries.
			if (!dictionary.TryGetValue(key, out value))
			{
				return false;
			}

			// The value is read before the key is removed, so the caller still receives it after
			// removal.
			dictionary.Remove(key);
			return true;
		}
	}
}
