// Stand-in for PostSharp.Patterns.Threading: threading-model attributes; nothing is woven.
using System;

namespace PostSharp.Patterns.Threading
{
    /// <summary>Marks an async method that may be re-entered while awaiting.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ReentrantAttribute : Attribute
    {
    }
}
