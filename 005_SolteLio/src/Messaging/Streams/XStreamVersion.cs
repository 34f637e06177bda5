using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Streams {
    /// <summary>
    /// The stream protocol version in major.minor form, ordered by major and then minor.
    /// </summary>
    public struct XStreamVersion : IEquatableEx<XStreamVersion>, IComparableEx<XStreamVersion> {
        #region Constants

        /// <summary>
        /// Version 1.0.
        /// </summary>
        public static readonly XStreamVersion One = new XStreamVersion(1, 0);

        #endregion
        #region Operators

        public static bool operator ==(XStreamVersion left, XStreamVersion right) {
            return left.Equals(right);
        }

        /// <summary>
        /// A missing attribute or element gives null instead of throwing, but a present one with
        /// bad text throws.
        /// </summary>
        public static explicit operator XStreamVersion?(XAttribute value) {
            return value != null ? Parse(value.Value) : (XStreamVersion?) null;
        }

        public static explicit operator XStreamVersion?(XElement value) {
            return value != null ? Parse(value.Value) : (XStreamVersion?) null;
        }

        public static bool operator >(XStreamVersion left, XStreamVersion right) {
            return left.CompareTo(right) > 0;
        }

        public static bool operator >=(XStreamVersion left, XStreamVersion right) {
            // Defined through < and >, so all operators stay consistent with CompareTo.
            return !(left < right);
        }

        public static bool operator !=(XStreamVersion left, XStreamVersion right) {
            return !(left == right);
        }

        public static bool operator <(XStreamVersion left, XStreamVersion right) {
            return left.CompareTo(right) < 0;
        }

        public static bool operator <=(XStreamVersion left, XStreamVersion right) {
            return !(left > right);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Parses version from text.
        /// 
        /// <p>The expected format is &lt;major&gt;.&lt;minor&gt;. The parsing will fail if the text does not match with the format expected.</p>
        /// </summary>
        /// <param name="text">String to parse the version from.</param>
        /// <returns>Version.</returns>
        public static XStreamVersion Parse([NotEmpty] string text) {
            // Exactly one dot is required: "1.0" parses, while "1", "1.0.0" and ".5" fail with
            // FormatException or from Int32.Parse.
            var tokens = text.Split('.');

            if (tokens.Length != 2) {
                throw new FormatException();
            }

            // Invariant culture keeps the parse independent of the local settings. The parts are
            // compared as numbers, so "1.10" is greater than "1.9".
            var major = Int32.Parse(tokens[0], CultureInfo.InvariantCulture);
            var minor = Int32.Parse(tokens[1], CultureInfo.InvariantCulture);

            var version = new XStreamVersion(major, minor);
            return version;
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="XStreamVersion"/> struct.
        /// </summary>
        /// <param name="major">The major revision number.</param>
        /// <param name="minor">The minor revision number.</param>
        public XStreamVersion([GreaterThanOrEqualTo(1)] int major, [GreaterThanOrEqualTo(0)] int minor)
            : this() {
            Major = major;
            Minor = minor;
        }


        public int Major { get; }

        public int Minor { get; }

        /// <summary>
        /// Determines if this object is equal to another object.
        /// </summary>
        public override bool Equals(object obj) {
            return Equatable.Equals(this, obj);
        }

        public override int GetHashCode() {
            return Equatable.CombineHashCodes(
                Major.GetHashCode(),
                Minor.GetHashCode());
        }

        /// <summary>
        /// Returns the version as &lt;major&gt;.&lt;minor&gt;.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> containing the version.
        /// </returns>
        public override string ToString() {
            // Formatted with invariant culture so that version 1.0 always serializes as "1.0".
            return Culture.Invariant($"{Major}.{Minor}");
        }

        /// <summary>
        /// Performs a comparison with another object.
        /// </summary>
        [Pure]
        public int CompareTo(XStreamVersion other) {
            return Comparable.CompareTo(this, other);
        }

        /// <summary>
        /// Determines if this object is equal to another object.
        /// </summary>
        [Pure]
        public bool Equals(XStreamVersion other) {
            return Equatable.Equals(this, other);
        }

        [Pure]
        public bool EqualsMembers([NotNull] XStreamVersion other) {
            return CompareMembersTo(other) == 0;
        }

        [Pure]
        public int CompareMembersTo([NotNull] XStreamVersion other) {
            // Major decides the order first; minor is compared only when the majors are equal, so
            // 2.0 sorts above 1.9.
            return Comparable.Compare(Major, other.Major) ?? Minor.CompareTo(other.Minor);
        }
    }
}
