using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Connectors
{
  /// <summary>
  /// Initiator counterpart of IXAcceptor; both hand back an IXStream once connected.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXConnector
  {
    /// <summary>
    /// Begins to connect to a socket stream asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="settings">The settings to configure the connector with.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a stream asynchronously.</returns>
    [HasInheritedAttribute]
    Task<IXStream> ConnectAsync([NotNull] XInitiatorStreamSettings settings, AsyncOptions asyncOptions);
  }
}
