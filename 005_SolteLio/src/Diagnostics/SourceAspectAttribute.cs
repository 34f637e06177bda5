namespace SolteLio.Diagnostics
{
    using System;

    /// <summary>
    /// Marks a member that the source aspects process (see the justifications of the members marked
    /// "Marked for aspect processing.").
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class SourceAspectAttribute
        : Attribute
    {
    }
}
