/*
 * Exposes a stream of stanzas that callers can subscribe to.
 */
using PostSharp.Extensibility;
using System;

namespace SolteLio.Messaging.Channels
{
  [HasInheritedAttribute]
  public interface IXObservable
  {
    IObservable<SolteLio.Messaging.Stanzas.XStanza> Stanzas { get; }
  }
}
