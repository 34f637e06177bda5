using System;

namespace SolteLio
{
    /// <summary>
    /// Keeps the target type out of the not-null contracts that are multicast over the assembly:
    /// its members check their own arguments, or accept null where a value is not reported.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class ExcludeForNotNullAttribute : Attribute
    {
    }
}
