/*
 * String status values for a push notification. They are the same four strings as XEmailStatuses.
 */
namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
  public static class XPushStatuses
  {
    public const string Completed = "completed";
    public const string Failed = "failed";
    public const string Queued = "queued";
    public const string Sending = "sending";
  }
}
