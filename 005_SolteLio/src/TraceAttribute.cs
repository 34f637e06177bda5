using System;
using PostSharp.Extensibility;

namespace SolteLio
{
    /// <summary>
    /// Asks for the entry and exit of the target methods to be traced at the given levels; with
    /// <c>AttributeExclude = true</c> a method is left out of a trace set on its type.
    /// </summary>
    [MulticastAttributeUsage(MulticastTargets.Method, AllowMultiple = true)]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface |
                    AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event,
        AllowMultiple = true, Inherited = false)]
    public sealed class TraceAttribute : MulticastAttribute
    {
        public TraceAttribute()
            : this(Levels.Default)
        {
        }

        public TraceAttribute(Levels levels)
        {
            Levels = levels;
        }

        public TraceAttribute(string category)
            : this(Levels.Default)
        {
            Category = category;
        }

        /// <summary>
        /// The levels at which entry and exit are traced.
        /// </summary>
        public Levels Levels { get; }

        /// <summary>
        /// The category the trace events are written under; the declaring type's when null.
        /// </summary>
        public string Category { get; set; }
    }

    /// <summary>
    /// The levels a <see cref="TraceAttribute"/> traces at.
    /// </summary>
    public enum Levels
    {
        Default = 0,
        Diagnostic = 1,
    }
}
