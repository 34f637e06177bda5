namespace SolteLio.Diagnostics
{
    using System;
    using Microsoft.Extensions.Logging;

    /// <summary>
    /// An exception of the given type leaving the target is traced at the given level instead of as
    /// a failure.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = true)]
    public sealed class TraceIgnoreAttribute
        : Attribute
    {
        public TraceIgnoreAttribute(Type exceptionType, LogLevel level)
        {
            ExceptionType = exceptionType;
            Level = level;
        }

        public Type ExceptionType { get; }

        public LogLevel Level { get; }
    }
}
