namespace SolteLio.Diagnostics
{
    using System;
    using PostSharp.Extensibility;

    /// <summary>
    /// Marks an asynchronous method as a point of the trace: its start and end are traced.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class AsyncTracePointAttribute
        : MulticastAttribute
    {
    }

    /// <summary>
    /// Asks for the start of the target asynchronous method to be traced when it is called.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class BeginTraceAsyncAttribute
        : MulticastAttribute
    {
    }

    /// <summary>
    /// Asks for the execution of the target asynchronous method to be traced as the given type of trace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ExecutionTraceAsyncAttribute
        : MulticastAttribute
    {
        public ExecutionTraceAsyncAttribute(TraceTypes traceType)
        {
            TraceType = traceType;
        }

        public TraceTypes TraceType { get; }
    }

    /// <summary>
    /// The types of trace of an <see cref="ExecutionTraceAsyncAttribute"/>.
    /// </summary>
    public enum TraceTypes
    {
        Diagnostic = 0,
    }

    /// <summary>
    /// Asks for the target to be traced while a debugger is attached, under a category and with an importance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public sealed class DebuggerTracedAttribute
        : MulticastAttribute
    {
        public string Category { get; set; }

        public Importance Importance { get; set; }
    }

    /// <summary>
    /// The importance of a <see cref="DebuggerTracedAttribute"/> trace.
    /// </summary>
    public enum Importance
    {
        Normal = 0,
    }

    /// <summary>
    /// The trace categories of the messaging client.
    /// </summary>
    public static class XTrace
    {
        public const string Messaging = "Messaging";
        public const string Routing = "Routing";
    }

    /// <summary>
    /// Traces the members of the marked class under the given source name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class XTraceAttribute
        : MulticastAttribute
    {
        public XTraceAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Says how the marked argument is written in the trace; Suppress leaves it out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class TraceArgumentAttribute
        : Attribute
    {
        public bool Suppress { get; set; }
    }

    /// <summary>
    /// Places the traced member in a tier of the application.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class TraceMemberAttribute
        : Attribute
    {
        public TraceTierTypes Tier { get; set; }
    }

    /// <summary>
    /// The tiers of a <see cref="TraceMemberAttribute"/>.
    /// </summary>
    public enum TraceTierTypes
    {
        Service = 0,
    }
}
