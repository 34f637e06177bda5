namespace SolteLio.Diagnostics
{
    using System;
    using PostSharp.Extensibility;

    /// <summary>
    /// Asks for the target method to be traced as a synchronous call, even when it returns a task.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class TraceSyncAttribute
        : MulticastAttribute
    {
    }
}
