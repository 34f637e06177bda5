using System;
using PostSharp.Extensibility;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Put on a type, asks for its asynchronous members (by default the ones whose name ends in
    /// Async) to be cancelled through their cancellationToken/asyncOptions parameter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Parameter,
        AllowMultiple = false, Inherited = true)]
    public sealed class CancelAsyncAttribute : MulticastAttribute
    {
        /// <summary>
        /// Members matched ("regex:" pattern or name).
        /// </summary>
        public string TargetMembers { get; set; }

        /// <summary>
        /// The parameters that carry the cancellation ("regex:" pattern or name).
        /// </summary>
        public string TargetParameters { get; set; }

        /// <summary>
        /// Members matched, as a regular expression on their name.
        /// </summary>
        public string RegularExpression { get; set; }

        /// <summary>
        /// The parameters that carry the cancellation, as a regular expression on their name.
        /// </summary>
        public string CancellationTokenParameter { get; set; }

        public AsyncPriority Priority { get; set; }
    }

    /// <summary>
    /// The priority of a <see cref="CancelAsyncAttribute"/> over other aspects on the same member.
    /// </summary>
    public enum AsyncPriority
    {
        Normal = 0,
        High = 1,
    }
}
