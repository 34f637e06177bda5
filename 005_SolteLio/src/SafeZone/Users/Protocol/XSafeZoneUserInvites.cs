/*
 * Describes a batch invite for a safe zone. It names the sender, the targeted user accounts,
 * whether new users are invited, whether existing users are reminded, and a minimum reminder
 * interval in days. An XTask child can travel with the request, and ElementOrder lists the user
 * ids ahead of the task. ArgumentValidate requires the safe zone and the sender. The user list and
 * the flags may be absent.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Annotations;
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using Messaging.Modules.Tasks.Protocol;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class XSafeZoneUserInvites : XFragment<XSafeZoneUserInvites>
    {
        public bool? InviteNewUsers
        {
            get { return Get<bool?>(InviteNewUsersName); }
            set { Set(InviteNewUsersName, value); }
        }

        private static readonly XName InviteNewUsersName = "new-users";

        /// <summary>
        /// A count of whole days as a nullable int. This class applies no range check, so zero or
        /// negative counts are not rejected here.
        /// </summary>
        public int? MinimumRemindIntervalDays
        {
            get { return Get<int?>(MinimumRemindIntervalDaysName); }
            set { Set(MinimumRemindIntervalDaysName, value); }
        }

        private static readonly XName MinimumRemindIntervalDaysName = "min-remind";

        public bool? RemindExistingUsers
        {
            get { return Get<bool?>(RemindExistingUsersName); }
            set { Set(RemindExistingUsersName, value); }
        }

        private static readonly XName RemindExistingUsersName = "existing-users";

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public XAccountId SenderId
        {
            get { return Get<XAccountId>(SenderIdName); }
            set { Set(SenderIdName, value); }
        }

        private static readonly XName SenderIdName = "sender";

        public XTask Task
        {
            get { return Get<XTask>(); }
            set { Set(value); }
        }

        /// <summary>
        /// User ids use a namespaced name and are read as a sequence through GetAll.
        /// </summary>
        public IEnumerable<XAccountId> UserIds
        {
            get { return GetAll<XAccountId>(UserIdsName); }
            set { Set(UserIdsName, value); }
        }

        private static readonly XName UserIdsName = XSafeZoneUserNames.Namespace.GetName("user");
        
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("invites");

        /// <summary>
        /// Marked UsedImplicitly because no code in this class reads it; it fixes user ids before
        /// the task.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { UserIdsName, XTask.XName };

        /// <summary>
        /// UserIds is not required, so a request with no users still validates. The context string
        /// is ignored.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(SenderId), SenderId);
        }
        public static explicit operator XSafeZoneUserInvites(XElement value) => Cast(value);
    }
}
