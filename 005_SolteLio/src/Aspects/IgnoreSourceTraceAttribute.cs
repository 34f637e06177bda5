using System;

namespace SolteLio.Aspects
{
    /// <summary>
    /// Keeps the target method out of the source tracing, e.g. a tracer listener's own methods,
    /// which would otherwise trace themselves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public sealed class IgnoreSourceTraceAttribute : Attribute
    {
    }
}
