/*
 * Defines an attribute that records nullability flags as bytes on classes, events, fields, generic
 * parameters, parameters, properties and return values.
 */
using global::System;

namespace System.Runtime.CompilerServices
{
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Event |
        global::System.AttributeTargets.Field |
        global::System.AttributeTargets.GenericParameter |
        global::System.AttributeTargets.Parameter |
        global::System.AttributeTargets.Property |
        global::System.AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
#pragma warning disable CA1019 // define accessors for attribute arguments. done to be consistent with other attribute
    internal sealed class NullableAttribute : global::System.Attribute
    {
        /// <summary>
        /// Holds one flag per annotated position. The single-byte constructor wraps its value in a
        /// one-element array, while the array constructor keeps the caller's array reference
        /// without copying it.
        /// </summary>
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte value)
        {
            NullableFlags = new byte[] { value };
        }

        public NullableAttribute(byte[] values)
        {
            NullableFlags = values;
        }
    }
}
