/*
 * Client contract for a hosting service that connects, reads host, domain and redirect data, sets
 * a domain and watches the channel state. Each get call takes a request of the same type that it
 * returns.
 */
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Hosting.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Hosting.Service
{
  [HasInheritedAttribute]
  public interface IHostClient : IFaultable
  {
    XChannelState ChannelState { get; }

    [HasInheritedAttribute]
    Task ConnectAsync([NotNull] XHostConnect request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task<XHost> GetHostAsync([NotNull] XHost request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task<XHostDomain> GetDomainAsync([NotNull] XHostDomain request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task<XHostRedirect> GetRedirectAsync([NotNull] XHostRedirect request, AsyncOptions asyncOptions);

    /// <summary>
    /// SetDomainAsync takes the same XHostDomain type that GetDomainAsync returns, so a fetched
    /// domain can be passed back in.
    /// </summary>
    [HasInheritedAttribute]
    Task SetDomainAsync([NotNull] XHostDomain request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);
  }
}
