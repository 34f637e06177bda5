/*
 * Wraps an XML element that reports how an InReach notification send went, with sent and failed
 * counts overall and per user plus a status text. Each count is read and written through the base
 * fragment's typed Get and Set, keyed by the name fields below. Totals and success rates are
 * computed on each read and never stored.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    /// <summary>
    /// Extended InReach notification report.
    /// </summary>
    [SuppressMessage("Design", "CA1052", Justification = "Staged for use in PBC2.1")]
    public class XSafeZoneNotificationInReachReport : XFragment<XSafeZoneNotificationInReachReport>
    {
        public static explicit operator XSafeZoneNotificationInReachReport(XElement value)
        {
            return Cast(value);
        }

        public int? SendFailed
        {
            get => Get<int?>(SendFailedName);
            set => Set(SendFailedName, value);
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
        /// Returns 100 when Total is 0. A null Total makes the comparison false, and the lifted
        /// division then yields null. For example, Sent 8 and SendFailed 2 give 8 / 10 * 100 = 80.
        /// </summary>
        public double? SuccessRate => Total == 0
            ? 100
            : ((double?) Sent / Total * 100);
        public double? SuccessRateUsers => TotalUsers == 0
            ? 100
            : ((double?) SentUsers / TotalUsers * 100);

        /// <summary>
        /// Null if either count is absent, because lifted int addition yields null. That null then
        /// makes SuccessRate null.
        /// </summary>
        public int? Total => Sent + SendFailed;
        /// <summary>
        /// The per-user total follows the same rule and feeds SuccessRateUsers.
        /// </summary>
        public int? TotalUsers => SentUsers + SendFailedUsers;

        private static readonly XName SendFailedName = "send-failed";
        private static readonly XName SendFailedUsersName = "send-failed-users";
        private static readonly XName SentName = "sent";
        private static readonly XName SentUsersName = "sent-users";
        private static readonly XName StatusName = "status";
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("inreach-report");
    }
}
