/*
 * Holds the four services a SafeZone feature service needs: the SafeZone, image-cache, image and
 * i18n services. The constructor stores them exactly as they are passed in. They are exposed as
 * get-only properties, so none can be replaced once the settings object exists.
 */
using SolteLio.Applications.Services;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    public class SafeZoneAppSafeZoneFeatureServiceSettings : Settings
    {
        [Preserve]
        public SafeZoneAppSafeZoneFeatureServiceSettings([NotNull] ISafeZoneService safeZoneService, [NotNull] IImageCacheService imageCacheService, [NotNull] ISafeZoneAppImageService imageService, [NotNull] ISafeZoneAppI18nService i18nService)
        {
            SafeZoneService = safeZoneService;
            ImageCacheService = imageCacheService;
            ImageService = imageService;
            I18nService = i18nService;
        }

        public ISafeZoneAppI18nService I18nService { get; }

        public IImageCacheService ImageCacheService { get; }

        public ISafeZoneAppImageService ImageService { get; }

        public ISafeZoneService SafeZoneService { get; }
    }
}
