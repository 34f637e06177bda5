namespace SolteLio.Diagnostics
{
    using System;

    /// <summary>
    /// Leaves the target out of code coverage; <see cref="Justification"/> says why.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class CoverageExcludeAttribute
        : Attribute
    {
        public string Justification { get; set; }
    }
}
