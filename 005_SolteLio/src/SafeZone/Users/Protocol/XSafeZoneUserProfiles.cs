using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// A collection of <see cref="XSafeZoneUserProfile"/> objects.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserProfiles : XFragment<XSafeZoneUserProfiles>, IEnumerable<XSafeZoneUserProfile>
    {
        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("profiles");

        /// <summary>
        /// Create a <see cref="XSafeZoneUserProfiles"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserProfiles"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserProfiles(XElement value) => Cast(value);

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A <see cref="IEnumerator"/> that can be used to iterate through the collection.</returns>
        [NotNull]
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A <see cref="IEnumerator{T}"/> that can be used to iterate through the collection.</returns>
        [NotNull]
        public IEnumerator<XSafeZoneUserProfile> GetEnumerator() => this.Profiles.GetEnumerator();

        /// <summary>
        /// The user profiles.
        /// </summary>
        [CanBeNull]
        public IEnumerable<XSafeZoneUserProfile> Profiles
        {
            // Returns every profile child element. An empty fragment yields an empty sequence,
            // which Add relies on.
            get => this.GetAll<XSafeZoneUserProfile>();
            set => this.Set(value);
        }

        /// <summary>
        /// Append to the collection.
        /// </summary>
        /// <param name="value">The value to append.</param>
        public void Add(XSafeZoneUserProfile value)
        {
            // If there is no value, ignore the request
            if (value == null)
                return;

            // Get the last value in the collection
            var last = this.Profiles.LastOrDefault();

            // If we got it, then add after it
            if (last != null)
            {
                // Inserting directly after the last profile keeps the profiles together and in
                // order, without rewriting the others. Note that Add scans the whole collection on
                // each call, so adding n items costs O(n²).
                last.Element.AddAfterSelf(value.Element);
                return;
            }

            // We did not get one, so add as a set
            this.Profiles = new[] { value };
        }
    }
}
