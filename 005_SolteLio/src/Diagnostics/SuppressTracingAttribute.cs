namespace SolteLio.Diagnostics
{
    using System;

    /// <summary>
    /// Indicates that tracing not be generated for the target type or method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class SuppressTracingAttribute
        : Attribute
    {
    }
}
