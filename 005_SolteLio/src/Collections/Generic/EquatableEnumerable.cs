/*
 * Wraps a sequence so that it compares by content: two wrappers match when their items are equal
 * in the same order. The operators and Equals overloads go through the shared Equatable helper.
 * The wrapped sequence is stored by reference, not copied, and is enumerated again on each hash or
 * member comparison.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public sealed class EquatableEnumerable<T> :
        IEnumerable<T>,
        IEquatableEx<EquatableEnumerable<T>>
    {
        public static readonly EquatableEnumerable<T> Empty = new EquatableEnumerable<T>(Enumerable.Empty<T>());

        public static bool operator ==(EquatableEnumerable<T> left, EquatableEnumerable<T> right) => Equatable.Equals(left, right);
        public static bool operator !=(EquatableEnumerable<T> left, EquatableEnumerable<T> right) => !(left == right);

        private readonly IEnumerable<T> _inner;

        public EquatableEnumerable([NotNull] IEnumerable<T> inner)
        {
            _inner = inner;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _inner.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override bool Equals(object obj) => Equatable.Equals(this, obj);
        /// <summary>
        /// Items are hashed in order, so sequences that SequenceEqual finds equal give the same
        /// combined hash.
        /// </summary>
        public override int GetHashCode() => Equatable.CombineHashCodes(_inner.Select(x => x.GetHashCode()).ToArray());
        public bool Equals(EquatableEnumerable<T> other) => Equatable.Equals(this, other);
        public bool EqualsMembers([NotNull] EquatableEnumerable<T> other)
        {
            // Compares item by item, in order, with the default equality comparer for T.
            return _inner.SequenceEqual(other._inner);
        }
    }
}
