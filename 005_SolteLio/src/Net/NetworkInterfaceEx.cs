using System;
using System.Net.NetworkInformation;

namespace SolteLio.Net;

/// <summary>
/// Provides network interface extended functionality.
/// </summary>
public static class NetworkInterfaceEx
{
    static NetworkInterfaceEx()
    {
        // The snapshot is taken once, when the type is first used. The property has no setter, so
        // later adapter changes never appear in it.
        CachedNetworkInterfaces = GetAllNetworkInterfacesFunction();
    }

    /// <summary>
    /// The function that lists the interfaces; a platform where the framework's own listing does
    /// not work sets its own.
    /// </summary>
    public static Func<NetworkInterface[]> GetAllNetworkInterfacesFunction { get; set; } = NetworkInterface.GetAllNetworkInterfaces;

    /// <summary>
    /// Gets a value indicating whether to always use
    /// <see cref="CachedNetworkInterfaces"/> instead of
    /// <see cref="NetworkInterface.GetAllNetworkInterfaces"/> method.
    /// </summary>
    public static bool AlwaysUseCachedNetworkInterfaces
    {
        // This is static and any caller can set it, so switching it changes what
        // GetAllNetworkInterfaces returns for the whole process.
        get; set;
    }

    /// <summary>
    /// Gets an array of <see cref="NetworkInterface" /> objects that represent the
    /// interfaces for the current computer. This method uses caching.
    /// </summary>
    /// <returns>An array of <see cref="NetworkInterface" /> objects that
    /// represents the interfaces for the local computer.</returns>
    [Diag.Trace]
    [return: NotNull]
    public static NetworkInterface[] CachedNetworkInterfaces { get; }

    /// <summary>
    /// Gets an array of <see cref="NetworkInterface" /> objects that represent the
    /// interfaces for the current computer.
    /// </summary>
    /// <returns>An array of <see cref="NetworkInterface" /> objects that
    /// represents the interfaces for the local computer.</returns>
    [Diag.Trace]
    [return: NotNull]
    public static NetworkInterface[] GetAllNetworkInterfaces()
    {
        // The same array goes to every caller, so an element replaced by one caller is seen by
        // all.
        if (AlwaysUseCachedNetworkInterfaces)
            return CachedNetworkInterfaces;
        return GetAllNetworkInterfacesFunction();
    }
}
