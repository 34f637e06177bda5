using System;
using System.IO;
using System.Xml.Linq;

namespace SolteLio.Messaging.Storage
{
    /// <summary>Represents a provider that provides cache created on top of the file system.</summary>
    public class XFileCacheProvider : XCacheProvider
    {
        private string _basePath;

        /// <summary>Initializes a new instance of the <see cref="XFileCacheProvider"/> class.</summary>
        /// <param name="basePath">The path to the base directory of the file cache.</param>
        public XFileCacheProvider([NotEmpty] string basePath)
        {
            _basePath = basePath;
        }

        /// <summary>
        /// Each cache this provider creates subscribes here so that it follows changes to the base
        /// path.
        /// </summary>
        private event EventHandler BasePathChanged;

        /// <summary>Gets or sets the path to the base directory of the file cache.</summary>
        [NotEmpty]
        public string BasePath
        {
            get { return _basePath; }
            set
            {
                // The event is raised only on an actual change, so setting the same value again
                // does not reset any caches.
                if (_basePath != value)
                {
                    _basePath = value;
                    BasePathChanged.Raise(this);
                }
            }
        }

        /// <summary>Creates a <see cref="IXCache"/> object using the specified arguments.</summary>
        /// <param name="name">The <see cref="XName"/> used to determine the area where the cache stores its local data.</param>
        /// <returns>A <see cref="IXCache"/> object.</returns>
        protected override IXCache CreateCore([NotNull] XName name)
        {
            var nameAsString = name.ToString();
            var path = Path.Combine(_basePath, nameAsString);
            // The raw name is used only if a folder with that name already exists. Otherwise ':'
            // is replaced with '.', so "{ns}a:b" gives the folder "{ns}a.b".
            if (!Directory.Exists(path))
            {
                // If name can't be converted to path, use its string representation where ':' character is replaced by '.' character.
                nameAsString = name.ToString().Replace(':', '.');
                path = Path.Combine(_basePath, nameAsString);
            }
            var cache = new XFileCache(path);
            // Uses the folder name chosen at creation time, so a moved cache keeps the same
            // subfolder name under the new base. The handler stays attached for the lifetime of
            // the provider.
            BasePathChanged += (sender, e) => cache.BasePath = Path.Combine(BasePath, nameAsString);
            return cache;
        }
    }
}
