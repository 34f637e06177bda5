/*
 * Exposes collection-change notifications as an observable stream of
 * NotifyCollectionChangedEventArgs instead of an event.
 */
using System;
using System.Collections.Specialized;

namespace SolteLio.Collections.Specialized
{
	public interface IObservableCollectionChanged
	{
		#region Properties
		IObservable<NotifyCollectionChangedEventArgs> CollectionChanged { get; }
		#endregion
	}
}
