/*
 * Names the status values of a check-in and works out a check-in's status. A status stored on the
 * check-in wins; otherwise the status is inferred from whether the check-in has an escalation
 * timestamp.
 */
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    public static class XSafeZoneCheckInStatuses
    {
        public const string Unknown = "unknown";
        public const string Normal = "normal";
        public const string Escalated = "escalated";

        /// <summary>
        /// Leaves out Unknown, so it holds only the two statuses that Infer can return.
        /// </summary>
        public static IEnumerable<string> All { get; } = new[] { Normal, Escalated };

        public static string Get([NotNull] XSafeZoneCheckIn checkIn)
        {
            // For example, a check-in with no stored status but with EscalatedTimestamp set gives
            // "escalated".
            return checkIn.Status ?? Infer(checkIn);
        }

        public static string Infer([NotNull] XSafeZoneCheckIn checkIn)
        {
            return checkIn.EscalatedTimestamp != null
                ? Escalated
                : Normal;
        }
    }
}
