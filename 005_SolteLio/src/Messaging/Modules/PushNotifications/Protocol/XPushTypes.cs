/*
 * Two string push type values: test and wake.
 */
namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
  public static class XPushTypes
  {
    public const string Test = "test";
    public const string Wake = "wake";
  }
}
