/*
 * Playback modes for an alert sound: repeat in a loop or play once.
 */
namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XSafeZoneAlertSoundModes
    {
        public const string Loop = "loop";

        public const string Once = "once";
    }
}
