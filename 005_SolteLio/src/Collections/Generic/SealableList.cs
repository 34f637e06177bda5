/*
 * Wraps an IList<T> so that every mutating member first asks an ISealable whether it is sealed and
 * throws if so. Reads, lookups, counts, copying and enumeration pass straight through to the
 * wrapped list. The seal state is read on each call and not cached, so sealing takes effect on the
 * next write. Both the generic and non-generic list interfaces are implemented, and the
 * non-generic members cast the inner list to IList or ICollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public class SealableList<T> : IList<T>, IList
    {
        private readonly IList<T> _list;
        private readonly ISealable _sealable;

        public SealableList([NotNull] ISealable sealable, [NotNull] IList<T> list)
        {
            _sealable = sealable;
            _list = list;
        }

        /// <summary>
        /// Shared guard that every write path calls before touching _list, so a sealed instance
        /// throws InvalidOperationException and the list is left unchanged.
        /// </summary>
        private void ThrowIfSealed()
        {
            if (_sealable.IsSealed)
                throw new InvalidOperationException("This instance is sealed.");
        }

        /// <summary>
        /// Casts to ICollection, so the wrapped list must also implement the non-generic interface
        /// for this member, Count and the IList members to work.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            ((ICollection) _list).CopyTo(array, index);
        }

        public int Count => ((ICollection) _list).Count;

        bool ICollection.IsSynchronized => ((ICollection) _list).IsSynchronized;

        object ICollection.SyncRoot => ((ICollection) _list).SyncRoot;

        public void Add(T item)
        {
            ThrowIfSealed();

            _list.Add(item);
        }

        void ICollection<T>.Clear()
        {
            ThrowIfSealed();

            _list.Clear();
        }

        public bool Contains(T item)
        {
            return _list.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            ThrowIfSealed();

            return _list.Remove(item);
        }

        int ICollection<T>.Count => _list.Count;

        /// <summary>
        /// Reports read-only when sealed as well as when the wrapped list is read-only. The
        /// non-generic IsReadOnly below uses the same rule.
        /// </summary>
        bool ICollection<T>.IsReadOnly => _sealable.IsSealed || _list.IsReadOnly;

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        object IList.this[int index]
        {
            get => ((IList) _list)[index];
            set
            {
                ThrowIfSealed();

                ((IList) _list)[index] = value;
            }
        }

        int IList.Add(object value)
        {
            ThrowIfSealed();

            return ((IList) _list).Add(value);
        }

        /// <summary>
        /// The public Clear clears through the non-generic IList cast, while the explicit
        /// ICollection&lt;T&gt;.Clear above uses the generic interface; both are guarded.
        /// </summary>
        public void Clear()
        {
            ThrowIfSealed();

            ((IList) _list).Clear();
        }

        bool IList.Contains(object value)
        {
            return ((IList) _list).Contains(value);
        }

        int IList.IndexOf(object value)
        {
            return ((IList) _list).IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            ThrowIfSealed();

            ((IList) _list).Insert(index, value);
        }

        void IList.Remove(object value)
        {
            ThrowIfSealed();

            ((IList) _list).Remove(value);
        }

        void IList.RemoveAt(int index)
        {
            ThrowIfSealed();

            ((IList) _list).RemoveAt(index);
        }

        bool IList.IsFixedSize => ((IList) _list).IsFixedSize;

        bool IList.IsReadOnly => _sealable.IsSealed || ((IList) _list).IsReadOnly;

        /// <summary>
        /// Reading by index is always allowed; only assignment checks the seal.
        /// </summary>
        public T this[int index]
        {
            get => _list[index];
            set
            {
                ThrowIfSealed();

                _list[index] = value;
            }
        }

        public int IndexOf(T item)
        {
            return _list.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            ThrowIfSealed();

            _list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            ThrowIfSealed();

            _list.RemoveAt(index);
        }
    }
}
