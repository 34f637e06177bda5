/*
 * Defines an attribute carrying a single nullability flag for a class, delegate, interface, method
 * or struct.
 */
using global::System;

namespace System.Runtime.CompilerServices
{
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Delegate |
        global::System.AttributeTargets.Interface |
        global::System.AttributeTargets.Method |
        global::System.AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
#pragma warning disable CA1019 // define accessors for attribute arguments. done to be consistent with other attribute
    internal sealed class NullableContextAttribute : global::System.Attribute
    {
        /// <summary>
        /// Set only by the constructor and readonly, so the flag cannot change once the attribute
        /// exists.
        /// </summary>
        public readonly byte Flag;

        public NullableContextAttribute(byte value)
        {
            Flag = value;
        }
    }
}
