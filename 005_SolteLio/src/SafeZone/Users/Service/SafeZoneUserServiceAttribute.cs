namespace SolteLio.SafeZone.Users.Service
{
    using System;
    using PostSharp.Extensibility;

    /// <summary>
    /// Marks a call of the SafeZone user service (a request to the user component of the server).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class SafeZoneUserServiceAttribute
        : MulticastAttribute
    {
    }
}
