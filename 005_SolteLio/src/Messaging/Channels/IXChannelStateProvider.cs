/*
 * Reports a channel's current open or closed state and an observable stream of its changes.
 */
using PostSharp.Extensibility;
using System;

namespace SolteLio.Messaging.Channels
{
  [HasInheritedAttribute]
  public interface IXChannelStateProvider
  {
    XChannelState State { get; }

    IObservable<XChannelState> StateChanged { get; }
  }
}
