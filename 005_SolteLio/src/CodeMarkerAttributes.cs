using System;

namespace SolteLio
{
    /// <summary>
    /// The marked protocol type may be sent and answered before the sender has signed in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class PubliclyAccessibleAttribute : Attribute
    {
    }

    /// <summary>
    /// The marked type follows the project's common patterns (settings object, tracing, contracts).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
    public sealed class CommonPatternsAttribute : Attribute
    {
    }

    /// <summary>
    /// The marked member is kept for older peers; <see cref="Use"/> names what replaces it.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class LegacyAttribute : Attribute
    {
        public LegacyAttribute(string use)
        {
            Use = use;
        }

        public string Use { get; }
    }

    /// <summary>
    /// The marked parameter is passed on only in a restricted form (e.g. options without their
    /// progress), never as received.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    public sealed class MustBeRestrictedAttribute : Attribute
    {
    }

    /// <summary>
    /// The marked method returns a task that callers must await or keep.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    public sealed class RequiresTaskAttribute : Attribute
    {
    }

    /// <summary>
    /// Leaves the marked member out of the named code checks (<see cref="Ignore"/> lists them).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class OmitAttribute : Attribute
    {
        public string Ignore { get; set; }
    }

    /// <summary>
    /// Marks asynchronous methods whose callers should await them rather than block on them.
    /// </summary>
    public static class PreferAwait
    {
        [AttributeUsage(AttributeTargets.Method, Inherited = false)]
        public sealed class AsyncAttribute : Attribute
        {
        }
    }

    /// <summary>
    /// The marked member may be called from any thread; <see cref="ThreadSafety"/> tells how
    /// its results come back, <see cref="Resource"/> what it uses.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = false)]
    public sealed class ThreadSafeAttribute : Attribute
    {
        public string Resource { get; set; }

        public ThreadSafety ThreadSafety { get; set; }
    }

    /// <summary>
    /// How a <see cref="ThreadSafeAttribute"/> member hands back its results.
    /// </summary>
    public enum ThreadSafety
    {
        /// <summary>Returned on the calling thread.</summary>
        Caller,

        /// <summary>Delivered through a callback on another thread.</summary>
        Callback
    }

    /// <summary>
    /// The resources a <see cref="ThreadSafeAttribute"/> names.
    /// </summary>
    public static class ResourceNames
    {
        public const string Thread = "thread";
    }
}
