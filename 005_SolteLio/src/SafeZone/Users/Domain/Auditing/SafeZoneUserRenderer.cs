/*
 * Holds static helpers for user rendering. They build the cache key for a safe zone and account,
 * format a fetched user for each render style, and pick an account id out of the two tag kinds
 * that can carry one.
 */
using System;

using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Auditing.Domain;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Users.Domain.Auditing
{
    public static class SafeZoneUserRenderer
    {
        #region "Methods"

        public static string GetCacheKey([NotNull] XServerId safeZoneId, [NotNull] XAccountId userId)
        {
            // For safe zone "z1" and user "u7" the key is "szuser-z1-u7". The render style is not
            // part of the key.
            return $"szuser-{safeZoneId}-{userId}";
        }

        public static string Render([NotNull] XSafeZoneUser user, SafeZoneUserRenderStyle style)
        {
            XAccountId userId = user.UserId;
            // A missing email or name is replaced by bracketed placeholder text, so every style
            // returns non-null text.
            string email = user.Fields.EmailAddress?.Unicode ?? "[no email]";
            // The display name wins over the given/family name. Only null falls through, so an
            // empty display name is kept.
            string name = user.Fields.DisplayName ?? user.Fields.GivenFamilyName ?? "[no name]";

            switch (style)
            {
                case SafeZoneUserRenderStyle.Id:                    return userId;
                case SafeZoneUserRenderStyle.Email:                 return email;
                case SafeZoneUserRenderStyle.Name:                  return name;
                case SafeZoneUserRenderStyle.EmailAndId:            return $"{email} ({userId})";
                case SafeZoneUserRenderStyle.NameAndEmail:          return $"{name} ({email})";
                // For the name "Ann" and id "u7", this gives "Ann (u7)".
                case SafeZoneUserRenderStyle.NameAndId:             return $"{name} ({userId})";
                case SafeZoneUserRenderStyle.NameAndEmailAndId:     return $"{name} ({email}/{userId})";

                // Any value outside the seven handled styles throws instead of producing text.
                default: throw new ArgumentOutOfRangeException(nameof(style), style, $"Unsupported user render style: {style}");
            }
        }

        public static XAccountId GetAccountId([NotNull] XTag tag)
        {
            // The audit/account tag is checked before safezone_user/user. In both, the value
            // "none" means no account, so null is returned.
            if (tag.IsMatch("audit", "account") && tag.Value != "none")
            {
                return (XAccountId)tag.Value;
            }
            else if (tag.IsMatch("safezone_user", "user") && tag.Value != "none")
            {
                return (XAccountId)tag.Value;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
