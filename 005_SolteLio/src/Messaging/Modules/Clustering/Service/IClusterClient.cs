/*
 * Client contract for looking up a cluster node and watching the channel state. GetNodeAsync takes
 * an XClusterNode request and returns a node of the same type.
 */
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Clustering.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Clustering.Service
{
  [HasInheritedAttribute]
  public interface IClusterClient : IFaultable
  {
    XChannelState ChannelState { get; }

    [HasInheritedAttribute]
    Task<XClusterNode> GetNodeAsync([NotNull] XClusterNode request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);
  }
}
