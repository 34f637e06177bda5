/*
 * Contract for parameter sets that apply themselves to an XSafeZoneStream and return the resulting
 * stream.
 */
using SolteLio.Messaging;
using SolteLio.SafeZone.Streams.Protocol;

namespace SolteLio.SafeZone.Streams.Domain;

public interface ISafeZoneStreamParameters
{
    #region Methods

    XSafeZoneStream ApplyTo(
        [NotNull]
        XSafeZoneStream stream);
    #endregion
}
