/*
 * Two channel states; Open is the zero value, so default(XChannelState) is Open.
 */
namespace SolteLio.Messaging.Channels
{
  public enum XChannelState
  {
    Open,
    Closed,
  }
}
