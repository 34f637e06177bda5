using System.Reflection;

using Android.App;
using Android.Runtime;

// Information about this assembly is defined by the following attributes.
// Change them to the values specific to your project.

// The assembly version has the format "{Major}.{Minor}.{Build}.{Revision}".
// The form "{Major}.{Minor}.*" will automatically update the build and revision,
// and "{Major}.{Minor}.{Build}.*" will update just the revision.

[assembly: AssemblyVersion("1.0.0.0")]

static class AssemblyInfo
{
    public const string BuildNumber = "0";
    public const string MajorVersion = "1";
    public const string MinorVersion = "0";
    public const string Revision = "0";
    public const string VcsRevision = "0";
    internal const string Configuration = "Release";
}
