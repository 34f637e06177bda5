/*
 * Reports a fixed application identifier, ApplicationIds.SafeZoneAppId, to anything asking an
 * IApplicationIdService.
 */
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Messaging;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    [CancelAsync]
    public class SafeZoneAppApplicationIdService : Service, IApplicationIdService
    {
        [Preserve]
        public SafeZoneAppApplicationIdService()
        {
        }

        public XServerId ApplicationId => ApplicationIds.SafeZoneAppId;
    }
}
