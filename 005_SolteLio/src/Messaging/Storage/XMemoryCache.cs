/*
 * In-memory XCache that keeps elements in a ConcurrentDictionary keyed by string, so the Core
 * methods can be called from several threads. Every operation runs synchronously and returns a
 * task that has already completed. XMemoryCacheProvider creates a new, separate XMemoryCache on
 * each CreateCore call, so the caches it creates never share entries.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Threading.Tasks;
using SolteLio.Validation;

namespace SolteLio.Messaging.Storage
{
    public class XMemoryCache : XCache
    {
        readonly ConcurrentDictionary<string, XElement> _values = new();

        protected override Task AddOrUpdateAsyncCore([NotEmpty] string key, [NotNull] XElement value, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNotNull(key);
            Validate.Argument.IsNotNull(value);

            // Assigning through the indexer adds the key or overwrites it, so the last write for a
            // key wins.
            _values[key] = value;

            return Task.CompletedTask;
        }

        protected override Task ClearAsyncCore(AsyncOptions asyncOptions)
        {
            _values.Clear();

            return Task.CompletedTask;
        }

        protected override Task<IEnumerable<KeyValuePair<string, XElement>>> FindAllAsyncCore(AsyncOptions asyncOptions)
        {
            // Returns the dictionary itself, not a copy. Enumerating it later shows the entries as
            // they are at that time.
            return Task.FromResult<IEnumerable<KeyValuePair<string, XElement>>>(_values);
        }

        protected override Task<XElement> FindAsyncCore([NotEmpty] string key, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNotNull(key);

            // A missing key gives a completed task holding null; it does not throw.
            return _values.TryGetValue(key, out var value)
                ? Task.FromResult(value)
                : Task.FromResult<XElement>(null);
        }

        protected override Task RemoveAsyncCore([NotEmpty] string key, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNotNull(key);

            // Removing a key that is not present does nothing.
            _values.TryRemove(key, out _);

            return Task.CompletedTask;
        }

        protected override Task ResetAsyncCore([NotNull] IEnumerable<KeyValuePair<string, XElement>> values, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNotNull(values);

            // ClearAsyncCore finishes synchronously, so its task need not be awaited. If values
            // repeats a key, the later pair wins.
            ClearAsyncCore(asyncOptions);

            foreach (var kvp in values)
                _values[kvp.Key] = kvp.Value;

            return Task.CompletedTask;
        }
    }

    public class XMemoryCacheProvider : XCacheProvider
    {
        protected override IXCache CreateCore(XName name)
        {
            return new XMemoryCache();
        }
    }
}
