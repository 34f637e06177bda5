/*
 * String status values for an email: queued, sending, completed or failed.
 */
namespace SolteLio.Messaging.Modules.Email.Protocol
{
  public static class XEmailStatuses
  {
    public const string Completed = "completed";
    public const string Failed = "failed";
    public const string Queued = "queued";
    public const string Sending = "sending";
  }
}
