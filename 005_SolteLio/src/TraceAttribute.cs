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

        public TraceAttribute(SeverityLevel severity)
            : this(severity == SeverityLevel.Debug ? Levels.Diagnostic : Levels.Default)
        {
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

        /// <summary>
        /// The event type method entries are traced as.
        /// </summary>
        public SolteLio.Diagnostics.TraceEventType EntryLevel { get; set; }

        /// <summary>
        /// The duration below which a call is not traced.
        /// </summary>
        public ThresholdValue Threshold { get; set; }
    }

    /// <summary>
    /// The levels a <see cref="TraceAttribute"/> traces at.
    /// </summary>
    public enum Levels
    {
        Default = 0,
        Diagnostic = 1,
    }

    /// <summary>
    /// The severity a <see cref="TraceAttribute"/> traces at; <see cref="Debug"/> is the diagnostic level.
    /// </summary>
    public enum SeverityLevel
    {
        Default = 0,
        Debug = 1,
    }

    /// <summary>
    /// The duration threshold of a <see cref="TraceAttribute"/>; <see cref="Zero"/> traces every call.
    /// </summary>
    public enum ThresholdValue
    {
        Default = 0,
        Zero = 1,
    }
}
