using System;
using System.Collections.Generic;
using System.Reflection;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public static class Comparers
    {
        private class ReferenceTypeMemberComparer<TObject, TMember> : Comparer<TObject>
        {
            private readonly Func<TObject, TMember> _memberFunction;

            public ReferenceTypeMemberComparer(Func<TObject, TMember> memberFunction)
            {
                _memberFunction = memberFunction;
            }

            public override int Compare(TObject x, TObject y)
            {
                // Two identical references, including two nulls, compare equal without calling the
                // member function.
                if (ReferenceEquals(x, y))
                    return 0;
                // A null object sorts before any non-null object, and the member function is never
                // called on null.
                if (x == null)
                    return -1;
                if (y == null)
                    return 1;

                return Comparer<TMember>.Default.Compare(_memberFunction(x), _memberFunction(y));
            }
        }

        private class ValueTypeMemberComparer<TObject, TMember> : Comparer<TObject>
        {
            private readonly Func<TObject, TMember> _memberFunction;

            public ValueTypeMemberComparer(Func<TObject, TMember> memberFunction)
            {
                _memberFunction = memberFunction;
            }

            /// <summary>
            /// Value-type objects cannot be null, so the member function is applied directly with
            /// no null checks.
            /// </summary>
            public override int Compare(TObject x, TObject y)
            {
                return Comparer<TMember>.Default.Compare(_memberFunction(x), _memberFunction(y));
            }
        }

        private sealed class ThenByComparer<T> : IComparer<T>
        {
            private readonly IComparer<T> _first;
            private readonly IComparer<T> _second;

            public ThenByComparer(IComparer<T> first, IComparer<T> second)
            {
                _first = first;
                _second = second;
            }

            int IComparer<T>.Compare(T lhs, T rhs)
            {
                int cmp = _first.Compare(lhs, rhs);
                // The second comparer is consulted only when the first reports a tie.
                return 0 != cmp ? cmp : _second.Compare(lhs, rhs);
            }
        }

        /// <summary>
        /// Creates an <see cref="IComparer{T}"/> that compares instances by a specified member function.
        /// </summary>
        /// <typeparam name="TObject">The type of the object to be compared.</typeparam>
        /// <typeparam name="TMember">The type of the object's member to use for comparison.</typeparam>
        /// <param name="memberFunction">The function to evaluate each instance with to get the specific object member.</param>
        /// <returns>The <see cref="IComparer{T}"/>.</returns>
        public static IComparer<TObject> CompareMember<TObject, TMember>([NotNull] Func<TObject, TMember> memberFunction)
        {
            // For reference types the comparer orders nulls first, so the member function never
            // has to handle a null instance.
            if (typeof(TObject).GetTypeInfo().IsValueType)
            {
                return new ValueTypeMemberComparer<TObject, TMember>(memberFunction);
            }
            
            return new ReferenceTypeMemberComparer<TObject, TMember>(memberFunction);
        }

        /// <summary>
        /// Creates an <see cref="IComparer{T}"/> that compares instance two members.
        /// </summary>
        /// <typeparam name="T">The type of object to compare instances of.</typeparam>
        /// <typeparam name="TMember">The type of the object's member to use for comparison.</typeparam>
        /// <param name="comparer">The first comparer.</param>
        /// <param name="memberFunction">The function to evaluate each instance with to get the second object member to use for comparison.</param>
        /// <returns>The <see cref="IComparer{T}" />.</returns>
        public static IComparer<T> ThenBy<T, TMember>([NotNull] this IComparer<T> comparer, [NotNull] Func<T, TMember> memberFunction)
        {
            // The secondary member comparer follows the same null-first rule as CompareMember.
            return new ThenByComparer<T>(comparer, CompareMember(memberFunction));
        }
    }
}
