/*
 * Holds a user's groups together with the safe zone and user they belong to, and the constructor
 * rejects null for all three. The two Matches overloads decide whether an alert or check-in is for
 * that same user in that same safe zone by comparing both ids with the stored pair.
 */
using System.Collections.Generic;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.CheckIns.Protocol;


#pragma warning disable CS1591


namespace SolteLio.Applications.Services
{
    public class UserGroupsAndSupervisorsResult
    {
        #region Constructors

        public UserGroupsAndSupervisorsResult (
            [NotNull] IEnumerable<UserGroupResult> userGroups,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId)
        {
            userGroups.ValidateNotNull (nameof (userGroups));
            safeZoneId.ValidateNotNull (nameof (safeZoneId));
            userId.ValidateNotNull (nameof (userId));

            UserGroups = userGroups;
            SafeZoneId = safeZoneId;
            UserId = userId;
        }

        #endregion

        #region Properties

        public IEnumerable<UserGroupResult> UserGroups { get; }

        public XAccountId UserId { get; }

        public XServerId SafeZoneId { get; }

        #endregion

        #region Methods

        public bool Matches ([CanBeNull] XSafeZoneAlert alert)
        {
            // A null alert or a missing id returns false before any comparison. For example, an
            // alert from the right safe zone with no RaiserId does not match.
            if (alert?.SafeZoneId == null || alert.RaiserId == null)
                return false;

            return SafeZoneId == alert.SafeZoneId && UserId == alert.RaiserId;
        }

        public bool Matches ([CanBeNull] XSafeZoneCheckIn checkIn)
        {
            // Follows the same rule as the alert overload, but takes the person from UserId.
            if (checkIn?.SafeZoneId == null || checkIn.UserId == null)
                return false;

            return SafeZoneId == checkIn.SafeZoneId && UserId == checkIn.UserId;
        }

        #endregion
    }
}
