using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Acceptors
{
  /// <summary>
  /// Acceptor side of a stream; faults are reported through IFaultable as well as the returned
  /// task.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXAcceptor : IDisposable, IFaultable
  {
    /// <summary>
    /// Begins to accept a socket stream asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="settings">The settings to configure the acceptor with.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a stream asynchronously.</returns>
    [HasInheritedAttribute]
    Task<IXStream> AcceptAsync([NotNull] XReceiverStreamSettings settings, AsyncOptions asyncOptions);
  }
}
