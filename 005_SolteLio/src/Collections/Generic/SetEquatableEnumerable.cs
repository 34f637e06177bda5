/*
 * Wraps a sequence so that equality and hashing treat it as a set: order and repeats are ignored.
 * The ==, != and Equals overloads all pass the comparison to Equatable.Equals. EqualsMembers
 * compares the two wrapped sequences with SetEquals. The wrapped sequence is not copied, so it is
 * enumerated again on each hash, comparison or enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public sealed class SetEquatableEnumerable<T> : IEnumerable<T>, IEquatableEx<SetEquatableEnumerable<T>>
    {
        /// <summary>
        /// One shared empty instance built over Enumerable.Empty&lt;T&gt;().
        /// </summary>
        public static readonly SetEquatableEnumerable<T> Empty = new SetEquatableEnumerable<T>(Enumerable.Empty<T>());
        private readonly IEnumerable<T> _inner;

        [Pure]
        public static bool operator ==(SetEquatableEnumerable<T> left, SetEquatableEnumerable<T> right)
        {
            return Equatable.Equals(left, right);
        }

        [Pure]
        public static bool operator !=(SetEquatableEnumerable<T> left, SetEquatableEnumerable<T> right)
        {
            return !(left == right);
        }

        public SetEquatableEnumerable([NotNull] IEnumerable<T> inner)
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

        public override bool Equals(object? obj)
        {
            return Equatable.Equals(this, obj);
        }

        public override int GetHashCode()
        {
            // Distinct hashes are combined in sorted order, so set-equal sequences hash alike
            // regardless of order or duplicates.
            return Equatable.CombineHashCodes(_inner.Select(x => x.GetHashCode()).Distinct().OrderBy(h => h).ToArray());
        }

        [Pure]
        public bool Equals(SetEquatableEnumerable<T> other)
        {
            return Equatable.Equals(this, other);
        }

        /// <summary>
        /// Compares only the wrapped sequences, so [1, 2, 2] and [2, 1] are equal here and also
        /// hash alike.
        /// </summary>
        [Pure]
        public bool EqualsMembers([NotNull] SetEquatableEnumerable<T> other)
        {
            return _inner.SetEquals(other._inner);
        }
    }
}
