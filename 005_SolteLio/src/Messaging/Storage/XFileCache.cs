using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Storage
{
    /// <summary>Represents a cache built on top of the file system.</summary>
    public class XFileCache : XCache
    {
        /// <summary>Gets the file extension used for cached value.</summary>
        public const string ValueExtension = ".value";

        /// <summary>
        /// Guards _basePath and every file operation, so that a write, read, removal or reset never
        /// sees the base folder change halfway through.
        /// </summary>
        private readonly object _syncRoot;
        private string _basePath;

        /// <summary>Initializes a new instance of the <see cref="XFileCache"/> class.</summary>
        /// <param name="basePath">The path to the base directory where the cache should be stored.</param>
        public XFileCache([NotEmpty] string basePath)
        {
            _syncRoot = new object();
            _basePath = basePath;
        }

        /// <summary>Gets or sets path to the base directory where the cache should be stored.</summary>
        [NotEmpty]
        public string BasePath
        {
            get { lock (_syncRoot.CheckLock()) return _basePath; }
            set
            {
                lock (_syncRoot.CheckLock())
                    _basePath = value;
                // Runs outside the lock. Entries already written stay in the old folder; only
                // later operations use the new path.
                OnReset();
            }
        }

        /// <summary>Asynchronously adds or updates the cached value on the file cache.</summary>
        /// <param name="key">The identifier of the cached value to add or update.</param>
        /// <param name="value">The cached value to add or update.</param>
        /// <param name="asyncOptions">Defines the options used to cancel or monitor the asynchronous operation.</param>
        /// <returns>A <see cref="Task"/> object that represents the asynchronous operation.</returns>
        protected override Task AddOrUpdateAsyncCore([NotEmpty] string key, [NotNull] XElement value, AsyncOptions asyncOptions)
        {
            // The cancellation token only prevents the task from starting. After the lock is
            // taken, the write runs to completion.
            return Task.Run(() =>
            {
                asyncOptions.ThrowIfCancellationRequested();
                lock (_syncRoot.CheckLock())
                {
                    // The folder is created on every write because Clear and Reset delete it.
                    // Without this, the first write after a clear would hit a missing folder.
                    CreateDirectory(_basePath);
                    // The key goes straight into the file name. For example, key "abc" becomes
                    // "<base>/abc.value", so a key must be a valid file name.
                    WriteAllText(Path.Combine(_basePath, key + ValueExtension), value.ToString());
                }
            }, asyncOptions.CancellationToken);
        }

        /// <summary>Asynchronously removes all items from the file cache.</summary>
        /// <param name="asyncOptions">Defines the options used to cancel or monitor the asynchronous operation.</param>
        /// <returns>A <see cref="Task"/> object that represents the asynchronous operation.</returns>
        protected override Task ClearAsyncCore(AsyncOptions asyncOptions)
            => Task.Run(() => { lock (_syncRoot.CheckLock()) DeleteDirectory(_basePath, true); }, asyncOptions.CancellationToken);

        /// <summary>Asynchronously returns all items from the file cache.</summary>
        /// <param name="asyncOptions">Defines the options used to cancel or monitor the asynchronous operation.</param>
        /// <returns>A <see cref="Task"/> object that represents the asynchronous operation.</returns>
        protected override Task<IEnumerable<KeyValuePair<string, XElement>>> FindAllAsyncCore(AsyncOptions asyncOptions)
            => Task.Run(() =>
            {
                // Cancellation is checked once, before the lock. A scan that has begun is not
                // interrupted.
                asyncOptions.ThrowIfCancellationRequested();
                lock (_syncRoot.CheckLock())
                {
                    var items = new List<KeyValuePair<string, XElement>>();
                    // A missing base folder gives no files, so the result is an empty list rather
                    // than an exception.
                    foreach (var path in GetFiles(_basePath))
                    {
                        // Only files ending in ".value" count as entries. Any other file in the
                        // folder is skipped.
                        if (Path.GetExtension(path) == ValueExtension)
                        {
                            var value = ReadValue(path);
                            // Files that are empty, unreadable or not valid XML are left out of
                            // the results without any error.
                            if (value != null)
                                items.Add(new KeyValuePair<string, XElement>(Path.GetFileNameWithoutExtension(path), value));
                        }
                    }
                    // A copy built while holding the lock, so later changes to the folder do not
                    // affect the returned sequence.
                    return (IEnumerable<KeyValuePair<string, XElement>>) items;
                }
            }, asyncOptions.CancellationToken);

        /// <summary>Asynchronously returns the cached value associated to a specified identifier from the file cache.</summary>
        /// <param name="key">The identifier of the cached value to return.</param>
        /// <param name="asyncOptions">Defines the options used to cancel or monitor the asynchronous operation.</param>
        /// <returns>A <see cref="Task"/> object that represents the asynchronous operation.</returns>
        protected override Task<XElement> FindAsyncCore([NotEmpty] string key, AsyncOptions asyncOptions)
        {
            return Task.Run(() =>
            {
                asyncOptions.ThrowIfCancellationRequested();
                // Returns null when the file is missing, empty or not parseable XML, so a caller
                // cannot tell these cases apart.
                lock (_syncRoot.CheckLock())
                    return ReadValue(Path.Combine(_basePath, key + ValueExtension));
            }, asyncOptions.CancellationToken);
        }

        /// <summary>Asynchronously removes the cached value associated to a specified identifier from the file cache.</summary>
        /// <param name="key">The identifier of the cached value to remove.</param>
        /// <param name="asyncOptions">Defines the options used to cancel or monitor the asynchronous operation.</param>
        /// <returns>A <see cref="Task"/> object that represents the asynchronous operation.</returns>
        protected override Task RemoveAsyncCore([NotEmpty] string key, AsyncOptions asyncOptions)
        {
            return Task.Run(() =>
            {
                asyncOptions.ThrowIfCancellationRequested();
                lock (_syncRoot.CheckLock())
                    DeleteFile(Path.Combine(_basePath, key + ValueExtension));
            }, asyncOptions.CancellationToken);
        }

        /// <summary>Asynchronously sets the file cache with a specified list of cached values.</summary>
        /// <param name="values">The list of cached values to write on the file cache.</param>
        /// <param name="asyncOptions">Defines the options used to cancel or monitor the asynchronous operation.</param>
        /// <returns>A <see cref="Task"/> object that represents the asynchronous operation.</returns>
        protected override Task ResetAsyncCore([NotNull] IEnumerable<KeyValuePair<string, XElement>> values, AsyncOptions asyncOptions)
        {
            return Task.Run(() =>
            {
                asyncOptions.ThrowIfCancellationRequested();
                lock (_syncRoot.CheckLock())
                {
                    // Everything is deleted first, so keys missing from values are gone
                    // afterwards. If a write below fails, the cache is left partly filled.
                    DeleteDirectory(_basePath, true);
                    CreateDirectory(_basePath);
                    foreach (var item in values)
                        WriteAllText(Path.Combine(_basePath, item.Key + ValueExtension), item.Value.ToString());
                }
            }, asyncOptions.CancellationToken);
        }

        private static void CreateDirectory(string path)
            => Directory.CreateDirectory(path);

        private static void DeleteDirectory(string path, bool recursive)
        {
            // A folder that is already gone counts as cleared, which makes clearing an empty cache
            // a no-op.
            try { Directory.Delete(path, recursive); } catch (DirectoryNotFoundException) { }
        }

        private static void DeleteFile(string path)
            => File.Delete(path);

        private static IEnumerable<string> GetFiles(string path)
        {
            // A missing folder is treated as an empty cache.
            try { return Directory.GetFiles(path); } catch (DirectoryNotFoundException) { return Enumerable.Empty<string>(); }
        }

        private static string ReadAllText(string path)
        {
            // Returns null for a file or folder that does not exist, so a missing entry reads the
            // same as an absent one.
            try { return File.ReadAllText(path); } catch (FileNotFoundException) { } catch (DirectoryNotFoundException) { }
            return null;
        }

        private static XElement ReadValue(string path)
        {
            var value = ReadAllText(path);
            if (!string.IsNullOrEmpty(value))
            {
                // Malformed XML yields null instead of an exception, so one corrupt file cannot
                // break lookups or listings.
                try { return XElement.Parse(value); } catch (XmlException) { }
            }
            return null;
        }

        private static void WriteAllText(string path, string contents)
        {
            // If the folder was deleted concurrently between creation and writing, the value is
            // dropped without any error.
            try { File.WriteAllText(path, contents); } catch (DirectoryNotFoundException) { }
        }
    }
}
