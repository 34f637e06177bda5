/*
 * Six get-only strings whose names start with ChoosePhoto; ISafeZoneAppI18nService inherits this
 * interface, so its implementations must supply them.
 */
namespace SolteLio.Applications.SafeZoneApp.Services
{
    public interface ISafeZoneAppPhotoPickerI18nService
    {
        string ChoosePhotoCancel { get; }
        string ChoosePhotoCamera { get; }
        string ChoosePhotoCameraRoll { get; }
        string ChoosePhotoPhotoLibrary { get; }
        string ChoosePhotoPhotoSource { get; }
        string ChoosePhotoSavedPhotos { get; }
    }
}
