namespace SolteLio.Logging.Aspects
{
    using System;
    using PostSharp.Extensibility;

    /// <summary>
    /// Asks for the target's calls to be logged at the information level.
    /// </summary>
    [MulticastAttributeUsage(MulticastTargets.Method)]
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    public sealed class LogInformationAttribute : MulticastAttribute
    {
    }
}
