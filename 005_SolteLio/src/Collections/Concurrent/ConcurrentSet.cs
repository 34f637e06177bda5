using PostSharp.Patterns.Contracts;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace SolteLio.Collections.Concurrent
{
    /// <summary>
    /// Represents a thread-safe collection of unique elements.
    /// </summary>
    /// <typeparam name="T">The type of the elements in the set.</typeparam>
    public sealed class ConcurrentSet<T>
        : IEnumerable<T>
    {
        /// <summary>
        /// The value.
        /// </summary>
        private readonly ConcurrentDictionary<T, T> _dictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConcurrentSet{T}"/> class.
        /// </summary>
        public ConcurrentSet()
            : this(Enumerable.Empty<T>(), EqualityComparer<T>.Default)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConcurrentSet{T}"/> class.
        /// </summary>
        /// <param name="collection">
        /// The collection from which the elements are copied to the set.
        /// </param>
        public ConcurrentSet(IEnumerable<T> collection)
            : this(collection, EqualityComparer<T>.Default)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConcurrentSet{T}"/> class.
        /// </summary>
        /// <param name="comparer">
        /// The element comparer that is used when comparing elements for set equality and when hashing elements.
        /// </param>
        public ConcurrentSet(IEqualityComparer<T> comparer)
            : this(Enumerable.Empty<T>(), comparer)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConcurrentSet{T}"/> class.
        /// </summary>
        /// <param name="collection">
        /// The collection from which the elements are copied to the set.
        /// </param>
        /// <param name="comparer">
        /// The element comparer that is used when comparing elements for set equality and when hashing elements.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// The argument is <see langword="null"/>.
        /// </exception>
        public ConcurrentSet([NotNull] IEnumerable<T> collection, [NotNull] IEqualityComparer<T> comparer)
            => _dictionary = new ConcurrentDictionary<T, T>(collection.Select(x => new KeyValuePair<T, T>(x, x)), comparer);

        /// <inheritdoc/>
        public int Count
            => _dictionary.Values.Count;

        /// <summary>
        /// Removes all elements from the set.
        /// </summary>
        public void Clear()
            => _dictionary.Clear();

        /// <summary>
        /// Determines whether a the set contains a specific value.
        /// </summary>
        /// <param name="item">
        /// The item to seacrh for.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the specified <paramref name="item"/> is found in the set; otherwise, <see langword="false"/>.
        /// </returns>
        public bool Contains(T item)
            => _dictionary.ContainsKey(item);

        /// <summary>
        /// Adds the specified element to the set.
        /// </summary>
        /// <param name="item">
        /// The item to be added.
        /// </param>
        public void Add(T item)
            => _dictionary.TryAdd(item, item);

        /// <summary>
        /// Attempts to add the specified element to the set.
        /// </summary>
        /// <param name="item">
        /// The item to be added.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the element was added; otherwise <see langword="false"/>.
        /// </returns>
        public bool TryAdd(T item)
            => _dictionary.TryAdd(item, item);

        /// <summary>
        /// Removes the specified element from the set.
        /// </summary>
        /// <param name="item">
        /// The item to be removed.
        /// </param>
        public void Remove(T item)
            => _dictionary.TryRemove(item, out item);

        /// <summary>
        /// Attempts to remove the specified element from the set.
        /// </summary>
        /// <param name="item">
        /// The item to be removed.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the element was removed; otherwise <see langword="false"/>.
        /// </returns>
        public bool TryRemove(T item)
            => _dictionary.TryRemove(item, out item);

        #region IEnumerable<T> Impl

        /// <inheritdoc/>
        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        /// <inheritdoc/>
        public IEnumerator<T> GetEnumerator()
            => _dictionary.Keys.GetEnumerator();

        #endregion
    }
}
