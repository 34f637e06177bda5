using SolteLio.Messaging;

namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Carries the state found for one region of a SafeZone.
    /// </summary>
    public sealed class RegionStateDetermined
    {
        public RegionStateDetermined(XServerId safeZoneId, XStringId regionId, RegionState state)
        {
            SafeZoneId = safeZoneId;
            RegionId = regionId;
            State = state;
        }

        public XServerId SafeZoneId { get; }

        public XStringId RegionId { get; }

        public RegionState State { get; }
    }
}
