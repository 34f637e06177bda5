namespace SolteLio.Diagnostics.Core
{
    using System;
    using PostSharp.Extensibility;

    /// <summary>
    /// Asks for the target's calls to be logged at the given levels; with
    /// <c>AttributeExclude = true</c> a member is left out of a log set on its type.
    /// </summary>
    [MulticastAttributeUsage(MulticastTargets.Method, AllowMultiple = true)]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct |
                    AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property,
        AllowMultiple = true, Inherited = false)]
    public sealed class LogAttribute
        : MulticastAttribute
    {
        public LogAttribute(params LogLevel[] levels)
        {
            Levels = levels;
        }

        /// <summary>
        /// The levels at which the calls are logged.
        /// </summary>
        public LogLevel[] Levels { get; }
    }
}
