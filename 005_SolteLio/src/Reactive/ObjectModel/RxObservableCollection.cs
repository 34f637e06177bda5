/*
 * Wraps an ObservableCollectionEx and forwards every list operation to it. The inner list's
 * property changes are re-raised through the base OnPropertyChanged, and its collection changes
 * are offered both as the INotifyCollectionChanged event and as an observable. AddSorted and
 * MoveSorted place items by binary search, so they rely on the list already being ordered by the
 * same comparer.
 */
using SolteLio.Collections.ObjectModel;
using SolteLio.Reactive.ComponentModel;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reactive.Linq;

namespace SolteLio.Reactive.ObjectModel
{
    public class RxObservableCollection<T> : ObservablePropertyObject, IRxReadOnlyObservableCollection<T>, IList<T>, IList, INotifyCollectionChanged
    {
        private readonly ObservableCollectionEx<T> _innerCollection;

        private readonly WeakObservable<NotifyCollectionChangedEventArgs> _weakCollectionChanged;

        public RxObservableCollection()
        {
            _innerCollection = new ObservableCollectionEx<T>();

            ((INotifyPropertyChanged)_innerCollection).PropertyChanged += (sender, e) => OnPropertyChanged(e.PropertyName);

            // FromEvent needs ActionToEventHandler to turn Rx's callback into a
            // NotifyCollectionChangedEventHandler. The handler is attached to the inner list on
            // subscription and removed on disposal. The resulting wrapper is disposed in
            // OnDisposing.
            _weakCollectionChanged = Observable.FromEvent<NotifyCollectionChangedEventHandler,
                    NotifyCollectionChangedEventArgs>(ActionToEventHandler, eventHandler => _innerCollection.CollectionChanged += eventHandler,
                    eventHandler => _innerCollection.CollectionChanged -= eventHandler)
                .AsWeak();
        }

        public RxObservableCollection([NotNull] IEnumerable<T> collection)
        {
            _innerCollection = new ObservableCollectionEx<T>(collection);

            ((INotifyPropertyChanged)_innerCollection).PropertyChanged += (sender, e) => OnPropertyChanged(e.PropertyName);

            _weakCollectionChanged = Observable.FromEvent<NotifyCollectionChangedEventHandler,
                    NotifyCollectionChangedEventArgs>(ActionToEventHandler, eventHandler => _innerCollection.CollectionChanged += eventHandler,
                    eventHandler => _innerCollection.CollectionChanged -= eventHandler)
                .AsWeak();
        }

        public void AddRange(IEnumerable<T> items)
        {
            _innerCollection.AddRange(items);
        }

        /// <summary>
        /// A found index is used as is; otherwise the complement gives the insertion point.
        /// Example: in [1,3,5], inserting 4 compares 3 (lower becomes 2), then 5 (upper becomes 1),
        /// returns ~2. That is turned back into 2, giving [1,3,4,5]. With duplicates, the item goes
        /// at whichever equal position the search hits.
        /// </summary>
        public void AddSorted(T item, [NotNull] IComparer<T> comparer)
        {
            var index = BinarySearch(item, comparer);

            if (index < 0)
                index = ~index;

            _innerCollection.Insert(index, item);
        }

        private int BinarySearch(T item, [NotNull] IComparer<T> comparer)
        {
            var result = BinarySearch(item, x => x, comparer);

            return result;
        }

        /// <summary>
        /// The search compares convertFunc of each element with key and returns the matching index,
        /// or the bitwise complement of the insertion point when there is no match. A not-found
        /// result is always negative: an empty list gives ~0, which is -1.
        /// </summary>
        public int BinarySearch<TKey>(TKey key, [NotNull] Func<T, TKey> convertFunc, [NotNull] IComparer<TKey> comparer)
        {
            var lower = 0;
            var upper = _innerCollection.Count - 1;

            while (lower <= upper)
            {
                // Halving the difference rather than the sum keeps the midpoint from overflowing
                // on large indices.
                var middle = lower + ((upper - lower) >> 1);
                var mc = comparer.Compare(convertFunc(_innerCollection[middle]), key);

                if (mc == 0)
                {
                    return middle;
                }

                if (mc < 0)
                {
                    lower = middle + 1;
                }
                else
                {
                    upper = middle - 1;
                }
            }

            return ~lower;
        }

        public void InsertRange(int index, IEnumerable<T> items)
        {
            _innerCollection.InsertRange(index, items);
        }

        public void Move(int oldIndex, int newIndex)
        {
            _innerCollection.Move(oldIndex, newIndex);
        }

        public void MoveRange(int oldIndex, int newIndex, int count)
        {
            _innerCollection.MoveRange(oldIndex, newIndex, count);
        }

