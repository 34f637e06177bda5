/*
 * An assembly-level attribute holding one revision string, set by the constructor and exposed
 * read-only.
 */
using System;

namespace SolteLio.Reflection
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AssemblyVcsRevisionAttribute : Attribute
    {
        public AssemblyVcsRevisionAttribute(string vcsRevision)
        {
            VcsRevision = vcsRevision;
        }

        public string VcsRevision { get; }
    }
}
