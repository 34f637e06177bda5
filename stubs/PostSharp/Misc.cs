// Stand-in for the small PostSharp namespaces the code imports: PostSharp, PostSharp.Constraints,
// PostSharp.Patterns.Collections, PostSharp.Patterns.Common, PostSharp.Patterns.Recording.
using System;
using System.Collections.ObjectModel;

namespace PostSharp
{
    /// <summary>Casts that the weaver would check.</summary>
    public static class Post
    {
        public static TTarget Cast<TSource, TTarget>(TSource value)
            where TSource : class
            where TTarget : class
            => value as TTarget;
    }
}

namespace PostSharp.Constraints
{
    /// <summary>Marks a member usable only inside its component.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ComponentInternalAttribute : Attribute
    {
    }
}

namespace PostSharp.Patterns.Collections
{
    /// <summary>A collection that aspects can follow.</summary>
    public class AdvisableCollection<T> : Collection<T>
    {
    }
}

namespace PostSharp.Patterns.Common
{
    /// <summary>Marks an event whose handlers are held weakly.</summary>
    [AttributeUsage(AttributeTargets.Event)]
    public sealed class WeakEventAttribute : Attribute
    {
    }
}

namespace PostSharp.Patterns.Recording
{
    /// <summary>Says whether the target is recorded in the undo log.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LoggedAttribute : Attribute
    {
        public bool Ignored { get; set; }
    }
}
