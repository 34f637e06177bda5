/*
 * Names the values an alert's mechanism can take, with two listings that differ only in leaving
 * out the internal one.
 */
using System.Collections.Generic;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XSafeZoneAlertMechanisms
    {
        public const string Console = "console";
        public const string Internal = "internal";
        public const string Net = "net";
        public const string Sms = "sms";

        /// <summary>
        /// Yields the four names anew on each enumeration, in the order net, sms, console,
        /// internal.
        /// </summary>
        public static IEnumerable<string> All
        {
            get
            {
                yield return Net;
                yield return Sms;
                yield return Console;
                yield return Internal;
            }
        }

        public static IEnumerable<string> AllExceptInternal
        {
            get
            {
                yield return Net;
                yield return Sms;
                yield return Console;
            }
        }
    }
}
