using System;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Put on a type, gives the priority at which the aspects asked for on it (such as
    /// <see cref="CancelAsyncAttribute"/>) apply relative to those of its base types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class BasePriorityAttribute : Attribute
    {
        public BasePriorityAttribute(int priority)
        {
            Priority = priority;
        }

        public int Priority { get; }
    }

    /// <summary>
    /// Aspect priorities of the asynchronous threading aspects.
    /// </summary>
    public static class AsyncThreading
    {
        /// <summary>
        /// The priority of the aspects of a base type; aspects of derived types come after it.
        /// </summary>
        public const int DefaultAspectPriority_Base = 0;
    }
}
