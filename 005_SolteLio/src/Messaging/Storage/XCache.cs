/*
 * Base for XML-element caches in which each public operation forwards to a protected abstract Core
 * method that a derived class implements. The four writing operations (add or update, remove,
 * clear, reset) await their Core call and then publish an XCacheChange through a per-instance
 * subject exposed as CacheChanged. The two reads publish nothing. Disposal releases that subject
 * before the base class disposes.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;


namespace SolteLio.Messaging.Storage
{
	/// <summary>
	///		Provides a base class for implementing <see cref="IXCache"/>. 
	/// </summary>
	public abstract class XCache : DisposableObject, IXCache
	{
		public IObservable<XCacheChange> CacheChanged => _cacheChanged.Subscriber;

		/// <summary>
		/// The change is published only after the Core write finishes. If AddOrUpdateAsyncCore
		/// throws, the await rethrows and OnAddOrUpdate never runs, so subscribers see no change
		/// for a failed write.
		/// </summary>
		public async Task AddOrUpdateAsync([NotEmpty] string key, [NotNull] XElement value, AsyncOptions asyncOptions)
		{
			await AddOrUpdateAsyncCore(key, value, asyncOptions);
			OnAddOrUpdate(key);
		}

		public async Task ClearAsync(AsyncOptions asyncOptions)
		{
			await ClearAsyncCore(asyncOptions);
			OnClear();
		}

		/// <summary>
		/// The read returns the Core task directly without awaiting it, and no notification is
		/// raised.
		/// </summary>
		public Task<IEnumerable<KeyValuePair<string, XElement>>> FindAllAsync(AsyncOptions asyncOptions)
		{
			return FindAllAsyncCore(asyncOptions);
		}

		public Task<XElement> FindAsync([NotEmpty] string key, AsyncOptions asyncOptions)
		{
			return FindAsyncCore(key, asyncOptions);
		}

		public async Task RemoveAsync([NotEmpty] string key, AsyncOptions asyncOptions)
		{
			await RemoveAsyncCore(key, asyncOptions);
			OnRemove(key);
		}

		/// <summary>
		/// Reset replaces the contents with the given pairs in one Core call. It then sends a
		/// single key-less Reset notification instead of one notification per key.
		/// </summary>
		public async Task ResetAsync([NotNull] IEnumerable<KeyValuePair<string, XElement>> values, AsyncOptions asyncOptions)
		{
			await ResetAsyncCore(values, asyncOptions);
			OnReset();
		}

		protected abstract Task AddOrUpdateAsyncCore(string key, XElement value, AsyncOptions asyncOptions);
		protected abstract Task ClearAsyncCore(AsyncOptions asyncOptions);
		protected abstract Task<IEnumerable<KeyValuePair<string, XElement>>> FindAllAsyncCore(AsyncOptions asyncOptions);
		protected abstract Task<XElement> FindAsyncCore(string key, AsyncOptions asyncOptions);
		protected abstract Task RemoveAsyncCore(string key, AsyncOptions asyncOptions);
		protected abstract Task ResetAsyncCore(IEnumerable<KeyValuePair<string, XElement>> values, AsyncOptions asyncOptions);

		/// <summary>
		/// The empty using block disposes the subject before base disposal, so later OnNext calls
		/// go to a disposed subject.
		/// </summary>
		protected override void OnDisposing()
		{
			using (_cacheChanged) { }

			base.OnDisposing();
		}

		/// <summary>
		/// This method and the other On overrides can alter notification. An override that skips
		/// the base call publishes nothing for that operation.
		/// </summary>
		protected virtual void OnAddOrUpdate(string key)
		{
			_cacheChanged.OnNext(new XCacheChange(XCacheChangeType.AddOrUpdate, key));
		}

		protected virtual void OnClear()
		{
			_cacheChanged.OnNext(new XCacheChange(XCacheChangeType.Clear));
		}

		protected virtual void OnRemove(string key)
		{
			_cacheChanged.OnNext(new XCacheChange(XCacheChangeType.Remove, key));
		}

		protected virtual void OnReset()
		{
			_cacheChanged.OnNext(new XCacheChange(XCacheChangeType.Reset));
		}

		static XCache()
		{
			// This single shared empty sequence is available to derived classes, for example as
			// the result of FindAllAsyncCore on an empty store.
			EmptyCache = Array.Empty<KeyValuePair<string, XElement>>();
		}

		protected XCache()
		{
		}

		/// <summary>
		/// All notifications of this instance pass through this one subject.
		/// </summary>
		readonly WeakSubject<XCacheChange> _cacheChanged = new WeakSubject<XCacheChange>();
		protected static readonly IEnumerable<KeyValuePair<string, XElement>> EmptyCache;
	}
}
