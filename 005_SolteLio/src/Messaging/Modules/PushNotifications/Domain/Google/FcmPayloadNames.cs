/*
 * Key names for an FCM push payload, plus the high and normal values that the priority key can
 * take.
 */
namespace SolteLio.Messaging.Modules.PushNotifications.Domain.Google
{
  public static class FcmPayloadNames
  {
    public const string Alert = "alert";
    public const string ContentAvailable = "content-available";
    public const string Priority = "priority";
    public const string Sound = "sound";
  }

  public static class FcmPriorityNames
  {
    public const string High = "high";
    public const string Normal = "normal";
  }
}