        /// <summary>
        /// Repositions an item that is already in the list, using its first equal occurrence.
        /// Example: [1,3,5,7] with the first element changed to 6 searches [3,5,7] and gets real
        /// index 3. Because the move is forward, that becomes 2, so Move(0,2) yields [3,5,6,7].
        /// </summary>
        public void MoveSorted(T item, [NotNull] IComparer<T> comparer)
        {
            var oldIndex = IndexOf(item);

            if (oldIndex < 0)
                throw new ArgumentException("Item does not exist in the collection");

            // The search skips the item at its old position, but the insertion point counts
            // that slot.
            var newIndex = BinarySearchExcept(item, oldIndex, comparer);

            if (newIndex < 0)
                newIndex = ~newIndex;

            // Check for same index, or moving before or after
            if ((newIndex == oldIndex) || (newIndex == (oldIndex + 1)))
                return;

            // Moving forward, taking the item out shifts every later element down one, so the
            // target index drops by one.
            if (newIndex > oldIndex)
                newIndex--;

            _innerCollection.Move(oldIndex, newIndex);
        }

        /// <summary>
        /// Searches the list as if the element at skipIndex were removed. Virtual positions at or
        /// past skipIndex read the next real element. An equal match stops the search at that
        /// position, and the result is always a non-negative insertion index into the real list.
        /// </summary>
        private int BinarySearchExcept(T item, int skipIndex, IComparer<T> comparer)
        {
            var lower = 0;
            // One element is excluded, so only Count - 1 remain. A one-element list gives upper
            // -1, skips the loop and returns 0.
            var upper = _innerCollection.Count - 2;

            while (lower <= upper)
            {
                var middle = lower + ((upper - lower) >> 1);
                var mc = comparer.Compare(_innerCollection[middle < skipIndex ? middle : middle + 1], item);

                if (mc == 0)
                {
                    lower = middle;
                    break;
                }

                if (mc < 0)
                    lower = middle + 1;
                else
                    upper = middle - 1;
            }

            // Positions past the skipped slot are converted back to real indices by adding one.
            // Position skipIndex itself stays put, which MoveSorted reads as "no move".
            return lower > skipIndex ? lower + 1 : lower;
        }

        public void ReplaceRange(int index, int count, IEnumerable<T> items)
        {
            _innerCollection.ReplaceRange(index, count, items);
        }

        void ICollection.CopyTo(Array array, int arrayIndex)
        {
            ((ICollection)_innerCollection).CopyTo(array, arrayIndex);
        }

        bool ICollection.IsSynchronized => ((ICollection)_innerCollection).IsSynchronized;

        object ICollection.SyncRoot => ((ICollection)_innerCollection).SyncRoot;

        public void Add(T item)
        {
            _innerCollection.Add(item);
        }

        public void Clear()
        {
            _innerCollection.Clear();
        }

        public bool Contains(T item)
        {
            return _innerCollection.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _innerCollection.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            return _innerCollection.Remove(item);
        }

        bool ICollection<T>.IsReadOnly => ((ICollection<T>)_innerCollection).IsReadOnly;

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_innerCollection).GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _innerCollection.GetEnumerator();
        }

        object IList.this[int index]
        {
            get => ((IList)_innerCollection)[index];
            set => ((IList)_innerCollection)[index] = value;
        }

        int IList.Add(object value)
        {
            return ((IList)_innerCollection).Add(value);
        }

        bool IList.Contains(object value)
        {
            return ((IList)_innerCollection).Contains(value);
        }

        int IList.IndexOf(object value)
        {
            return ((IList)_innerCollection).IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            ((IList)_innerCollection).Insert(index, value);
        }

        void IList.Remove(object value)
        {
            ((IList)_innerCollection).Remove(value);
        }

        bool IList.IsFixedSize => ((IList)_innerCollection).IsFixedSize;

        bool IList.IsReadOnly => ((IList)_innerCollection).IsReadOnly;

        public int IndexOf(T item)
        {
            return _innerCollection.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            _innerCollection.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _innerCollection.RemoveAt(index);
        }

        /// <summary>
        /// The event form hooks subscribers straight onto the inner list's event, while the
        /// CollectionChanged property gives the same changes as an observable.
        /// </summary>
        event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
        {
            add => _innerCollection.CollectionChanged += value;
            remove => _innerCollection.CollectionChanged -= value;
        }

        public IObservable<NotifyCollectionChangedEventArgs> CollectionChanged => _weakCollectionChanged.Subscriber;

        public int Count => _innerCollection.Count;

        public T this[int index]
        {
            get => _innerCollection[index];
            set => _innerCollection[index] = value;
        }

        /// <summary>
        /// The sender is dropped, so observers receive only the event arguments.
        /// </summary>
        private static NotifyCollectionChangedEventHandler ActionToEventHandler(Action<NotifyCollectionChangedEventArgs> action)
        {
            return (sender, e) => action(e);
        }

        /// <summary>
        /// The collection-change stream wrapper is disposed before base disposal runs.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_weakCollectionChanged)
            {
            }

            base.OnDisposing();
        }
    }
}
