[assembly: global::System.Reflection.AssemblyDescriptionAttribute("SafeZone Mobile Device Client")]
[assembly: global::System.Reflection.AssemblyFileVersionAttribute("1.0.0")]
[assembly: global::System.Reflection.AssemblyInformationalVersionAttribute("1.0.0")]
[assembly: global::System.Reflection.AssemblyProductAttribute("SafeZone Mobile Device Client")]
[assembly: global::System.Reflection.AssemblyTitleAttribute("SolteLio.Applications.SafeZoneApp.Platform")]
[assembly: global::System.Reflection.AssemblyVersionAttribute("1.0.0.0")]

internal static class AssemblyInfo
{
    public const string BuildNumber = "0";
    public const string MajorVersion = "1";
    public const string MinorVersion = "0";
    public const string Revision = "0";
    public const string VcsRevision = "0";
    internal const string Configuration = "Release";
}
