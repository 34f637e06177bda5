/*
 * Starts preloading phone-number metadata, Windows time-zone data and locale data when the service
 * is constructed, without waiting on any of these tasks.
 */
using SolteLio.Globalization.UnicodeOrg;
using SolteLio.Telephony.LibPhoneNumber;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

using System.Diagnostics.CodeAnalysis;
using System.Globalization;


namespace SolteLio.Applications.SafeZoneApp.Services
{
    [Preserve(AllMembers = true)]
    public class SafeZoneAppMetadataService : Service, ISafeZoneAppMetadataService
    {
        public SafeZoneAppMetadataService() : base()
        {
            PhoneNumberMetadataLoader.PreloadAsync().IgnoreFaulted();
            UnicodeOrgMetadataLoader.PreloadWindowsZonesAsync().IgnoreFaulted();
            UnicodeOrgMetadataLoader.PreloadLocaleAsync(CultureInfo.CurrentUICulture.DisplayName).IgnoreFaulted();
            var currentUICulture = CultureInfo.CurrentUICulture;
            // A specific UI culture also preloads its parent culture's locale by display name,
            // while a neutral culture loads only its own.
            if (!currentUICulture.IsNeutralCulture)
            {
                UnicodeOrgMetadataLoader.PreloadLocaleAsync(currentUICulture.Parent.DisplayName).IgnoreFaulted();
            }
        }
    }
}
