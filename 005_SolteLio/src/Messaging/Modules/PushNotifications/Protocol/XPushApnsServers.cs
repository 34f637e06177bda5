/*
 * Names that select the APNs production or sandbox server.
 */
namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
  public static class XPushApnsServers
  {
    public const string Production = "production";
    public const string Sandbox = "sandbox";
  }
}
