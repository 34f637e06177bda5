/*
 * A collection of T kept in comparer order. It stores each item as both key and value of a
 * System.Collections.Generic.SortedList<T, T>. Because items are keys, duplicates are not allowed.
 * Add throws on a repeat, while TryAdd returns false. Enumeration, CopyTo, index access and
 * positions all follow the comparer's sort order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public class SortedList<T> : ICollection, ICollection<T>
    {
        private readonly System.Collections.Generic.SortedList<T, T> _list;

        public SortedList() : this(Comparer<T>.Default)
        {
        }

        public SortedList(IEnumerable<T> collection) : this(collection, Comparer<T>.Default)
        {
        }

        public SortedList([NotNull] IEnumerable<T> collection, [NotNull] IComparer<T> comparer)
        {
            // ToDictionary uses the default equality comparer, not the given comparer, and throws
            // if the input holds duplicate items. The dictionary is then re-sorted by the
            // comparer.
            _list = new System.Collections.Generic.SortedList<T, T>(collection.ToDictionary(x => x), comparer);
        }

        public SortedList([NotNull] IComparer<T> comparer)
        {
            _list = new System.Collections.Generic.SortedList<T, T>(comparer);
        }

        /// <summary>
        /// Values mirror the keys, so index 0 is the smallest item by the comparer.
        /// </summary>
        public T this[int index] => _list.Values[index];

        public T Find(Predicate<T> match)
        {
            return _list.Keys.Find(match);
        }

        /// <summary>
        /// Linear scan in sorted order. Returns the position of the first item that matches, or -1
        /// if none match; for example, with items [2, 5, 9] and x &gt; 4 it returns 1.
        /// </summary>
        public int FindIndex([NotNull] Predicate<T> match)
        {
            var index = 0;
            foreach (var x in _list.Keys)
            {
                if (match(x))
                    return index;

                ++index;
            }

            return -1;
        }

        /// <summary>
        /// A key lookup using the comparer, returning -1 when the item is absent.
        /// </summary>
        public int IndexOf(T item)
        {
            return _list.IndexOfKey(item);
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }

        /// <summary>
        /// Checks for the key first, so a duplicate returns false instead of throwing as Add does.
        /// </summary>
        public bool TryAdd(T item)
        {
            if (!_list.ContainsKey(item))
            {
                _list.Add(item, item);
                return true;
            }

            return false;
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection) _list.Keys).CopyTo(array, index);
        }

        int ICollection.Count => _list.Count;

        bool ICollection.IsSynchronized => ((ICollection) _list).IsSynchronized;

        object ICollection.SyncRoot => ((ICollection) _list).SyncRoot;

        public void Add(T item)
        {
            _list.Add(item, item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public bool Contains(T item)
        {
            return _list.ContainsKey(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _list.Keys.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Removes by key and returns false if the item is absent.
        /// </summary>
        public bool Remove(T item)
        {
            return _list.Remove(item);
        }

        public int Count => _list.Count;

        bool ICollection<T>.IsReadOnly => ((ICollection<KeyValuePair<T, T>>) _list).IsReadOnly;

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.Keys.GetEnumerator();
        }
    }
}
