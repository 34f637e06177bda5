static class AssemblyInfo
{
    public const string BuildNumber = "0";
    public const string MajorVersion = "1";
    public const string MinorVersion = "0";
    public const string Revision = "0";
    public const string VcsRevision = "0";
    internal const string Configuration = "Release";
}
