using System;
using System.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Storage
{
    /// <summary>
    /// Implemented by an object that provides an implementation of <see cref="IXCache"/>.
    /// </summary>
    public interface IXCacheProvider : IDisposable
    {
        /// <summary>
        /// Gets (or adds if doesn't already exist) the specified <see cref="IXCache"/> instance.
        /// </summary>
        /// <param name="name">Qualified name of the element that represents identity of the cache.</param>
        /// <returns>A cache that was created or already available in the cache provider with the specified qualified name.</returns>
        IXCache GetOrCreate([NotNull]XName name);
    }
}
