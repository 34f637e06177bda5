using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Storage
{
    /// <summary>
    /// Implemented by an object that stores and retrieves state values from a samll storage.
    /// </summary>
    public interface IXCache : IDisposable
    {
        /// <summary>
        /// Gets an observable that transmits the changes made to the cache.
        /// </summary>
        IObservable<XCacheChange> CacheChanged { get; }

        /// <summary>
        /// Adds the specified value if it doesn't already exist in the cache, otherwise updates it.
        /// </summary>
        /// <param name="key">Key which represents identity of the stored element.</param>
        /// <param name="value">Element to be stored.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task AddOrUpdateAsync([NotEmpty]string key, [NotNull]XElement value, AsyncOptions asyncOptions);

        /// <summary>
        /// Removes all of key-value pairs from the cache.
        /// </summary>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task ClearAsync(AsyncOptions asyncOptions);

        /// <summary>
        /// Returns a task that finds all key-value pairs from the cache.
        /// </summary>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A collection of key-value pairs to which the task result will be set.</returns>
        Task<IEnumerable<KeyValuePair<string, XElement>>> FindAllAsync(AsyncOptions asyncOptions);

        /// <summary>
        /// Returns a task that finds the value associated with the specified key.
        /// </summary>
        /// <param name="key">Key used to search the cache.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A value to which the task result will be set.</returns>
        Task<XElement> FindAsync([NotEmpty]string key, AsyncOptions asyncOptions);

        /// <summary>
        /// Removes the value with the given key.
        /// </summary>
        /// <param name="key">Key which represents the element to be removed.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task RemoveAsync([NotEmpty]string key, AsyncOptions asyncOptions);

        /// <summary>
        /// Clears the cache and adds the specified key-value pairs.
        /// </summary>
        /// <param name="values">The sequence of key-value pairs to add.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task ResetAsync([NotNull]IEnumerable<KeyValuePair<string, XElement>> values, AsyncOptions asyncOptions);
    }
}
