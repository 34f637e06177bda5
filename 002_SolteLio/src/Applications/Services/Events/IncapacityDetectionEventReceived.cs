using SolteLio.SafeZone.AlertDevices;

namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Carries one incapacity detection and where it came from (a paired device or this phone).
    /// </summary>
    public sealed class IncapacityDetectionEventReceived
    {
        public IncapacityDetectionEventReceived(SafeZoneIncapacityDetectionEventSource source, SafeZoneIncapacityDetectionEventType type)
        {
            Source = source;
            Type = type;
        }

        public SafeZoneIncapacityDetectionEventSource Source { get; }

        public SafeZoneIncapacityDetectionEventType Type { get; }
    }
}
