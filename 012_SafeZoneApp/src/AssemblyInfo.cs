using System.Reflection;

[assembly: AssemblyVersion("3.0.0.0")]

static class AssemblyInfo
{
    internal const string Configuration = "Release";

    public const string BuildNumber = "33589";

    public const string MajorVersion = "3";
    public const string MinorVersion = "141";
    public const string Revision = "0";

    public const string VcsRevision = "cfa0c899c2ada311cf270e6d85e52957a23c8e2a";
}
