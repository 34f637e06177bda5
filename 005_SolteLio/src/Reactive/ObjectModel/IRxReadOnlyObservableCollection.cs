using SolteLio.Reactive.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace SolteLio.Reactive.ObjectModel
{
    /// <summary>
    /// A read-only list whose changes are observed: CollectionChanged for the items, PropertyChanged
    /// for its properties (such as Count).
    /// </summary>
    public interface IRxReadOnlyObservableCollection<out T> : IReadOnlyList<T>, IObservablePropertyChanged
    {
        IObservable<NotifyCollectionChangedEventArgs> CollectionChanged { get; }
    }
}
