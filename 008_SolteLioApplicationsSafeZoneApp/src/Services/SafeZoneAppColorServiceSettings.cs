/*
 * Carries the native colour service that SafeZoneAppColorService uses to build every colour it
 * returns. The value is set once in the constructor.
 */
using SolteLio.Applications.Services;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    public class SafeZoneAppColorServiceSettings : Settings
    {
        [Preserve]
        public SafeZoneAppColorServiceSettings([NotNull]INativeColorService nativeColorService)
        {
            NativeColorService = nativeColorService;
        }

        public INativeColorService NativeColorService { get; }
    }
}
