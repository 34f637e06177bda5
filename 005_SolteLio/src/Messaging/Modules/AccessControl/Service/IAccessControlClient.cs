/*
 * Client contract for an access control service that adds, queries and removes entries
 * asynchronously and lets callers watch the channel state. ContainsAsync takes an
 * XAccessControlContains request and returns the same type, so one type carries both the question
 * and its answer. SubscribeChannelState returns an IDisposable for the subscription.
 */
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.AccessControl.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.AccessControl.Service
{
  [HasInheritedAttribute]
  public interface IAccessControlClient : IFaultable
  {
    XChannelState ChannelState { get; }

    [HasInheritedAttribute]
    Task AddAsync([NotNull] XAccessControlAdd request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task<XAccessControlContains> ContainsAsync([NotNull] XAccessControlContains request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task RemoveAsync([NotNull] XAccessControlRemove request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);
  }
}
