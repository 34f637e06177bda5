using System;
using System.Collections.Generic;
using System.Reflection;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public static class EqualityComparers
    {
        private class ReferenceTypeMemberEqualityComparer<TObject, TMember> : EqualityComparer<TObject>
        {
            private readonly Func<TObject, TMember> _memberFunction;

            public ReferenceTypeMemberEqualityComparer(Func<TObject, TMember> memberFunction)
            {
                _memberFunction = memberFunction;
            }

            public override bool Equals(TObject x, TObject y)
            {
                // Two identical references, including two nulls, are equal. A single null never
                // equals a non-null object.
                if (ReferenceEquals(x, y))
                    return true;
                if (x == null || y == null)
                    return false;

                return EqualityComparer<TMember>.Default.Equals(_memberFunction(x), _memberFunction(y));
            }

            public override int GetHashCode(TObject obj)
            {
                // The member function runs on obj unguarded, so a null reference-type key here
                // depends on the member function accepting null.
                return EqualityComparer<TMember>.Default.GetHashCode(_memberFunction(obj));
            }
        }

        private class ValueTypeMemberEqualityComparer<TObject, TMember> : EqualityComparer<TObject>
        {
            private readonly Func<TObject, TMember> _memberFunction;

            public ValueTypeMemberEqualityComparer(Func<TObject, TMember> memberFunction)
            {
                _memberFunction = memberFunction;
            }

            public override bool Equals(TObject x, TObject y)
            {
                return EqualityComparer<TMember>.Default.Equals(_memberFunction(x), _memberFunction(y));
            }

            public override int GetHashCode(TObject obj)
            {
                return EqualityComparer<TMember>.Default.GetHashCode(_memberFunction(obj));
            }
        }

        /// <summary>
        /// Creates an <see cref="IEqualityComparer{T}"/> that compares instances by a specified member function.
        /// </summary>
        /// <typeparam name="TObject">The type of the object to be compared.</typeparam>
        /// <typeparam name="TMember">The type of the object's member to use for comparison.</typeparam>
        /// <param name="memberFunction">The function to evaluate each instance with to get the specific object member.</param>
        /// <returns>The <see cref="IEqualityComparer{T}"/>.</returns>
        public static IEqualityComparer<TObject> CompareMember<TObject, TMember>([NotNull] Func<TObject, TMember> memberFunction)
        {
            // Reference types get null-aware equality, while value types apply the member function
            // directly.
            if (typeof(TObject).GetTypeInfo().IsValueType)
            {
                return new ValueTypeMemberEqualityComparer<TObject, TMember>(memberFunction);
            }
            
            return new ReferenceTypeMemberEqualityComparer<TObject, TMember>(memberFunction);
        }
    }
}
