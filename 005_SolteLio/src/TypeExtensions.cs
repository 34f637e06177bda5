using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace SolteLio
{
    public static class TypeExtensions
    {
        #region To Type Conversions

        /// <summary>
        /// Get the cast to a type from a specific type.
        /// </summary>
        /// <param name="type">The type to cast to.</param>
        /// <param name="destinationType">The type to cast from.</param>
        /// <returns>The cast from <paramref name="destinationType"/> to <paramref name="type"/>.</returns>
        public static MethodInfo GetCastFromOperator([NotNull] this Type type, [NotNull] Type destinationType)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(destinationType, nameof(destinationType));

            #endregion

            // The implicit operator is preferred; the explicit one is tried only when no implicit
            // match exists, and null comes back when neither does.
            return GetImplicitCastFromOperator(type, destinationType) ?? GetExplicitCastFromOperator(type, destinationType);
        }

        /// <summary>
        /// Get the cast from a type to a specific type.
        /// </summary>
        /// <param name="type">The type to cast from.</param>
        /// <param name="destinationType">The destination type to cast to.</param>
        /// <returns>The cast from the type to the destination type.</returns>
        public static MethodInfo GetCastToOperator([NotNull] this Type type, [NotNull] Type destinationType)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(destinationType, nameof(destinationType));

            #endregion

            // Same order as the "from" lookup: implicit first, then explicit, then null.
            return GetImplicitCastToOperator(type, destinationType) ?? GetExplicitCastToOperator(type, destinationType);
        }

        /// <summary>
        /// Get the explicit cast to a type from a specific type.
        /// </summary>
        /// <param name="type">The type to cast to.</param>
        /// <param name="sourceType">The source type to cast from.</param>
        /// <returns>The explicit cast from the source type to the type.</returns>
        public static MethodInfo GetExplicitCastFromOperator([NotNull] this Type type, [NotNull] Type sourceType)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(sourceType, nameof(sourceType));

            #endregion

            if (type.IsNullable())
            {
                // Nullable<T> declares no user conversion operators, so the search runs on T
                // instead; only the first parameter is checked, which is enough because conversion
                // operators always take exactly one.
                return (from x in type.GetUnderlyingType().GetMethods() where x.Name == "op_Explicit" && x.GetParameters()[0].ParameterType == sourceType select x).FirstOrDefault();
            }

            // Only public methods are searched, including inherited statics; if several operators
            // take the source type, FirstOrDefault returns whichever reflection lists first.
            return (from x in type.GetMethods() where x.Name == "op_Explicit" && x.GetParameters()[0].ParameterType == sourceType select x).FirstOrDefault();
        }

        /// <summary>
        /// Get the explicit cast from a type to a specific type.
        /// </summary>
        /// <param name="type">The type to cast from.</param>
        /// <param name="destinationType">The destination type to cast to.</param>
        /// <returns>The explicit cast from the type to the destination type.</returns>
        public static MethodInfo GetExplicitCastToOperator([NotNull] this Type type, [NotNull] Type destinationType)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(destinationType, nameof(destinationType));

            #endregion

            if (type.IsNullable())
            {
                // For a nullable type the operator is looked up on the underlying type, so the
                // match compares against that type's return types, not the nullable's.
                return (from x in type.GetUnderlyingType().GetMethods() where x.Name == "op_Explicit" && x.ReturnType == destinationType select x).FirstOrDefault();
            }

            // Matching is by exact return type; an operator returning a subtype or a nullable of
            // the destination type is not found.
            return (from x in type.GetMethods() where x.Name == "op_Explicit" && x.ReturnType == destinationType select x).FirstOrDefault();
        }

        /// <summary>
        /// Gets the generic type arguments.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to get the generic type arguments from.</param>
        /// <returns>The generic type arguments.</returns>
        public static Type[] GetGenericArguments([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // GenericTypeArguments is empty for open generic definitions and non-generic types, so
            // callers indexing [0] need a constructed generic type.
            return type.GetTypeInfo().GenericTypeArguments;
        }

        /// <summary>
        /// Get the generic enumerable element type of a <see cref="Type"/>.<para/>
        /// For example the element type of <see cref="IEnumerable{string}"/> is <see cref="string"/>.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to get the type from.</param>
        /// <returns>A <see cref="Type"/>, which is the generic enumerable element type of the <paramref name="type"/>, if any, <c>null</c> otherwise.</returns>
        public static Type GetGenericEnumerableElementType([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // Covers the case where the type itself is IEnumerable<T>, because GetInterfaces does
            // not list the type itself.
            if (type.IsGenericInstanceOf(typeof(IEnumerable<>)))
            {
                return type.GetGenericArguments()[0];
            }

            // Returns the constructed interface, such as IEnumerable<string>, not the open
            // definition, so its first generic argument is the element type.
            var definition = type.GetGenericTypeDefinitionOf(typeof(IEnumerable<>));

            // The trailing "?? null" changes nothing; the result is null whenever no IEnumerable<>
            // interface is found.
            return definition?.GetGenericArguments()[0] ?? null;
        }

        /// <summary>
        /// Get the generic enumerable type definition of a <see cref="Type"/>.<para/>
        /// For example the type definition of <see cref="IEnumerable{string}"/> is <see cref="IEnumerable{}"/>.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to get the generic enumerable type definition from.</param>
        /// <returns>A <see cref="Type"/>, which is the generic enumerable type definition of the <paramref name="type"/>.</returns>
        public static Type GetGenericEnumerableType([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // Despite the name, this yields the constructed interface (for example
            // IEnumerable<int> for List<int>), or null when the type only is IEnumerable<T>
            // itself.
            return type.GetGenericTypeDefinitionOf(typeof(IEnumerable<>));
        }

        /// <summary>
        /// Get the generic type definition of the interface that <paramref name="type"/> is a generic instance of.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to gets the definition from.</param>
        /// <param name="value">The <see cref="Type"/> to get generic type definition of.</param>
        /// <returns>A <see cref="Type"/>, which is the interface that <paramref name="type"/> is a generic instance of, if any, <c>null</c> otherwise.</returns>
        public static Type GetGenericTypeDefinitionOf([NotNull] this Type type, [NotNull] Type value)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(value, nameof(value));

            #endregion

            // The first matching interface wins; a type implementing IEnumerable<> for two element
            // types gives whichever reflection lists first.
            foreach (Type subType in type.GetInterfaces())
            {
                if (subType.IsGenericInstanceOf(value))
                {
                    return subType;
                }
            }

            return null;
        }

        /// <summary>
        /// Get the implicit cast to a type from a specific type.
        /// </summary>
        /// <param name="type">The type to cast to.</param>
        /// <param name="sourceType">The source type to cast from.</param>
        /// <returns>The implicit cast from the source type to the type.</returns>
        public static MethodInfo GetImplicitCastFromOperator([NotNull] this Type type, [NotNull] Type sourceType)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(sourceType, nameof(sourceType));

            #endregion

            if (type.IsNullable())
            {
                return (from x in type.GetUnderlyingType().GetMethods() where x.Name == "op_Implicit" && x.GetParameters()[0].ParameterType == sourceType select x).FirstOrDefault();
            }

            return (from x in type.GetMethods() where x.Name == "op_Implicit" && x.GetParameters()[0].ParameterType == sourceType select x).FirstOrDefault();
        }

        /// <summary>
        /// Get the implicit cast from a type to a specific type.
        /// </summary>
        /// <param name="type">The type to cast from.</param>
        /// <param name="destinationType">The destination type to cast to.</param>
        /// <returns>The implicit cast from the type to the destination type.</returns>
        public static MethodInfo GetImplicitCastToOperator([NotNull] this Type type, [NotNull] Type destinationType)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(destinationType, nameof(destinationType));

            #endregion

            if (type.IsNullable())
            {
                return (from x in type.GetUnderlyingType().GetMethods() where x.Name == "op_Implicit" && x.ReturnType == destinationType select x).FirstOrDefault();
            }

            return (from x in type.GetMethods() where x.Name == "op_Implicit" && x.ReturnType == destinationType select x).FirstOrDefault();
        }

        /// <summary>
        /// Gets the interfaces.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to get the interfaces from.</param>
        /// <returns>The interfaces.</returns>
        public static IEnumerable<Type> GetInterfaces([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // Includes interfaces inherited from base types and other interfaces, but never the
            // type itself.
            return type.GetTypeInfo().ImplementedInterfaces;
        }

        public static TypeCode GetTypeCode([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // Exact type matches only: enums, nullables and derived types fall through to Empty
            // rather than their underlying code, and DBNull has no entry.
            if (type == typeof(Boolean)) return TypeCode.Boolean;
            if (type == typeof(Byte)) return TypeCode.Byte;
            if (type == typeof(Char)) return TypeCode.Char;
            if (type == typeof(DateTime)) return TypeCode.DateTime;
            if (type == typeof(Decimal)) return TypeCode.Decimal;
            if (type == typeof(Double)) return TypeCode.Double;
            if (type == typeof(Int16)) return TypeCode.Int16;
            if (type == typeof(int)) return TypeCode.Int32;
            if (type == typeof(Int64)) return TypeCode.Int64;
            if (type == typeof(object)) return TypeCode.Object;
            if (type == typeof(SByte)) return TypeCode.SByte;
            if (type == typeof(Single)) return TypeCode.Single;
            if (type == typeof(String)) return TypeCode.String;
            if (type == typeof(UInt16)) return TypeCode.UInt16;
            if (type == typeof(UInt32)) return TypeCode.UInt32;
            if (type == typeof(UInt64)) return TypeCode.UInt64;
            return TypeCode.Empty;
        }

        private static Boolean IsArrayAssignableTo([NotNull] this Type type, [NotNull] Type value)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(value, nameof(value));

            #endregion

            // Both sides must be arrays of equal rank; otherwise the element comparison below
            // would have no meaning.
            if ((!type.IsArray) || (!value.IsArray) || (type.GetArrayRank() != value.GetArrayRank()))
            {
                return false;
            }

            // The element type of this array is tested against the element type of the target
            // array, so int[] against object[] checks int against object.
            return type.GetElementType().IsAssignableTo(value.GetElementType());
        }

        /// <summary>
        /// Checks to see if a type is assignable from another.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to check whether <paramref name="value"/> is assignable from.</param>
        /// <param name="value">The <see cref="Type"/> to check if it is assignable to <paramref name="type"/>.</param>
        /// <returns>
        ///   <c>true</c> if <paramref name="value"/> is assignable to <paramref name="type"/>, <c>false</c> otherwise.
        /// </returns>
        public static Boolean IsAssignableFrom([NotNull] this Type type, [NotNull] Type value)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(value, nameof(value));

            #endregion

            // Goes through TypeInfo so the check works with the reflection surface of .NET
            // Standard.
            return type.GetTypeInfo().IsAssignableFrom(value.GetTypeInfo());
        }

        /// <summary>
        /// Checks to see if a type is assignable to other.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to Checks to see if it is assignable to <paramref name="value"/>.</param>
        /// <param name="value">The <see cref="Type"/> to Checks to see if <paramref name="type"/> is assignable to it.</param>
        /// <returns>
        ///   <c>true</c> if <paramref name="type"/> is assignable to <paramref name="value"/>, <c>false</c> otherwise.
        /// </returns>
        public static Boolean IsAssignableTo([NotNull] this Type type, [NotNull] Type value)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(value, nameof(value));

            #endregion

            // Falls back to the array rule only when ordinary assignability says no.
            return value.IsAssignableFrom(type) || type.IsArrayAssignableTo(value);
        }

        /// <summary>
        /// Checks to see if a <see cref="Type"/> implements <see cref="IEnumerable{}"/>.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to check.</param>
        /// <returns>
        ///   <c>true</c> if <paramref name="type"/> implements <see cref="IEnumerable{}"/>; <c>false</c> otherwise.
        /// </returns>
        public static Boolean IsGenericEnumerable([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // A type that is IEnumerable<T> directly is not in its own interface list, so both
            // checks are needed.
            return type.IsGenericInstanceOf(typeof(IEnumerable<>)) || type.IsGenericImplementationOf(typeof(IEnumerable<>));
        }

        /// <summary>
        /// Checks to see if the type is a specified generic type.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to check whether it is a specific generic type.</param>
        /// <param name="value">The generic type to check the <paramref name="type"/> is.</param>
        /// <returns>
        ///   <c>true</c> if the <paramref name="type"/> has the generic interfaces of the specified type; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsGenericImplementationOf([NotNull] this Type type, [NotNull] Type value)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(value, nameof(value));

            #endregion

            foreach (Type subType in type.GetInterfaces())
            {
                if (subType.IsGenericInstanceOf(value))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Checks to see if the type is a specified generic type.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to check whether it is a specific generic type.</param>
        /// <param name="value">The generic type to check the <paramref name="type"/> is.</param>
        /// <returns>
        ///   <c>true</c> if the <paramref name="type"/> is the generic type; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsGenericInstanceOf([NotNull] this Type type, [NotNull] Type value)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(value, nameof(value));

            #endregion

            // value must be an open definition such as typeof(IEnumerable<>); a constructed type
            // never equals a generic type definition.
            return type.GetTypeInfo().IsGenericType && (type.GetGenericTypeDefinition() == value);
        }

        /// <summary>
        /// Checks to see if the type is a implementation of another.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to check whether it is an implementation of <paramref name="value"/>.</param>
        /// <param name="value">The <see cref="Type"/> to check for implementation by <paramref name="type"/>.</param>
        /// <returns>
        ///   <c>true</c> if the <paramref name="type"/> has the interface <paramref name="value"/>; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsImplementationOf([NotNull] this Type type, [NotNull] Type value)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));
            Contract.RequiresValue(value, nameof(value));

            #endregion

            // Exact match against the implemented interfaces, so an open generic definition never
            // matches here; use IsGenericImplementationOf for that.
            return type.GetInterfaces().Contains(value);
        }

        /// <summary>
        /// Checks to see if the type is nullable, and if yes, return the underlying <see cref="Nullable{}"/> type
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to get the underlying nullable type from.</param>
        /// <returns><c>null</c> if the type is not nullable, the underlying <see cref="Nullable{}"/> type otherwise.</returns>
        public static Type GetUnderlyingType([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // Returns null for any type that is not Nullable<T>, so callers must check IsNullable
            // first, as the cast lookups do.
            return Nullable.GetUnderlyingType(type);
        }

        /// <summary>
        /// Checks to see if the type is <see cref="Nullable{}"/>.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> to check whether it is nullable.</param>
        /// <returns>
        ///   <c>true</c> if the <paramref name="type"/> is nullable; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsNullable([NotNull] this Type type)
        {
            #region Contracts

            Contract.RequiresValue(type, nameof(type));

            #endregion

            // True only for Nullable<T> value types; reference types give false even though they
            // can hold null.
            return type.GetTypeInfo().IsGenericType && (type.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        #endregion
    }
}
