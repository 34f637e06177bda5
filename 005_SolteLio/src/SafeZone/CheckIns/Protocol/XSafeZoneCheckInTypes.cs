/*
 * Works out a check-in's type, in which an explicit Type wins and otherwise Infer derives it from
 * flags.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
	public static class XSafeZoneCheckInTypes
	{
		public const string Manual = "manual";
		public const string Auto = "auto";
		public const string Demand = "demand";
		public const string Timed = "timed";

		public static string Get([NotNull] XSafeZoneCheckIn checkIn)
		{
			return checkIn.Type ?? Infer(checkIn);
		}

		/// <summary>
		/// Order matters: demand beats an escalation timestamp, which beats the auto flag, so a
		/// demand check-in that has an escalation time still counts as demand.
		/// </summary>
		public static string Infer([NotNull] XSafeZoneCheckIn checkIn)
		{
			if (checkIn.IsDemand) return Demand;
			if (checkIn.EscalateTimestamp != null) return Timed;
			return checkIn.IsAuto ? Auto : Manual;
		}
	}
}
