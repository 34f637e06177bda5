/*
 * Hands out caches keyed by XName from a concurrent dictionary. The derived CreateCore is used to
 * build any cache not yet present. On disposal, the caches held in the dictionary are disposed.
 */
using System.Collections.Concurrent;
using System.Xml.Linq;
using SolteLio.Collections.Concurrent;
using PostSharp.Patterns.Contracts;


namespace SolteLio.Messaging.Storage
{
	#region XCacheProvider Class

	/// <summary>
	///		Provides a base class for implementing <see cref="IXCacheProvider"/> objects.
	/// </summary>
	public abstract class XCacheProvider : DisposableObject, IXCacheProvider
	{
		public IXCache GetOrCreate([NotNull] XName name)
		{
			return _caches.GetOrAddSafe(name, CreateCore);
		}

		protected abstract IXCache CreateCore(XName name);

		protected override void OnDisposing()
		{
			// The empty using block disposes the object built over the cached instances, and only
			// then does base disposal run.
			using (Disposable.ForEach(_caches.Values)) { }
			
			base.OnDisposing();
		}

		readonly ConcurrentDictionary<XName, IXCache> _caches = new ConcurrentDictionary<XName, IXCache>();
	}

	#endregion
}
