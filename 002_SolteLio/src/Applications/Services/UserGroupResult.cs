/*
 * Wraps one user group so that its color, display name, id, safe-zone id and supervisor ids are
 * all read from the wrapped group, and replacing Group changes them together. Supervisors are not
 * built from SupervisorsIds here; a caller fills them in with Supervisor wrappers, each giving a
 * user's display name and mobile phone.
 */
using System.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Telephony;

namespace SolteLio.Applications.Services
{
    public class UserGroupResult
    {
        #region Constructors

        public UserGroupResult ([NotNull] XSafeZoneUserGroup group)
        {
            group.ValidateNotNull (nameof (group));
            // The constructor keeps the group as passed, while the Group setter stores the result
            // of AsSealed instead.
            _group = group;
        }

        #endregion

        #region Properties

        public string Color => _group.Fields.Color;

        public string DisplayName => _group.DisplayNameOrId;

        [NotNull]
        public XSafeZoneUserGroup Group
        {
            get { return _group; }
            set
            {
                value.ValidateNotNull (nameof (value));
                _group = value.AsSealed ();
            }
        }

        public XStringId Id => _group.Id;

        public XServerId SafeZoneId => _group.SafeZoneId;

        /// <summary>
        /// Stays null until a caller assigns it.
        /// </summary>
        public IEnumerable<Supervisor> Supervisors { get; set; }

        public IEnumerable<XAccountId> SupervisorsIds => _group.SupervisorsIds;

        #endregion

        #region Fields

        private XSafeZoneUserGroup _group;

        #endregion

        #region Nested Types

        public class Supervisor
        {
            #region Constructors

            public Supervisor (XSafeZoneUser supervisor)
            {
                _supervisor = supervisor;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Falls back from the display name to the given/family name, then to an empty string,
            /// so the result is never null.
            /// </summary>
            public string DisplayName => _supervisor.Fields.DisplayName
                                         ?? _supervisor.Fields.GivenFamilyName
                                         ?? string.Empty;

            public PhoneNumber MobilePhone => _supervisor.Fields.MobilePhone;

            #endregion

            #region Fields

            private readonly XSafeZoneUser _supervisor;

            #endregion
        }

        #endregion
    }
}
