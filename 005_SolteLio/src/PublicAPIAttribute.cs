using System;

namespace SolteLio
{
    /// <summary>
    /// The marked element is part of the public API and must not be removed as unused (the form the
    /// SolteLio namespaces name without importing SolteLio.Annotations).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class PublicAPIAttribute : Attribute
    {
    }
}
