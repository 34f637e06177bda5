// Stand-in for PostSharp.Patterns.Diagnostics and PostSharp.Patterns.Formatters: logging aspects; nothing is woven or logged.
using System;
using PostSharp.Extensibility;

namespace PostSharp.Patterns.Diagnostics
{
    /// <summary>Asks for the entry and exit of the target methods to be logged.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class LogAttribute : MulticastAttribute
    {
    }

    /// <summary>Asks for the exceptions leaving the target methods to be logged.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class LogExceptionAttribute : MulticastAttribute
    {
    }

    /// <summary>Hides the marked method from the call stacks the logging shows.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Class)]
    public sealed class HideInCallstackAttribute : Attribute
    {
    }

    /// <summary>Builds formatted log messages; the code imports it statically and calls nothing of it.</summary>
    public static class FormattedMessageBuilder
    {
    }

    /// <summary>Asks for the asynchronous target methods to be logged when their task ends.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class LogAsyncAttribute : MulticastAttribute
    {
    }
}

namespace PostSharp.Patterns.Formatters
{
    /// <summary>Formats values written to the log.</summary>
    public abstract class Formatter<T>
    {
        public abstract string Format(T value);
    }
}
