using System;
using PostSharp.Extensibility;

namespace SolteLio
{
    /// <summary>
    /// The diagnostics attributes put on members as <c>[Diag.X]</c>.
    /// </summary>
    public static class Diag
    {
        /// <summary>
        /// Asks for the entry and exit of the target methods to be traced.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property,
            AllowMultiple = true, Inherited = false)]
        public sealed class TraceAttribute : MulticastAttribute
        {
        }

        /// <summary>
        /// Asks for the arguments of the target methods to be written with their trace events.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property,
            AllowMultiple = true, Inherited = false)]
        public sealed class CallerArgumentsAttribute : MulticastAttribute
        {
        }
    }
}
