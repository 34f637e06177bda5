/*
 * Wraps an XML element reporting the outcome of a push notification send. It holds sent, failed
 * and delivered counts overall, per user, and split into Apns and Fcm, plus a status text. Each
 * count is read and written by name through the base fragment. The Total and SuccessRate members
 * are derived from those counts on every read and never stored, so setting a count changes them at
 * once.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    /// <summary>
    /// Extended push notification report
    /// </summary>
    [SuppressMessage("Design", "CA1052", Justification = "Staged for use in PBC3.1")]
    public class XSafeZoneNotificationPushReport : XFragment<XSafeZoneNotificationPushReport>
    {
        public static explicit operator XSafeZoneNotificationPushReport(XElement value)
        {
            return Cast(value);
        }

        public int? Delivered
        {
            get => Get<int?>(DeliveredName);
            set => Set(DeliveredName, value);
        }
        public int? DeliveredApns
        {
            get => Get<int?>(DeliveredApnsName);
            set => Set(DeliveredApnsName, value);
        }
        public int? DeliveredFcm
        {
            get => Get<int?>(DeliveredFcmName);
            set => Set(DeliveredFcmName, value);
        }
        public int? DeliveredUsers
        {
            get => Get<int?>(DeliveredUsersName);
            set => Set(DeliveredUsersName, value);
        }
        public int? SendFailed
        {
            get => Get<int?>(SendFailedName);
            set => Set(SendFailedName, value);
        }
        public int? SendFailedApns
        {
            get => Get<int?>(SendFailedApnsName);
            set => Set(SendFailedApnsName, value);
        }
        public int? SendFailedFcm
        {
            get => Get<int?>(SendFailedFcmName);
            set => Set(SendFailedFcmName, value);
        }
        public int? SendFailedUsers
        {
            get => Get<int?>(SendFailedUsersName);
            set => Set(SendFailedUsersName, value);
        }
        public int? Sent
        {
            get => Get<int?>(SentName);
            set => Set(SentName, value);
        }
        public int? SentApns
        {
            get => Get<int?>(SentApnsName);
            set => Set(SentApnsName, value);
        }
        public int? SentFcm
        {
            get => Get<int?>(SentFcmName);
            set => Set(SentFcmName, value);
        }
        public int? SentUsers
        {
            get => Get<int?>(SentUsersName);
            set => Set(SentUsersName, value);
        }
        public string Status
        {
            get => Get<string>(StatusName);
            set => Set(StatusName, value);
        }
        /// <summary>
        /// Measures delivered against attempted, not against sent: Delivered 6 with Sent 8 and
        /// SendFailed 2 gives 6 / 10 * 100 = 60. A Total of 0 returns 100. A null Total or a null
        /// Delivered makes the result null.
        /// </summary>
        public double? SuccessRate => Total == 0
            ? 100
            : ((double?) Delivered / Total * 100);
        /// <summary>
        /// The channel and per-user rates below follow the same rule, each comparing its own
        /// delivered count with its own total. The overall rate is computed separately from its own
        /// counts rather than combined from these.
        /// </summary>
        public double? SuccessRateApns => TotalApns == 0
            ? 100
            : ((double?) DeliveredApns / TotalApns * 100);
        public double? SuccessRateFcm => TotalFcm == 0
            ? 100
            : ((double?) DeliveredFcm / TotalFcm * 100);
        public double? SuccessRateUsers => TotalUsers == 0
            ? 100
            : ((double?) DeliveredUsers / TotalUsers * 100);

        /// <summary>
        /// Null when either Sent or SendFailed is missing, because lifted int addition yields null.
        /// That null flows on into SuccessRate.
        /// </summary>
        public int? Total => Sent + SendFailed;
        public int? TotalApns => SentApns + SendFailedApns;
        public int? TotalFcm => SentFcm + SendFailedFcm;
        public int? TotalUsers => SentUsers + SendFailedUsers;

        /// <summary>
        /// These count names carry no namespace; only XName below is placed in the notifications
        /// namespace.
        /// </summary>
        private static readonly XName DeliveredApnsName = "delivered-apns";
        private static readonly XName DeliveredFcmName = "delivered-fcm";
        private static readonly XName DeliveredName = "delivered";
        private static readonly XName DeliveredUsersName = "delivered-users";
        private static readonly XName SendFailedApnsName = "send-failed-apns";
        private static readonly XName SendFailedFcmName = "send-failed-fcm";
        private static readonly XName SendFailedName = "send-failed";
        private static readonly XName SendFailedUsersName = "send-failed-users";
        private static readonly XName SentApnsName = "sent-apns";
        private static readonly XName SentFcmName = "sent-fcm";
        private static readonly XName SentName = "sent";
        private static readonly XName SentUsersName = "sent-users";
        private static readonly XName StatusName = "status";
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("push-report");
    }
}
