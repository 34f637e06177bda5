/*
 * String codes for changing a push badge: decrement, increment or set.
 */
namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
  public static class XPushBadgeOperations
  {
    public const string Decrement = "dec";
    public const string Increment = "inc";
    public const string Set = "set";
  }
}
