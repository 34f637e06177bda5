/*
 * JSON key names for an Apple push payload: aps is the top-level dictionary, and alert can hold
 * body and title.
 */
namespace SolteLio.Messaging.Modules.PushNotifications.Domain.Apple
{
  public static class ApnsPayloadNames
  {
    public const string Alert = "alert";
    public const string AlertBody = "body";
    public const string AlertTitle = "title";
    public const string Aps = "aps";
    public const string Badge = "badge";
    public const string Category = "category";
    public const string ContentAvailable = "content-available";
    public const string Sound = "sound";
  }
}
