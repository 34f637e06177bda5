/*
 * A read-only view over an RxObservableCollection. It forwards enumeration, Count, the indexer and
 * both change streams, and only derived classes get the writable list through the protected
 * Collection. The view owns that list: disposing the view disposes it, even when it was passed in.
 */
using SolteLio.Collections.Specialized;
using SolteLio.Reactive.ComponentModel;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SolteLio.Reactive.ObjectModel
{
    public class RxReadOnlyObservableCollection<T> : DisposableObject, IRxReadOnlyObservableCollection<T>
    {
        public RxReadOnlyObservableCollection()
        {
            Collection = new RxObservableCollection<T>();
        }

        /// <summary>
        /// The source is used as is, so later changes to it show through this view, and disposing
        /// the view disposes the source.
        /// </summary>
        public RxReadOnlyObservableCollection([NotNull] RxObservableCollection<T> source)
        {
            Collection = source;
        }

        protected override void OnDisposing()
        {
            using (Collection)
            {
            }

            base.OnDisposing();
        }

        protected RxObservableCollection<T> Collection { get; }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Collection.GetEnumerator();
        }

        /// <summary>
        /// Both streams belong to the inner collection, so subscriptions go straight to it.
        /// </summary>
        public IObservable<System.Collections.Specialized.NotifyCollectionChangedEventArgs> CollectionChanged => Collection.CollectionChanged;

        public IObservable<string> PropertyChanged => Collection.PropertyChanged;

        public int Count => Collection.Count;

        public T this[int index] => Collection[index];
    }
}
