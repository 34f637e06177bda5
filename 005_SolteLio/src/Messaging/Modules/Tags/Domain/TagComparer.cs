/*
 * Compares tag parts ordinally and without regard to case, so "Ns" and "NS" are equal and sort
 * together.
 */
namespace SolteLio.Messaging.Modules.Tags.Domain
{
    using System;
    using System.Collections.Generic;

    using PostSharp.Patterns.Contracts;

    public class TagComparer : IEqualityComparer<string>, IComparer<string>
    {
        public static readonly TagComparer Instance = new TagComparer();

        public int Compare(string x, string y)
        {
            return StringComparer.OrdinalIgnoreCase.Compare(x, y);
        }

        public bool Equals(string x, string y)
        {
            return StringComparer.OrdinalIgnoreCase.Equals(x, y);
        }

        public int GetHashCode([NotNull] string obj)
        {
            // Upper-casing first keeps case variants hashing alike, matching Equals.
            return obj.ToUpperInvariant().GetHashCodeOrdinal();
        }
    }
}
