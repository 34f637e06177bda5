using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// A collection of <see cref="XSafeZoneUser"/> objects.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUsers : XFragment<XSafeZoneUsers>, IEnumerable<XSafeZoneUser>
    {
        /// <summary>
        /// The application identifiers name.
        /// </summary>
        private static readonly XName ApplicationIdsName = XSafeZoneUserNames.Namespace.GetName("application");

        /// <summary>
        /// The statuses name.
        /// </summary>
        private static readonly XName StatusesName = XSafeZoneUserNames.Namespace.GetName("status");

        /// <summary>
        /// The element order for this construct.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            ApplicationIdsName,
            StatusesName,
            XSafeZoneUser.XName,
            XTags.XName,
            XRsmSet.XName,
        };

        /// <summary>
        /// The school name.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// The search name.
        /// </summary>
        private static readonly XName SearchName = "search";

        /// <summary>
        /// The has-invite name.
        /// </summary>
        private static readonly XName HasInviteName = "has-invite";

        /// <summary>
        /// The invite from name.
        /// </summary>
        private static readonly XName InviteFromName = "invite-from";

        /// <summary>
        /// The invite to name.
        /// </summary>
        private static readonly XName InviteToName = "invite-to";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("users");

        /// <summary>
        /// The identifiers of the applications the users must be in.
        /// </summary>
        [CanBeNull]
        public IEnumerable<string> ApplicationIds
        {
            // Each identifier is its own namespaced "application" child element, so setting an
            // empty sequence sends no application filter at all.
            get => this.GetAll<string>(ApplicationIdsName);
            set => this.Set(ApplicationIdsName, value);
        }

        /// <summary>
        /// The result-set management object.
        /// </summary>
        [CanBeNull]
        public XRsmSet RsmSet
        {
            // Paging state. It comes last in ElementOrder, after users and tags.
            get => this.Get<XRsmSet>();
            set => this.Set(value);
        }

        /// <summary>
        /// The unique safezone identifier containing these users.
        /// </summary>
        [CanBeNull]
        public XServerId SafeZoneId
        {
            // Plain attribute, unlike ApplicationIds and Statuses, which are namespaced child
            // elements.
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The search string.
        /// </summary>
        [CanBeNull]
        public string Search
        {
            // Null means no text filter is sent.
            get => this.Get<string>(SearchName);
            set => this.Set(SearchName, value);
        }

        /// <summary>
        /// An element containing the user's tags.
        /// </summary>
        [CanBeNull]
        public XTags Tags
        {
            // Single tags child element, placed after users and before the result-set element.
            get => this.Get<XTags>();
            set => this.Set(value);
        }
        
        /// <summary>
        /// True if the people must have an invite.
        /// </summary>
        [CanBeNull]
        public bool? HasInvite
        {
            // Null means no invite filter; false is a distinct, explicit value.
            get => this.Get<bool?>(HasInviteName);
            set => this.Set(HasInviteName, value);
        }

        /// <summary>
        /// A starting date-time value.
        /// </summary>
        [CanBeNull]
        public DateTimeOffset? InviteFrom
        {
            // Optional lower bound. InviteFrom and InviteTo are set independently, and nothing
            // checks that From is not after To.
            get => this.Get<DateTimeOffset?>(InviteFromName);
            set => this.Set(InviteFromName, value);
        }

        /// <summary>
        /// An ending date-time value.
        /// </summary>
        [CanBeNull]
        public DateTimeOffset? InviteTo
        {
            // Optional upper bound; it may be sent without InviteFrom.
            get => this.Get<DateTimeOffset?>(InviteToName);
            set => this.Set(InviteToName, value);
        }

        /// <summary>
        /// The users.
        /// </summary>
        [CanBeNull]
        public IEnumerable<XSafeZoneUser> Users
        {
            // Returns every user child element, or an empty sequence, which Add relies on.
            get => this.GetAll<XSafeZoneUser>();
            set => this.Set(value);
        }

        /// <summary>
        /// The user statuses to select.
        /// </summary>
        [CanBeNull]
        public IEnumerable<string> Statuses
        {
            // As with ApplicationIds, each status is a separate namespaced child element, and an
            // empty sequence means no status filter.
            get => this.GetAll<string>(StatusesName);
            set => this.Set(StatusesName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUsers"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUsers"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUsers(XElement value) => Cast(value);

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
        public IEnumerator<XSafeZoneUser> GetEnumerator() => this.Users.GetEnumerator();

        /// <summary>
        /// Append to the collection.
        /// </summary>
        /// <param name="value">The value to append.</param>
        public void Add(XSafeZoneUser value)
        {
            // If there is no value, ignore the request
            if (value == null)
                return;

            // Get the last value in the collection
            var last = this.Users.LastOrDefault();

            // If we got it, then add after it
            if (last != null)
            {
                // Appending directly after the last user keeps the users contiguous, ahead of the
                // tags and result-set elements that ElementOrder places after them. Each call
                // scans the whole collection.
                last.Element.AddAfterSelf(value.Element);
                return;
            }

            // We did not get one, so add as a set
            this.Users = new[] { value };
        }
    }
}
