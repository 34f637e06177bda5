/*
 * Client contract for a publish-subscribe service that fetches items, suspends or resumes event
 * delivery, and subscribes to event messages and to the channel state. The item, suspend-events
 * and resume-events calls name their target service by an XServerId. ResumeNotifyAsync takes only
 * its request.
 */
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Service
{
  [HasInheritedAttribute]
  public interface IPubsubClient : IFaultable
  {
    XChannelState ChannelState { get; }

    [HasInheritedAttribute]
    IPageable<XPubsubItem> GetItems([NotNull] XServerId serviceId, [NotNull] XPubsubItems request);

    /// <summary>
    /// The XRsmSet argument is not marked NotNull, unlike the service id and request. GetItems
    /// returns an IPageable of single items instead.
    /// </summary>
    [HasInheritedAttribute]
    Task<XPubsubItems> GetItemsAsync([NotNull] XServerId serviceId, [NotNull] XPubsubItems request, XRsmSet set, AsyncOptions asyncOptions);


    [HasInheritedAttribute]
    Task ResumeEventsAsync([NotNull] XServerId serviceId, [NotNull] XPubsubResume request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task ResumeNotifyAsync([NotNull] XPubsubResume request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);

    [HasInheritedAttribute]
    IDisposable SubscribeEventMessages([NotNull] Action<XMessage> action);

    [HasInheritedAttribute]
    Task SuspendEventsAsync([NotNull] XServerId serviceId, [NotNull] XPubsubSuspend request, AsyncOptions asyncOptions);
  }
}
