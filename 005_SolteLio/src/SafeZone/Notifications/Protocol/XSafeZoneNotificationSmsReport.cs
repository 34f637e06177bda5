/*
 * Typed view of an SMS delivery report element named sms-report. It exposes nullable counters for
 * sent, send-failed, delivered and delivery-failed messages, each with a per-user counterpart,
 * plus a status string. Each counter is read and written through the XFragment Get and Set helpers
 * under its own XName, and an absent value comes back as null. Total and TotalUsers add the sent
 * and send-failed counts. SuccessRate and SuccessRateUsers divide the delivered counts by those
 * totals, so each derived value becomes null once an input it needs is missing.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public class XSafeZoneNotificationSmsReport : XFragment<XSafeZoneNotificationSmsReport>
    {
        /// <summary>
        /// Lets an XElement be converted to this report through the base class Cast helper.
        /// </summary>
        public static explicit operator XSafeZoneNotificationSmsReport(XElement value)
        {
            return Cast(value);
        }

        #region Implementation of IXElement

        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName(@"sms-report");

        #endregion

        #region Names

        private static readonly XName DeliveredName = @"delivered";
        private static readonly XName DeliveredUsersName = @"delivered-users";
        private static readonly XName DeliveryFailedName = @"delivery-failed";
        private static readonly XName DeliveryFailedUsersName = @"delivery-failed-users";
        private static readonly XName SendFailedName = @"send-failed";
        private static readonly XName SendFailedUsersName = @"send-failed-users";
        private static readonly XName SentName = @"sent";
        private static readonly XName SentUsersName = @"sent-users";
        private static readonly XName StatusName = @"status";

        #endregion

        // Child Elements

        public int? Delivered
        {
            get { return Get<int?>(DeliveredName); }
            set { Set(DeliveredName, value); }
        }

        public int? DeliveredUsers
        {
            get { return Get<int?>(DeliveredUsersName); }
            set { Set(DeliveredUsersName, value); }
        }

        public int? DeliveryFailed
        {
            get { return Get<int?>(DeliveryFailedName); }
            set { Set(DeliveryFailedName, value); }
        }

        public int? DeliveryFailedUsers
        {
            get { return Get<int?>(DeliveryFailedUsersName); }
            set { Set(DeliveryFailedUsersName, value); }
        }

        public int? SendFailed
        {
            get { return Get<int?>(SendFailedName); }
            set { Set(SendFailedName, value); }
        }

        public int? SendFailedUsers
        {
            get { return Get<int?>(SendFailedUsersName); }
            set { Set(SendFailedUsersName, value); }
        }

        public int? Sent
        {
            get { return Get<int?>(SentName); }
            set { Set(SentName, value); }
        }

        public int? SentUsers
        {
            get { return Get<int?>(SentUsersName); }
            set { Set(SentUsersName, value); }
        }

        public string Status
        {
            get { return Get<string>(StatusName); }
            set { Set(StatusName, value); }
        }

        /// <summary>
        /// Percentage of messages delivered out of Total. For example, Sent 8 and SendFailed 2 give
        /// a Total of 10, and Delivered 7 then yields 70. A Total of 0 yields 100 even when
        /// Delivered is missing, while a null Total or a null Delivered makes the division and the
        /// result null.
        /// </summary>
        public double? SuccessRate
        {
            get
            {
                var success = Total == 0
                    ? 100
                    : (double?) Delivered / Total * 100;

                return success == null
                    ? default(double?)
                    : (double) success;
            }
        }

        public double? SuccessRateUsers
        {
            get
            {
                var success = TotalUsers == 0
                     ? 100
                     : (double?) DeliveredUsers / TotalUsers * 100;

                return success == null
                    ? default(double?)
                    : (double) success;
            }
        }

        /// <summary>
        /// Null unless both Sent and SendFailed are present; DeliveryFailed plays no part in this
        /// sum.
        /// </summary>
        public int? Total
        {
            get
            {
                var sent = Sent;
                var sendFailed = SendFailed;
                return sent == null ||
                       sendFailed == null
                    ? default(int?)
                    : (int) sent + (int) sendFailed;
            }
        }

        /// <summary>
        /// Same rule as Total, applied to the per-user counters.
        /// </summary>
        public int? TotalUsers
        {
            get
            {
                var sent = SentUsers;
                var sendFailed = SendFailedUsers;
                return sent == null ||
                       sendFailed == null
                    ? default(int?)
                    : (int) sent + (int) sendFailed;
            }
        }
    }
}
