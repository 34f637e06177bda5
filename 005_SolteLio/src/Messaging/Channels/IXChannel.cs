using System;

namespace SolteLio.Messaging.Channels
{
  /// <summary>
  /// A connection to the messaging server with all of its capabilities: observing, querying,
  /// sending, responding and the REST calls, together with its state and faults.
  /// </summary>
  public interface IXChannel : IFaultable, IXChannelStateProvider, IXObservable, IXQueryable, IXSendable, IXRespondable, IXRestful, IDisposable
  {
  }
}
