/*
 * Holds the user client that the user groups model needs, inside a sealable settings object passed
 * at construction.
 */
using System.Reactive.Linq;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.UserGroups
{
    public class UserGroupsModelSettings : Sealable
    {
        public UserGroupsModelSettings([NotNull] ISafeZoneUserClient client)
        {
            Client = client;
        }

        public ISafeZoneUserClient Client { get; }
    }
}
