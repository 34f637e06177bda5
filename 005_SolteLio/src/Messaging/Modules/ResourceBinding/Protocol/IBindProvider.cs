/*
 * Binds a resource for an account and returns an XAccountResourceId. One overload starts from an
 * XAccountResourceId and the other from an XAccountId. In both, only the id is marked NotNull.
 */
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System.Net;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
  [HasInheritedAttribute]
  public interface IBindProvider
  {
    [HasInheritedAttribute]
    Task<XAccountResourceId> BindAsync([NotNull] XAccountResourceId id, XServerId applicationId, string deviceId, IPAddress ipAddress, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task<XAccountResourceId> BindAsync([NotNull] XAccountId id, XServerId applicationId, string deviceId, IPAddress ipAddress, AsyncOptions asyncOptions);
  }
}
