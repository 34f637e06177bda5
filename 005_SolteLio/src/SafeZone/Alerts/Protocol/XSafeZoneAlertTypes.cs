/*
 * Holds the string values for safezone alert types as constants and collects all eight in All.
 * EscalatedCheckIn's value is "checkin", so code that reads alert type strings must compare
 * against that value, not the constant's name.
 */
using System.Collections.Generic;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XSafeZoneAlertTypes
    {
        public const string Ambulance = "ambulance";
        public const string Duress = "duress";
        public const string EscalatedCheckIn = "checkin";
        public const string FirstAid = "firstaid";
        public const string Help = "help";
        public const string Police = "police";
        public const string ResponderDuress = "responder-duress";
        public const string Incident = "incident";

        public static readonly IEnumerable<string> All = new[] { Ambulance, Duress, EscalatedCheckIn, FirstAid, Help, Police, ResponderDuress, Incident };
    }
}
