/*
 * Wraps a user group record together with a non-empty membership string as a bindable item for the
 * user groups screen. DisplayName, Id and SafeZoneId read through the current group on every
 * access, so they change whenever Group is replaced.
 */
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.UserGroups
{
    [CancelAsync]
    public class UserGroup : ObservablePropertyObject
    {
        private XSafeZoneUserGroup _group;
        private string _membership;

        public UserGroup([NotNull] XSafeZoneUserGroup group, [NotEmpty] string membership)
        {
            _group = group;
            _membership = membership;
        }

        public string DisplayName => _group.DisplayNameOrId;

        [NotNull]
        public XSafeZoneUserGroup Group
        {
            get => _group;
            set
            {
                // The incoming group is sealed before it is stored, and one broad change
                // notification follows, because DisplayName, Id and SafeZoneId all depend on it.
                _group = value.AsSealed();
                OnPropertiesChanged();
            }
        }

        public XStringId Id => _group.Id;

        [NotEmpty]
        public string Membership
        {
            get => _membership;
            set
            {
                _membership = value;
                // Only Membership is notified, since no other property reads it.
                OnPropertyChanged(nameof(Membership));
            }
        }

        public XServerId SafeZoneId => _group.SafeZoneId;
    }
}
