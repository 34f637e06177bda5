/*
 * Enumerates intent request codes; None is zero, and each later member is one higher.
 */
namespace SafeZoneApp.Identifiers
{
    public enum IntentRequestCode
    {
        None = 0,

        RequestCroppedPhoto,

        CapturePhoto,

        CropPhoto,

        SelectGalleryPhoto,

        EnableLocationUpdates,

        AcceptEula,
    }
}
